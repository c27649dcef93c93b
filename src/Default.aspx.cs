/*
 * Serves the landing page. Mobile browsers are redirected to the mobile section. When a keyword
 * value is supplied, six Open Graph meta tags are added to the page head, so a shared link shows a
 * title, image and description chosen by that keyword. Keywords 0 through 5 each pick their own
 * title and share image, and any other non-empty value falls back to a general set. With no
 * keyword, the head is left untouched.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ElneRio
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// There is no IsPostBack check, so the redirect test and the tag building run again on
        /// every postback as well as on the first request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // IsMobileDevice comes from ASP.NET's browser capability detection, which matches the
            // request's user agent against the browser definitions.
            if (Request.Browser.IsMobileDevice)
            {
                // Redirect with a single argument ends the response, so a mobile request never
                // reaches the meta tag code below.
                Response.Redirect("~/mobile/");
            }

            // The Request indexer searches the query string, form, cookies and server variables in
            // turn, so keyword may come from any of them. A null or empty value adds no tags at
            // all.
            if (!string.IsNullOrEmpty(Request["keyword"]))
            {
                // All six tags are created up front, and every branch below fills all six and adds
                // all six, so each non-empty keyword produces exactly one full set of Open Graph
                // tags.
                HtmlMeta og1 = new HtmlMeta();
                HtmlMeta og2 = new HtmlMeta();
                HtmlMeta og3 = new HtmlMeta();
                HtmlMeta og4 = new HtmlMeta();
                HtmlMeta og5 = new HtmlMeta();
                HtmlMeta og6 = new HtmlMeta();
                // The string switch compares exact, case-sensitive values. Only "0" to "5" get
                // their own set; values such as "05", " 3" or "abc" fall through to default.
                switch (Request["keyword"])
                {
                    case "0":
                        // HtmlMeta has no member for the property attribute that Open Graph uses,
                        // so Name is left empty and property is written through the raw Attributes
                        // collection on the next line.
                        og1.Name = "";
                        og1.Attributes["property"] = "og:title";
                        // The title embeds the chosen keyword in brackets. Keyword n is paired
                        // with share image 0(n+1).jpg, so keyword 0 uses share/01.jpg.
                        og1.Content = "屬於我的新世代關鍵字是 [ 靚 ] ，那你的呢？  現在只要投下你心中的新世代關鍵字，即可抽春天酒店雙人溫泉住宿券，分享越多機會越大！";
                        og2.Name = "";
                        og2.Attributes["property"] = "og:type";
                        og2.Content = "website";
                        og3.Name = "";
                        og3.Attributes["property"] = "og:url";
                        // og:url points at the site root in every branch except keyword 1.
                        og3.Content = "http://event.example/u6";
                        og4.Name = "";
                        og4.Attributes["property"] = "og:image";
                        og4.Content = "http://event.example/u6/img/share/01.jpg";
                        og5.Name = "";
                        og5.Attributes["property"] = "og:site_name";
                        og5.Content = "ELNERIO TURBO 新世代SUV關鍵字票選";
                        og6.Name = "";
                        og6.Attributes["property"] = "og:description";
                        // This og:description text is the same in cases 0, 2, 3, 4, 5 and default,
                        // so only the title and image vary between those cases.
                        og6.Content = "U6 TURBO的 [ 靚 ] 以自信勾勒的動感流線，放大了每一吋的魅力強度，對斜背美型設計的目不轉睛，只是世人對內心渴望獻上極度讚嘆的注目禮。現在，邀請您一起來感受U6 TURBO的魅力！"; 
                        // Header is the page's server-side head control, and the tags render
                        // inside it in the order added: title, type, url, image, site_name,
                        // description.
                        Header.Controls.Add(og1);
                        Header.Controls.Add(og2);
                        Header.Controls.Add(og3);
                        Header.Controls.Add(og4);
                        Header.Controls.Add(og5);
                        Header.Controls.Add(og6);
                        break;
                    // Keyword 1 uses short literal values for title, site_name and description,
                    // and its og:url targets default.aspx rather than the site root.
                    case "1":
                        og1.Name = "";
                        og1.Attributes["property"] = "og:title";
                        og1.Content = "AABBCC";
                        og2.Name = "";
                        og2.Attributes["property"] = "og:type";
                        og2.Content = "website";
                        og3.Name = "";
                        og3.Attributes["property"] = "og:url";
                        og3.Content = "http://event.example/u6/default.aspx";
                        og4.Name = "";
                        og4.Attributes["property"] = "og:image";
                        og4.Content = "http://event.example/u6/img/share/02.jpg";
                        og5.Name = "";
                        og5.Attributes["property"] = "og:site_name";
                        og5.Content = "ELNERIO TURBO";
                        og6.Name = "";
                        og6.Attributes["property"] = "og:description";
                        og6.Content = "Description"; 
                        // This branch adds the tags in a different order (title, url, image,
                        // description, site_name, type), but the same six properties still appear.
                        Header.Controls.Add(og1);
                        Header.Controls.Add(og3);
                        Header.Controls.Add(og4);
                        Header.Controls.Add(og6);
                        Header.Controls.Add(og5);
                        Header.Controls.Add(og2);
                        break;
                    // Keyword 2 puts [ 幻 ] in the title and uses share/03.jpg.
                    case "2":
                        og1.Name = "";
                        og1.Attributes["property"] = "og:title";
                        og1.Content = "屬於我的新世代關鍵字是 [ 幻 ] ，那你的呢？  現在只要投下你心中的新世代關鍵字，即可抽春天酒店雙人溫泉住宿券，分享越多機會越大！";
                        og2.Name = "";
                        og2.Attributes["property"] = "og:type";
                        og2.Content = "website";
                        og3.Name = "";
                        og3.Attributes["property"] = "og:url";
                        og3.Content = "http://event.example/u6";
                        og4.Name = "";
                        og4.Attributes["property"] = "og:image";
                        og4.Content = "http://event.example/u6/img/share/03.jpg";
                        og5.Name = "";
                        og5.Attributes["property"] = "og:site_name";
                        og5.Content = "ELNERIO TURBO 新世代SUV關鍵字票選";
                        og6.Name = "";
                        og6.Attributes["property"] = "og:description";
                        og6.Content = "U6 TURBO的 [ 靚 ] 以自信勾勒的動感流線，放大了每一吋的魅力強度，對斜背美型設計的目不轉睛，只是世人對內心渴望獻上極度讚嘆的注目禮。現在，邀請您一起來感受U6 TURBO的魅力！"; 
                        Header.Controls.Add(og1);
                        Header.Controls.Add(og2);
                        Header.Controls.Add(og3);
                        Header.Controls.Add(og4);
                        Header.Controls.Add(og5);
                        Header.Controls.Add(og6);
                        break;
                    // Keyword 3 uses share/04.jpg, and its title ends with a different closing
                    // clause than keywords 0, 2 and 5.
                    case "3":
                        og1.Name = "";
                        og1.Attributes["property"] = "og:title";
                        og1.Content = "屬於我的新世代關鍵字是 [ 夯 ] ，那你的呢？  現在只要投下你心中的新世代關鍵字，即可抽春天酒店雙人溫泉住宿券，來店試乘U6 TURBO還可獲贈限量好禮！";
                        og2.Name = "";
                        og2.Attributes["property"] = "og:type";
                        og2.Content = "website";
                        og3.Name = "";
                        og3.Attributes["property"] = "og:url";
                        og3.Content = "http://event.example/u6";
                        og4.Name = "";
                        og4.Attributes["property"] = "og:image";
                        og4.Content = "http://event.example/u6/img/share/04.jpg";
                        og5.Name = "";
                        og5.Attributes["property"] = "og:site_name";
                        og5.Content = "ELNERIO TURBO 新世代SUV關鍵字票選";
                        og6.Name = "";
                        og6.Attributes["property"] = "og:description";
                        og6.Content = "U6 TURBO的 [ 靚 ] 以自信勾勒的動感流線，放大了每一吋的魅力強度，對斜背美型設計的目不轉睛，只是世人對內心渴望獻上極度讚嘆的注目禮。現在，邀請您一起來感受U6 TURBO的魅力！"; 
                        Header.Controls.Add(og1);
                        Header.Controls.Add(og2);
                        Header.Controls.Add(og3);
                        Header.Controls.Add(og4);
                        Header.Controls.Add(og5);
                        Header.Controls.Add(og6);
                        break;
                    // Keyword 4 uses share/05.jpg and shares the longer title ending with keyword
                    // 3.
                    case "4":
                        og1.Name = "";
                        og1.Attributes["property"] = "og:title";
                        og1.Content = "屬於我的新世代關鍵字是 [ 潮 ] ，那你的呢？  現在只要投下你心中的新世代關鍵字，即可抽春天酒店雙人溫泉住宿券，來店試乘U6 TURBO還可獲贈限量好禮！";
                        og2.Name = "";
                        og2.Attributes["property"] = "og:type";
                        og2.Content = "website";
                        og3.Name = "";
                        og3.Attributes["property"] = "og:url";
                        og3.Content = "http://event.example/u6";
                        og4.Name = "";
                        og4.Attributes["property"] = "og:image";
                        og4.Content = "http://event.example/u6/img/share/05.jpg";
                        og5.Name = "";
                        og5.Attributes["property"] = "og:site_name";
                        og5.Content = "ELNERIO TURBO 新世代SUV關鍵字票選";
                        og6.Name = "";
                        og6.Attributes["property"] = "og:description";
                        og6.Content = "U6 TURBO的 [ 靚 ] 以自信勾勒的動感流線，放大了每一吋的魅力強度，對斜背美型設計的目不轉睛，只是世人對內心渴望獻上極度讚嘆的注目禮。現在，邀請您一起來感受U6 TURBO的魅力！"; 
                        Header.Controls.Add(og1);
                        Header.Controls.Add(og2);
                        Header.Controls.Add(og3);
                        Header.Controls.Add(og4);
                        Header.Controls.Add(og5);
                        Header.Controls.Add(og6);
                        break;
                    // Keyword 5 uses share/06.jpg and the same title ending as keywords 0 and 2.
                    case "5":
                        og1.Name = "";
                        og1.Attributes["property"] = "og:title";
                        og1.Content = "屬於我的新世代關鍵字是 [ 讚 ] ，那你的呢？  現在只要投下你心中的新世代關鍵字，即可抽春天酒店雙人溫泉住宿券，分享越多機會越大！";
                        og2.Name = "";
                        og2.Attributes["property"] = "og:type";
                        og2.Content = "website";
                        og3.Name = "";
                        og3.Attributes["property"] = "og:url";
                        og3.Content = "http://event.example/u6";
                        og4.Name = "";
                        og4.Attributes["property"] = "og:image";
                        og4.Content = "http://event.example/u6/img/share/06.jpg";
                        og5.Name = "";
                        og5.Attributes["property"] = "og:site_name";
                        og5.Content = "ELNERIO TURBO 新世代SUV關鍵字票選";
                        og6.Name = "";
                        og6.Attributes["property"] = "og:description";
                        og6.Content = "U6 TURBO的 [ 靚 ] 以自信勾勒的動感流線，放大了每一吋的魅力強度，對斜背美型設計的目不轉睛，只是世人對內心渴望獻上極度讚嘆的注目禮。現在，邀請您一起來感受U6 TURBO的魅力！"; 
                        Header.Controls.Add(og1);
                        Header.Controls.Add(og2);
                        Header.Controls.Add(og3);
                        Header.Controls.Add(og4);
                        Header.Controls.Add(og5);
                        Header.Controls.Add(og6);
                        break;
                    // Any other non-empty value, for example "9", reuses the site_name text as its
                    // title and uses word1.png instead of an image from the share folder.
                    default:
                        og1.Name = "";
                        og1.Attributes["property"] = "og:title";
                        og1.Content = "ELNERIO TURBO 新世代SUV關鍵字票選";
                        og2.Name = "";
                        og2.Attributes["property"] = "og:type";
                        og2.Content = "website";
                        og3.Name = "";
                        og3.Attributes["property"] = "og:url";
                        og3.Content = "http://event.example/u6";
                        og4.Name = "";
                        og4.Attributes["property"] = "og:image";
                        og4.Content = "http://event.example/u6/img/word1.png";
                        og5.Name = "";
                        og5.Attributes["property"] = "og:site_name";
                        og5.Content = "ELNERIO TURBO 新世代SUV關鍵字票選";
                        og6.Name = "";
                        og6.Attributes["property"] = "og:description";
                        og6.Content = "U6 TURBO的 [ 靚 ] 以自信勾勒的動感流線，放大了每一吋的魅力強度，對斜背美型設計的目不轉睛，只是世人對內心渴望獻上極度讚嘆的注目禮。現在，邀請您一起來感受U6 TURBO的魅力！"; 
                        Header.Controls.Add(og1);
                        Header.Controls.Add(og2);
                        Header.Controls.Add(og3);
                        Header.Controls.Add(og4);
                        Header.Controls.Add(og5);
                        Header.Controls.Add(og6);
                        break;
                }
            }
        }
    }
}
