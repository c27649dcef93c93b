/*
 * End-to-end tests that send HTTP requests to the running site and then query the database
 * directly to check what the handlers stored and logged. The write tests each build an Fbid from
 * the current tick count, so reruns against the same database never match earlier rows.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using MySqlConnector;
using Xunit;

namespace ElneRio.Tests
{
    // Runs against the site and database that `./site test` starts (SITE_URL, DB_CONNECTION).
    public class SiteTests
    {
        /// <summary>
        /// One static client serves every test; redirects are not followed so the mobile test sees
        /// the 302 and its Location header, and an unset SITE_URL makes type initialization throw.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL"))
        };

        private static Task<string> Get(string path)
        {
            return Client.GetStringAsync(path);
        }

        private static async Task<string> Post(string path, Dictionary<string, string> form)
        {
            return await (await Client.PostAsync(path, new FormUrlEncodedContent(form))).Content.ReadAsStringAsync();
        }

        private static List<string> Rows(string sql, string fbid)
        {
            var rows = new List<string>();
            using (var conn = new MySqlConnection(Environment.GetEnvironmentVariable("DB_CONNECTION")))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@fbid", fbid);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows.Add(string.Join("|", values));
                    }
                }
            }
            return rows;
        }

        [Fact]
        public async Task KeywordWritesItsShareTags()
        {
            string page = await Get("Default.aspx?keyword=2");
            Assert.Contains("property=\"og:title\" content=\"屬於我的新世代關鍵字是 [ 幻 ]", page);
            Assert.Contains("property=\"og:image\" content=\"http://event.example/u6/img/share/03.jpg\"", page);
            // Splitting on the og: prefix yields one more piece than there are matches, so this
            // asserts exactly six og properties.
            Assert.Equal(6, page.Split(new[] { "property=\"og:" }, StringSplitOptions.None).Length - 1);
            // An unrecognised keyword still gets share tags, with a different image from keyword
            // 2, while a request with no keyword gets none.
            Assert.Contains("property=\"og:image\" content=\"http://event.example/u6/img/word1.png\"", await Get("Default.aspx?keyword=x"));
            Assert.DoesNotContain("og:", await Get("Default.aspx"));
        }

        [Fact]
        public async Task MobileBrowserIsSentToMobileSite()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "Default.aspx");
            request.Headers.TryAddWithoutValidation("User-Agent",
                "Mozilla/5.0 (iPhone; U; CPU iPhone OS 2_0 like Mac OS X; en-us) AppleWebKit/525.18.1 (KHTML, like Gecko)");
            HttpResponseMessage response = await Client.SendAsync(request);
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/mobile/", response.Headers.Location.OriginalString);
            // Without the mobile User-Agent the same page answers 200 instead of redirecting.
            Assert.Equal(HttpStatusCode.OK, (await Client.GetAsync("Default.aspx")).StatusCode);
        }

        [Fact]
        public async Task ConnectStoresVisitorAndLogs()
        {
            string fbid = DateTime.Now.Ticks.ToString();
            var form = new Dictionary<string, string> { { "name", "王小明" }, { "fbid", fbid }, { "email", "ming@example.com" } };
            Assert.Equal("{\"ErrorString\":\"\"}", await Post("HttpHandler/Connect.ashx", form));
            Assert.Equal(new[] { "王小明|ming@example.com" }, Rows("SELECT Name, Email FROM FB WHERE Fbid = @fbid", fbid));
            List<string> log = Rows("SELECT Message, Ip FROM Log WHERE Message LIKE CONCAT('%', @fbid, '%') ORDER BY Id", fbid);
            // The LIKE on the fbid picks out this run's entries, and ordering by Id puts the fbid
            // entry before the success entry.
            Assert.Equal(2, log.Count);
            Assert.EndsWith("[FB fbid] = " + fbid + "|127.0.0.1", log[0]);
            Assert.EndsWith("[FB id = " + fbid + "] Success|127.0.0.1", log[1]);
        }

        [Fact]
        public async Task ConnectAnswersErrorWhenDatabaseRefusesVisitor()
        {
            string fbid = DateTime.Now.Ticks.ToString();
            // The 101-character name is meant to be refused by the database, so the handler must
            // answer error, store nothing and log one fail entry.
            var form = new Dictionary<string, string> { { "name", new string('x', 101) }, { "fbid", fbid }, { "email", "" } };
            Assert.Equal("{\"ErrorString\":\"error\"}", await Post("HttpHandler/Connect.ashx", form));
            Assert.Empty(Rows("SELECT Name FROM FB WHERE Fbid = @fbid", fbid));
            Assert.Single(Rows("SELECT Ip FROM Log WHERE Message LIKE CONCAT('%[FB id = ', @fbid, '] fail')", fbid));
        }

        [Fact]
        public async Task ShareStoresValidRegistrationAndRefusesEmptyField()
        {
            string fbid = DateTime.Now.Ticks.ToString();
            var form = new Dictionary<string, string>
            {
                { "name", "王小明" }, { "fbid", fbid }, { "phone", "0912345678" }, { "city", "台北市" },
                { "cityarea", "信義區" }, { "address", "市府路1號" }, { "confirm", "1" }, { "choice", "3" }
            };
            Assert.Equal("{\"ErrorString\":\"\"}", await Post("HttpHandler/Share.ashx", form));
            Assert.Equal(new[] { "王小明|0912345678|台北市|信義區|市府路1號|1|3" },
                Rows("SELECT Name, Phone, City, CityArea, Address, ChkConfirm, Choice FROM Register WHERE Fbid = @fbid", fbid));

            // A new Fbid keeps this attempt apart from the row stored above, so the empty result
            // below proves the refused form was not written.
            form["fbid"] = fbid + "0";
            form["phone"] = "";
            // The expected body is the Phone message from Register followed by a newline, escaped
            // as \n inside the JSON string.
            Assert.Equal("{\"ErrorString\":\"請填寫電話\\n\"}", await Post("HttpHandler/Share.ashx", form));
            Assert.Empty(Rows("SELECT Name FROM Register WHERE Fbid = @fbid", fbid + "0"));
        }
    }
}
