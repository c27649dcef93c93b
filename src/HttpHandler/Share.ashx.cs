/*
 * Takes eight form fields, checks them against the validation rules declared for Register using
 * the Enterprise Library validation block, and then either returns the collected messages or
 * stores the entry through ValrovanDao.Share. Both outcomes reply with a JSON object whose
 * ErrorString is empty on success and holds the messages on failure.
 */
using System.Web;
using System.Web.SessionState;
using ElneRio_Library.Dao;
using ElneRio_Library.Entity;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Web.Script.Serialization;

namespace ElneRio.HttpHandler
{
    /// <summary>
    /// Share 的摘要描述
    /// </summary>
    public class Share : IHttpHandler
    {
        public class ResponseText
        {
            public string ErrorString;
        }

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;

            // Null parameters become empty strings, so whether a missing field is rejected depends
            // entirely on the rules configured for Register.
            Register register = new Register
            {
                Name = request["name"] == null ? "" : request["name"],
                Fbid = request["fbid"] == null ? "" : request["fbid"],
                Phone = request["phone"] == null ? "" : request["phone"],
                City = request["city"] == null ? "" : request["city"],
                CityArea = request["cityarea"] == null ? "" : request["cityarea"],
                Address = request["address"] == null ? "" : request["address"],
                ChkConfirm = request["confirm"] == null ? "" : request["confirm"],
                Choice = request["choice"] == null ? "" : request["choice"]
            };
            // Validate<Register> runs every validator configured for the Register type and gathers
            // all failures, not just the first.
            ValidationResults results = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate<Register>(register);
            StringBuilder sbValidationMessage = new StringBuilder();

            if (!results.IsValid)
            {
                foreach (ValidationResult vr in results)
                {
                    // Each failed rule adds its message plus a newline, so failures "A" and "B"
                    // give "A\nB\n". Even an empty message adds a newline, so any failure leaves
                    // the builder non-empty.
                    sbValidationMessage.AppendFormat("{0}\n",
                    vr.Message);
                }
            }
            response.Charset = "utf-8";
            // A non-empty builder means validation failed; in that branch nothing is stored and
            // the messages are returned to the client.
            if (sbValidationMessage.ToString() != "")
            {
                response.ContentType = "application/x-javascript";
                response.Charset = "utf-8";
                JavaScriptSerializer js = new JavaScriptSerializer();
                ResponseText responseText = new ResponseText() { ErrorString = sbValidationMessage.ToString() };
                string data = js.Serialize(responseText);
                response.Write(data);
            }
            else
            {
                // Storage happens only after every rule has passed, and the reply sent does not
                // depend on any result from Share.
                ValrovanDao.Share(register);
                response.Charset = "utf-8";
                JavaScriptSerializer js = new JavaScriptSerializer();
                ResponseText responseText = new ResponseText() { ErrorString = "" };
                string data = js.Serialize(responseText);
                response.Write(data);
            }
        }

        /// <summary>
        /// Returning false gives each request its own Share handler instance.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
