/*
 * Runs the example site's Web Forms pages through the in-process SiteHost and checks their status,
 * headers and rendered HTML. Get sends one request and then restores the client configuration
 * system. PostBack replays a page's hidden state with new field values through Get, and Line reads
 * the name=value lines that the test pages print. The export test builds a PDF template on disk,
 * asks the site to fill and stream it, and then inspects the result with PdfPig.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Graphics.Operations;
using Xunit;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace galrovex.Tests
{
    /// <summary>
    /// The Web Forms pieces as the example site and the test pages use them, served by the real
    /// ASP.NET runtime.
    /// </summary>
    public class WebTests
    {
        private static SiteResponse Get(string page, string query = "", string cookie = null, string form = null)
        {
            // Request takes the form before the cookie, which is the reverse of this method's
            // parameter order.
            SiteResponse response = SiteHost.Instance.Request(page, query, form, cookie);
            // This runs after every request so that later TestSettings calls and application
            // settings read from the test assembly's App.config again.
            TestSettings.UseAppConfig();
            return response;
        }

        /// <summary>
        /// Posts the page's form back with its hidden state and the given fields.
        /// </summary>
        private static SiteResponse PostBack(string page, SiteResponse before, params string[] fields)
        {
            // Only hidden inputs whose name is "__" followed by uppercase letters, with attributes
            // in the exact order type, name, id, value, are picked up. Their values are
            // HTML-decoded from the page and then URL-encoded. Each field is split at its first
            // "=", so "UserName$cCtrl=Ada" is posted as "UserName%24cCtrl=Ada" and a value may
            // itself contain "=".
            string form = string.Join("&", Regex.Matches(before.Text, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<Match>().Select(m => m.Groups[1].Value + "=" + HttpUtility.UrlEncode(HttpUtility.HtmlDecode(m.Groups[2].Value)))
                .Concat(fields.Select(f => HttpUtility.UrlEncode(f.Substring(0, f.IndexOf('='))) + "=" + HttpUtility.UrlEncode(f.Substring(f.IndexOf('=') + 1)))));
            return Get(page, "", null, form);
        }

        private static string Line(SiteResponse response, string name)
        {
            // The name is used as a regex pattern without escaping. With Multiline, "$" stops
            // before "\n", so a CRLF line keeps its "\r" until TrimEnd removes it. A name with no
            // matching line gives "".
            return Regex.Match(response.Text, "^" + name + "=(.*)$", RegexOptions.Multiline).Groups[1].Value.TrimEnd('\r');
        }

        [Fact]
        public void ExamplePageShowsTextsCultureLanguagesDialogFormAndWidget()
        {
            SiteResponse page = Get("Default.aspx");

            Assert.Equal(200, page.Status);
            Assert.Contains("<h1>Welcome to the portal, friend!</h1>", page.Text);
            Assert.Contains("Culture: <b>en-GB</b>", page.Text);
            Assert.Contains("<li>Français (fr-FR)</li>", page.Text);
            Assert.Contains("<title>galrovex example</title>", page.Text);
            Assert.Contains("<div id=\"Dialog_dlgBoxCaption\" class=\"dlgCaption\">galrovex example</div>", page.Text);
            // The apostrophes in the onclick script are rendered as &#39; inside the attribute.
            Assert.Contains("onclick=\"$(&#39;#Dialog_dlgOverlay&#39;).hide(); $(&#39;#Dialog_dlgBoxMarker&#39;).hide(); return false;\"", page.Text);
            Assert.Contains("<label id=\"UserName_lCtrl\" class=\"LabelDefault\" for=\"UserName_cCtrl\">Your name</label>", page.Text);
            Assert.Contains("<div id=\"Dialog_dlgBoxContent\" class=\"dlgContent\"><p>This dialog is a <b>galrovex.Dlgbox</b>. Close it without a postback.</p></div>", page.Text);
            Assert.Contains("Utils.getAjaxContent('News_content', 'widget.html');", page.Text);
            Assert.Contains("<div id=\"News\" class=\"widget\">", page.Text);
            Assert.Contains("<div class=\"widgetTitle\"><div class=\"widgetTitleTop\">&nbsp;</div><div class=\"widgetTitleContent\">News</div><div class=\"widgetTitleBottom\">&nbsp;</div></div>", page.Text);
            Assert.Contains("<div class=\"widgetContent\"><div id=\"News_content\"><img src=\"/skin/custom/img/waiting.gif\" alt=\"\" /></div></div>", page.Text);

            // The checkbox is posted as "on" and comes back as "news = 1".
            SiteResponse posted = PostBack("Default.aspx", page, "UserName$cCtrl=Ada", "Subscribe$cCtrl=on", "Send=Send");

            Assert.Contains("You sent: name = Ada, news = 1", posted.Text);
            Assert.Contains("value=\"Ada\"", posted.Text);
            // A post that only presses Send carries neither field, which gives an empty name and
            // news = 0.
            Assert.Contains("You sent: name = , news = 0", PostBack("Default.aspx", page, "Send=Send").Text);
        }

        [Fact]
        public void BasePageTakesTextsFromTheStringsAssemblyAndTheCultureFromCookieOrDefault()
        {
            SiteResponse page = Get("Texts.aspx");

            Assert.Equal("Welcome to the portal, friend!", Line(page, "welcome"));
            Assert.Equal("Languages of the site", Line(page, "languages"));
            Assert.Equal("[: NO_SUCH_KEY :]", Line(page, "missing"));
            // Both culture values default to en-GB. The CultureName cookie sent below switches
            // both of them to fr-FR.
            Assert.Equal("en-GB|en-GB", Line(page, "culture"));
            Assert.Equal("1.0.0.1|1.0.0.1", Line(page, "versions"));
            Assert.Equal("Custom|/skin/custom/css/|/skin/custom/img/", Line(page, "skin"));
            Assert.Contains("CP=", page.Headers["p3p"]);

            Assert.Equal("fr-FR|fr-FR", Line(Get("Texts.aspx", "", "CultureName=fr-FR"), "culture"));
        }

        [Fact]
        public void MetaheaderWritesTheDefaultsOfItsXmlFileAndThePagesFiles()
        {
            SiteResponse page = Get("Header.aspx");

            Assert.Contains("<title>galrovex example</title>", page.Text);
            Assert.Contains("<meta name=\"description\" content=\"The galrovex Web Forms pieces at work\"/>", page.Text);
            Assert.Contains("<meta name=\"keywords\" content=\"galrovex, web forms, controls\"/>", page.Text);
            Assert.Contains("<link rel=\"shortcut icon\" href=\"/favicon.ico\" type=\"image/x-icon\" />", page.Text);
            // The double space before media is part of the expected markup and must be kept.
            Assert.Contains("<link rel=\"stylesheet\" type=\"text/css\"  media=\"screen\" title=\"skin\" href=\"/skin/custom/css/skin.css?v=1.0.0.1\" />", page.Text);
            Assert.Contains("\t\t<link rel=\"stylesheet\" type=\"text/css\"  media=\"print\" title=\"Extra\" href=\"/extra.css?v=1.0.0.1\" />", page.Text);
            Assert.Contains("<script type=\"text/javascript\" src=\"/js/utils.js?v=1.0.0.1\"></script>", page.Text);
            Assert.Contains("\t\t<script type=\"text/javascript\" src=\"/extra.js?v=1.0.0.1\"></script>", page.Text);
            // defaultheader.xml turns the browser cache off.
            Assert.Contains("no-cache", page.Headers["Cache-Control"]);
            Assert.Contains("no-cache", page.Headers["pragma"]);
        }

        [Fact]
        public void MetaheaderFallsBackWithoutItsXmlAndUsesImportFormAndCacheSetting()
        {
            SiteResponse missing = Get("Header.aspx", "xml=missing.xml");
            Assert.Contains("<title>XML file has not been loaded...</title>", missing.Text);
            Assert.DoesNotContain("<meta name=\"description\"", missing.Text);

            SiteResponse imported = Get("Header.aspx", "xml=importheader.xml");
            Assert.Contains("<style type=\"text/css\" media=\"screen\">@import \"/skin/custom/css/skin.css?v=1.0.0.1\";</style>", imported.Text);
            Assert.DoesNotContain("<link rel=\"shortcut icon\"", imported.Text);
            Assert.False(imported.Headers.ContainsKey("pragma"));

            SiteResponse uncached = Get("Header.aspx", "xml=importheader.xml&cache=off");
            Assert.Contains("no-cache", uncached.Headers["pragma"]);
        }

        [Fact]
        public void DialogTakesItsDefaultSizeCentredOnItsMarker()
        {
            SiteResponse page = Get("Controls.aspx");

            // The 400 by 200 default is centred by negative offsets of half each size: -400/2
            // gives margin-left -200px and -200/2 gives top -100px.
            Assert.Contains("<div id=\"Plain_dlgBox\" class=\"dlgBox\" style=\"width:400px; height:200px; margin-left:-200px; top:-100px;\">", page.Text);
            Assert.Contains("<div id=\"Plain_dlgOverlay\" class=\"dlgOverlay\"></div>", page.Text);
            Assert.Contains("value=\"Close\"", page.Text);
        }

        [Fact]
        public void FormFieldsRenderEachTypeAndKeepTheirValuesOverAPostBack()
        {
            SiteResponse page = Get("Controls.aspx");

            Assert.Matches("<select name=\"Country\\$cCtrl\" id=\"Country_cCtrl\" class=\"ControlDefault\">\\s*<option value=\"\"></option>\\s*<option value=\"fr\">France</option>\\s*<option selected=\"selected\" value=\"de\">Germany</option>", page.Text);
            // A password box shows no Text, so its value goes into the value attribute.
            Assert.Matches("<input (?=[^>]*type=\"password\")(?=[^>]*value=\"hunter2\")[^>]*name=\"Secret\\$cCtrl\"", page.Text);
            Assert.Contains("var oAutocompleter = new Ajax.Autocompleter('Search_cCtrl','Search_cCtrlAC','/find.aspx', {paramName: 'e', minChars: 1, tokens: new Array(',', '\\n') } );", page.Text);
            Assert.Contains("<div id=\"Search_cCtrlAC\" style=\"display: none;\"></div>", page.Text);
            Assert.Contains("new nicEditor({iconsPath : '/nicEdit/nicEditorIcons.gif', fullPanel : true}).panelInstance('Notes_cCtrl');", page.Text);
            Assert.Matches("<textarea [^>]*name=\"Notes\\$cCtrl\"", page.Text);
            Assert.Contains("value=\"t-42\"", page.Text);
            Assert.Contains(">Go</a>", page.Text);

            SiteResponse posted = PostBack("Controls.aspx", page, "Country$cCtrl=fr", "Token$cCtrl=t-43");

            // The result lists the selected value, its text and the posted token, which replaces
            // the rendered t-42.
            Assert.Contains("values=fr|France|t-43", posted.Text);
        }

        [Fact]
        public void RemotePostReplacesTheResponseWithASelfPostingForm()
        {
            SiteResponse page = Get("RemotePost.aspx");

            // The "&" in the action URL is encoded as &amp; inside the attribute, and the body's
            // onload submits the form named pay.
            Assert.StartsWith("<html><body onload=\"document.forms['pay'].submit();\"><form name=\"pay\" method=\"post\" action=\"https://pay.test/checkout?a=1&amp;b=2\" >", page.Text);
            // The &, the quotes and the < in the note are each HTML-encoded in the hidden value.
            Assert.Contains("<input type=\"hidden\" id=\"note\" name=\"note\" value=\"Tom &amp; &quot;Jerry&quot; &lt;3\"/>", page.Text);
            Assert.Contains("<input type=\"hidden\" id=\"amount\" name=\"amount\" value=\"12.50\"/>", page.Text);
            Assert.EndsWith("</form></body></html>", page.Text);

            SiteResponse blank = Get("RemotePost.aspx", "new=1");
            Assert.Contains("target=_blank", blank.Text);
            Assert.Contains("document.location=", blank.Text);
        }

        [Fact]
        public void CacheIsBypassedOnBackOfficePagesButNotOnTheirDashboards()
        {
            // The call counter carries over from one request to the next, so these three requests
            // must run in this order. The front key is cached (call 1 three times). The
            // /BackOffice/users origin bypasses the cache (calls 2 and 3, then an empty read). The
            // dashboard origin is cached again (call 4).
            Assert.Equal("call 1|call 1|call 1", Get("Cache.aspx", "key=front").Text.Trim());
            Assert.Equal("call 2|call 3|", Get("Cache.aspx", "key=office&from=/BackOffice/users").Text.Trim());
            Assert.Equal("call 4|call 4|call 4", Get("Cache.aspx", "key=board&from=/backoffice/dashboard/").Text.Trim());
        }

        [Fact]
        public void ExportFillsTheTemplateSavesItAndStreamsItAsADownload()
        {
            // The trailing slash is needed because the site and this test build file paths by
            // appending names directly to dir.
            string dir = Path.Combine(Path.GetTempPath(), "galrovex-export-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            try
            {
                DocumentPDF.Create(new System.Collections.Generic.List<string> { "<p>Template page</p>" }, dir, "template.pdf");
                // The logo is a PNG from PdfTests, written next to the one-page template that
                // DocumentPDF created from HTML.
                File.WriteAllBytes(dir + "logo.png", Convert.FromBase64String(PdfTests.Png));

                SiteResponse download = Get("Export.aspx", "dir=" + dir);

                Assert.Equal("application/pdf", download.Headers["Content-Type"]);
                Assert.Equal("attachment;filename=export.pdf", download.Headers["Content-Disposition"]);
                // The streamed download must be byte for byte the export.pdf saved in dir.
                Assert.Equal(File.ReadAllBytes(dir + "export.pdf"), download.Body);
                using (PigDocument pdf = PigDocument.Open(download.Body))
                {
                    Page page = pdf.GetPage(1);
                    Assert.Contains("Template page", page.Text);
                    Word title = page.GetWords().First(w => w.Text == "White");
                    // "White" must lie between 700 and 830 points from the bottom, which is near
                    // the top of the page, and must be drawn with full blue, checked to 2
                    // decimals.
                    Assert.InRange(title.BoundingBox.Top, 700, 830);
                    Assert.Equal(1, title.Letters[0].Color.ToRGBValues().b, 2);
                    Assert.InRange(page.GetWords().First(w => w.Text == "Second").BoundingBox.Top, 400, 650);
                    // The block's colour goes to its body text; h2 keeps its own.
                    Word item = page.GetWords().First(w => w.Text == "Item");
                    Assert.Equal(0.5, item.Letters[0].Color.ToRGBValues().g, 1);
                    Assert.Equal(0, item.Letters[0].Color.ToRGBValues().r, 1);
                    // The single image must start at x = 400, rounded to whole points.
                    Assert.Equal(400, page.GetImages().Single().Bounds.Left, 0);
                    // The logo is drawn after the template page, so it shows on top of it.
                    Assert.Equal(new[] { "Xf1", "img0" }, page.Operations.OfType<InvokeNamedXObject>().Select(o => o.Name.Data));
                }

                // With missing=1 the page shows a French error message instead of streaming a
                // file.
                Assert.Contains("Une erreur est survenue lors du téléchargement du document", Get("Export.aspx", "missing=1&dir=" + dir).Text);
            }
            finally
            {
                // The temporary folder is deleted whether or not the assertions pass.
                Directory.Delete(dir, true);
            }
        }
    }
}
