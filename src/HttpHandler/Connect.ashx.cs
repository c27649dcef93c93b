/*
 * Records a visitor's name, fbid and email through ValrovanDao and reports the outcome as JSON.
 * Each request writes an entry log line, one log line per field, and a success or failure line,
 * each stamped with the current time and the client's REMOTE_ADDR. The reply is {"ErrorString":""}
 * when AddFb returns true and {"ErrorString":"error"} otherwise.
 */
using System;
using System.Web;
using System.Web.Services;
using ElneRio_Library.Dao;
using ElneRio_Library.Entity;
using System.Web.Script.Serialization;

namespace ElneRio.HttpHandler
{
    /// <summary>
    /// Connect 的摘要描述
    /// </summary>
    public class Connect : IHttpHandler
    {
        /// <summary>
        /// JavaScriptSerializer turns this into a one-property JSON object; an empty ErrorString
        /// tells the caller the record was added.
        /// </summary>
        public class ResponseText
        {
            public string ErrorString;
        }

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;
            ValrovanDao.AddLog(string.Format("{0} [FB Added]", DateTime.Now.ToString()), request.ServerVariables["REMOTE_ADDR"]);

            // Missing parameters become empty strings, so FB never holds null fields, and an empty
            // fbid is still passed on to AddFb.
            FB fb = new FB
            {
                Name = request["name"] == null ? "" : request["name"],
                Fbid = request["fbid"] == null ? "" : request["fbid"],
                Email = request["email"] == null ? "" : request["email"],

            };
            ValrovanDao.AddLog(string.Format("{0} [FB name] = {1}", DateTime.Now.ToString(), fb.Name), request.ServerVariables["REMOTE_ADDR"]);
            ValrovanDao.AddLog(string.Format("{0} [FB fbid] = {1}", DateTime.Now.ToString(), fb.Fbid), request.ServerVariables["REMOTE_ADDR"]);
            ValrovanDao.AddLog(string.Format("{0} [FB email] = {1}", DateTime.Now.ToString(), fb.Email), request.ServerVariables["REMOTE_ADDR"]);
 
            // The charset is set before anything is written, so the JSON, which may carry
            // non-ASCII names, is declared as UTF-8.
            response.Charset = "utf-8";
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();

            ResponseText responseText = new ResponseText();
            // The boolean from AddFb alone decides which reply is sent; any rules about duplicates
            // or empty values live inside AddFb.
            if (ValrovanDao.AddFb(fb))
            {
                responseText.ErrorString = "";
                string response_content = jsSerializer.Serialize(responseText);
                response.Write(response_content);
                ValrovanDao.AddLog(string.Format("{0} [FB id = {1}] Success", DateTime.Now.ToString(), fb.Fbid), request.ServerVariables["REMOTE_ADDR"]);
            }
            else
            {
                responseText.ErrorString = "error";
                string response_content = jsSerializer.Serialize(responseText);
                response.Write(response_content);
                ValrovanDao.AddLog(string.Format("{0} [FB id = {1}] fail", DateTime.Now.ToString(), fb.Fbid), request.ServerVariables["REMOTE_ADDR"]);
            }
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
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
