/*
 * Tests the site map generator by serving a small linked site from a local test server and reading
 * back the sitemap.xml that the generator writes. The constructor starts the server and points the
 * generator at it through the SiteMapRootDomain and SiteMapOutputFolder settings. Dispose stops
 * the server, puts those settings back and deletes the folder. Generate runs the generator and
 * reduces each url entry to its path relative to the root and its priority text. The settings are
 * process-wide, so each test depends on the previous test's Dispose having reset them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace galrovex.Tests
{
    public class SiteMapTests : IDisposable
    {
        private readonly string _root;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder. The
        /// trailing slash is needed because the generator's output path and Generate both append
        /// "sitemap.xml" directly to this string.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "galrovex-sitemap-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly TestServer _server;

        /// <summary>
        /// A small site on 127.0.0.1: pages linked in a chain and across, with root-relative and
        /// absolute links, an image, an excluded pattern and other domains, one without a scheme.
        /// </summary>
        public SiteMapTests()
        {
            // The handler closure captures this variable before it is filled, because the page
            // bodies need _root, which is only known once the server exists. Requests only come in
            // during Generate, and by then the dictionary is assigned.
            Dictionary<string, string> pages = null;
            _server = new TestServer("text/html", context =>
            {
                string body;
                // An unknown path still gets an html wrapper around an empty body, but with status
                // 404.
                if (!pages.TryGetValue(context.Request.Url.AbsolutePath, out body))
                {
                    context.Response.StatusCode = 404;
                    body = "";
                }
                return "<html><body>" + body + "</body></html>";
            });
            _root = _server.Root;
            pages = new Dictionary<string, string>
            {
                { "/", "<a href='/a'>a</a><a href='" + _root + "/b'>b</a><a href='/photo.jpg'>p</a><a href='/login?u=1'>l</a><a href='http://other.test/x'>x</a><a href='/'>home</a>" },
                { "/a", "<a href='/b'>b</a><a href='/c'>c</a><a href='/presentation/dashboard'>d</a>" },
                { "/b", "<a href='www.other.test/y'>w</a><a href='/themes/all'>t</a><a href='/c'>c</a>" },
                { "/c", "<a href='/resource/1'>r</a><a href='/a'>a</a>" },
                { "/themes/all", "<a href='/resource/1'>r</a>" },
                { "/presentation/dashboard", "<a href='/'>home</a>" },
                { "/resource/1", "end" }
            };

            Directory.CreateDirectory(_folder);
            // The setting carries a trailing slash, while _root and the constructor argument do
            // not.
            TestSettings.Set("SiteMapRootDomain", _root + "/");
            TestSettings.Set("SiteMapOutputFolder", _folder);
        }

        public void Dispose()
        {
            _server.Dispose();
            TestSettings.Set("SiteMapRootDomain", null);
            TestSettings.Set("SiteMapOutputFolder", null);
            // The max value is set back to 250 rather than removed, so a cap lowered by one test
            // does not carry over into the next.
            TestSettings.Set("SiteMapMaxValue", "250");
            Directory.Delete(_folder, true);
        }

        private List<Tuple<string, string>> Generate()
        {
            new SiteMapGenerator(_root).GenerateSiteMap();
            XNamespace ns = "http://www.sitemaps.org/schemas/sitemap/0.9";
            return XDocument.Load(_folder + "sitemap.xml").Root.Elements(ns + "url")
                .Select(u => Tuple.Create(u.Element(ns + "loc").Value.Substring(_root.Length), u.Element(ns + "priority").Value)).ToList();
        }

        [Fact]
        public void CrawlWritesEveryPageOnceWithTheRootFirstAndThePriorityTiers()
        {
            // /photo.jpg, /login?u=1, the links to other.test and the repeated link to / are
            // absent here, so the test requires the generator to leave them out. The expected
            // tiers are 0.50 for plain pages, 0.70 under /resource/, 0.75 under /themes/ and 1.00
            // under /presentation/.
            var expected = new[]
            {
                Tuple.Create("/a", "0.50"),
                Tuple.Create("/b", "0.50"),
                Tuple.Create("/c", "0.50"),
                Tuple.Create("/resource/1", "0.70"),
                Tuple.Create("/themes/all", "0.75"),
                Tuple.Create("/presentation/dashboard", "1.00")
            };
            List<Tuple<string, string>> siteMap = Generate();
            List<Tuple<string, string>> crawled = siteMap.Skip(1).ToList();

            Assert.Equal(Tuple.Create("", "1.00"), siteMap[0]);
            Assert.Equal(expected.OrderBy(e => e.Item1), crawled.OrderBy(e => e.Item1));
            // The paths must come in non-decreasing length order: /a, /b and /c (2 characters),
            // then /resource/1 and /themes/all (11 characters, in either order), then
            // /presentation/dashboard (23 characters).
            Assert.Equal(crawled.Select(e => e.Item1.Length).OrderBy(l => l), crawled.Select(e => e.Item1.Length));
        }

        [Fact]
        public void MaxValueCapsTheCrawledLinks()
        {
            TestSettings.Set("SiteMapMaxValue", "2");

            // The root, then links until the list is over the limit.
            Assert.Equal(4, Generate().Count);
        }

        [Fact]
        public void PatternListsAreTrimmedLoweredAndDeduplicated()
        {
            // "A| b ||a" splits into "A", " b", "" and "a". After trimming, lowering, dropping the
            // empty entry and the repeated "a", the first-seen order "a", "b" remains.
            Assert.Equal(new[] { "a", "b" }, new SiteMapGenerator(_root).GenerateStringListFromString("A| b ||a"));
        }
    }
}
