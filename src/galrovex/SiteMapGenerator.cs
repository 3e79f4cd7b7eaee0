/*
 * Crawls a site from RootUrl, collecting links on the configured root domain, and writes them as a
 * sitemaps.org urlset file. GenerateSiteMap resets GlobalList, runs the recursive GetLinks, and
 * sorts the links by length. UrlListToSiteMap then gives each link a priority from configured
 * pipe-separated patterns, and SaveFile serializes the result. GlobalList, BufferList and NextLink
 * are instance properties shared by every nested GetLinks call, and MergeWithGlobalList reads
 * GlobalList.
 */
using HtmlAgilityPack;
using kernel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace galrovex
{
    /// <summary>
    /// XmlSerializer shape for the sitemap: a urlset root holding repeated url elements in the
    /// sitemap namespace.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.sitemaps.org/schemas/sitemap/0.9")]
    [XmlRoot("urlset", Namespace = "http://www.sitemaps.org/schemas/sitemap/0.9", IsNullable = false)]
    public class Urlset
    {

        private UrlsetUrl[] urlField;

        /// <summary>
        /// Each array item is serialized as its own url element directly under urlset, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("url")]
        public UrlsetUrl[] url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
    }

    /// <summary>
    /// One sitemap entry; XmlSerializer leaves out a null changefreq and writes lastmod as an XML
    /// date-time.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.sitemaps.org/schemas/sitemap/0.9")]
    public class UrlsetUrl
    {

        private string locField;

        private System.DateTime lastmodField;

        private string changefreqField;

        private decimal priorityField;


        public string loc
        {
            get
            {
                return this.locField;
            }
            set
            {
                this.locField = value;
            }
        }


        public System.DateTime lastmod
        {
            get
            {
                return this.lastmodField;
            }
            set
            {
                this.lastmodField = value;
            }
        }


        public string changefreq
        {
            get
            {
                return this.changefreqField;
            }
            set
            {
                this.changefreqField = value;
            }
        }


        public decimal priority
        {
            get
            {
                return this.priorityField;
            }
            set
            {
                this.priorityField = value;
            }
        }
    }

    public class SiteMapGenerator
    {
        /// <summary>
        /// Processed is set by GetLinks once a page already present in GlobalList has been loaded.
        /// </summary>
        public class HREFLink
        {
            public string link { get; set; }
            public bool Processed { get; set; }
        }

        public SiteMapGenerator(string rootUrl)
        {
            RootUrl = rootUrl;
        }

        public List<HREFLink> GlobalList { get; set; }
        public List<HREFLink> BufferList { get; set; }

        public List<HREFLink> NextLink { get; set; }

        public String RootUrl { get; set; }

        /// <summary>
        /// Splits on '|', trims, lowercases, and drops blanks and repeats. E.g. " .PDF| .jpg||.pdf"
        /// gives ".pdf", ".jpg", "", ".pdf" in each list; blanks are removed and Distinct leaves
        /// ".pdf" and ".jpg". A null argument throws.
        /// </summary>
        public List<String> GenerateStringListFromString(string ExcludedFiles)
        {
            List<String> TopPritortyList = ExcludedFiles.Split('|').Select((x) => { return x.Trim().ToLower(); }).ToList();
            List<String> MediumPritortyList = ExcludedFiles.Split('|').Select((x) => { return x.Trim().ToLower(); }).ToList();

            return new List<String>().Concat(TopPritortyList).Concat(MediumPritortyList).Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToList();
        }

        /// <summary>
        /// GlobalList has to be fresh before GetLinks, since MergeWithGlobalList checks and fills
        /// it; the root is not seeded into it.
        /// </summary>
        public void GenerateSiteMap()
        {
            GlobalList = new List<HREFLink>();
            GetLinks(new List<HREFLink>() { new HREFLink() { link = RootUrl, Processed = false } });

            Urlset siteMapDoc = new Urlset();

            // Shorter links come first; OrderBy is stable, so links of equal length keep their
            // discovery order.
            GlobalList = GlobalList.OrderBy((l) =>
                {
                    return l.link.Length;
                }).ToList();

            siteMapDoc.url = UrlListToSiteMap(GlobalList).ToArray();

            SaveFile(siteMapDoc);
        }

        /// <summary>
        /// The root always comes first with priority 1.00. Each link then takes the first tier
        /// whose patterns it contains, top before medium before low, or the lower value otherwise.
        /// E.g. a link matching both top and medium patterns gets the top value. Pattern lists are
        /// parsed again for every link.
        /// </summary>
        protected List<UrlsetUrl> UrlListToSiteMap(List<HREFLink> GlobalList)
        {
            List<UrlsetUrl> SiteMapUrlList = new List<UrlsetUrl>();
            SiteMapUrlList.Add(new UrlsetUrl() { loc = RootUrl, lastmod = DateTime.Now, priority = 1.00M });

            foreach (HREFLink link in GlobalList)
            {
                if (SearchPatern(link.link, GenerateStringListFromString(CfgVar.SITEMAP_TOP_PRIORITY_PATERNS)))
                {
                    UrlsetUrl url = new UrlsetUrl();
                    url.priority = CfgVar.SITEMAP_TOP_PRIORITY_VALUE;
                    url.lastmod = DateTime.Now;
                    url.loc = link.link;
                    SiteMapUrlList.Add(url);
                    continue;
                }

                if (SearchPatern(link.link, GenerateStringListFromString(CfgVar.SITEMAP_MEDIUM_PRIORITY_PATERNS)))
                {
                    UrlsetUrl url = new UrlsetUrl();
                    url.priority = CfgVar.SITEMAP_MEDIUM_PRIORITY_VALUE;
                    url.lastmod = DateTime.Now;
                    url.loc = link.link;
                    SiteMapUrlList.Add(url);
                    continue;
                }

                if (SearchPatern(link.link, GenerateStringListFromString(CfgVar.SITEMAP_LOW_PRIORITY_PATERNS)))
                {
                    UrlsetUrl url = new UrlsetUrl();
                    url.priority = CfgVar.SITEMAP_LOW_PRIORITY_VALUE;
                    url.lastmod = DateTime.Now;
                    url.loc = link.link;
                    SiteMapUrlList.Add(url);
                    continue;
                }

                UrlsetUrl lowerUrl = new UrlsetUrl();
                lowerUrl.priority = CfgVar.SITEMAP_LOWER_PRIORITY_VALUE;
                lowerUrl.lastmod = DateTime.Now;
                lowerUrl.loc = link.link;
                SiteMapUrlList.Add(lowerUrl);
            }

            return SiteMapUrlList;
        }

        /// <summary>
        /// The folder and file name are joined directly, so the folder needs a trailing separator,
        /// e.g. "out/" gives "out/sitemap.xml"; an existing file is overwritten.
        /// </summary>
        protected static void SaveFile(Urlset siteMapDoc)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Urlset));

            using (StreamWriter stream = new StreamWriter(string.Format("{0}sitemap.xml", CfgVar.SITEMAP_OUTPUT_FOLDER)))
            {
                serializer.Serialize(stream, siteMapDoc);
            }
        }

        /// <summary>
        /// A lowercase substring test; patterns come lowercased from GenerateStringListFromString,
        /// so matching ignores case.
        /// </summary>
        private bool SearchPatern(string link, List<string> Paterns)
        {
            bool retVal = false;
            foreach (var item in Paterns)
            {
                if (link.ToLower().Contains(item))
                    return true;
            }

            return retVal;
        }

        /// <summary>
        /// Loads each page in turn, since every page and nested call shares BufferList and NextLink,
        /// collects same-domain links not excluded by extension or pattern, and recurses on the
        /// links that were new to GlobalList. Recursion stops once no new links turn up or
        /// SITEMAP_MAX_VALUE is passed.
        /// </summary>
        public void GetLinks(List<HREFLink> LinkList)
        {
            // The foreach below walks the LinkList argument, so nested calls reassigning
            // BufferList do not disturb it.
            BufferList = new List<HREFLink>();

            List<string> excludedExtensions = GenerateStringListFromString(CfgVar.SITEMAP_EXCLUDED_EXTENTIONS);
            List<string> excludedPaterns = GenerateStringListFromString(CfgVar.SITEMAP_EXCLUDED_PATERNS);
            foreach (HREFLink linkNext in LinkList)
            {
                try
                {
                    HtmlWeb web = new HtmlWeb();

                    // Load errors and malformed URIs are caught below, abandoning only the current
                    // page.
                    var doc = web.Load(linkNext.link);

                    if (doc != null && doc.DocumentNode.SelectNodes("//a[@href]") != null)
                    {
                        foreach (HtmlNode node in doc.DocumentNode.SelectNodes("//a[@href]"))
                        {
                            bool canAdd = true;

                            var attValue = node.GetAttributeValue("href", string.Empty);
                            string globalPath = string.Empty;

                            if (attValue.StartsWith("/") && attValue.Length > 1)
                                globalPath = RootUrl + attValue;

                            // This also accepts "https" links, which are taken as they stand.
                            if (attValue.StartsWith("http"))
                                globalPath = attValue;

                            // A "www" link has no scheme, so it takes RootUrl's.
                            if (attValue.StartsWith("www"))
                                globalPath = new Uri(RootUrl).Scheme + Uri.SchemeDelimiter + attValue;

                            if (!string.IsNullOrEmpty(globalPath))
                            {
                                // The extension test is on the lowercased absolute URI, e.g.
                                // ".../Report.PDF" yields ".pdf".
                                if (!string.IsNullOrEmpty(globalPath) && excludedExtensions.Contains(Path.GetExtension(new Uri(globalPath).AbsoluteUri).ToLower()))
                                    canAdd = false;

                                if (!string.IsNullOrEmpty(globalPath))
                                {
                                    foreach (var item in excludedPaterns)
                                    {
                                        if (globalPath.ToLower().Contains(item))
                                            canAdd = false;
                                    }
                                }

                                if (new Uri(globalPath).GetLeftPart(UriPartial.Authority) != CfgVar.SITEMAP_ROOT_DOMAIN.TrimEnd('/'))
                                    canAdd = false;

                                // One page can add the same link twice here; MergeWithGlobalList
                                // removes anything already in GlobalList.
                                if (canAdd && !string.IsNullOrEmpty(globalPath))
                                    BufferList.Add(new HREFLink() { link = globalPath, Processed = false });
                            }
                        }

                        // Only links new to GlobalList remain to be crawled.
                        BufferList = MergeWithGlobalList(BufferList);

                        // The root page is marked only if some page linked to it and it entered
                        // GlobalList.
                        HREFLink currentProcessed = GlobalList.Where((l) => { return l.link == linkNext.link; }).FirstOrDefault();
                        if (currentProcessed != null)
                            currentProcessed.Processed = true;

                        if (BufferList.Count > 0)
                        {
                            // Depth-first: the new links from this page are crawled before the
                            // next entry in LinkList.
                            GetLinks(BufferList);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An exception skips the rest of this page, including its merge and recursion,
                    // then the loop moves to the next link.
                    Console.WriteLine(ex.Message);
                }

            }
        }

        /// <summary>
        /// Adds each buffered link not yet in GlobalList to GlobalList and to a fresh NextLink, and
        /// returns NextLink. With a nonzero SITEMAP_MAX_VALUE of 100, a count of 100 still admits
        /// one more link. At 101 the call returns an empty list, dropping NextLink and ending that
        /// branch, though links already added stay in GlobalList.
        /// </summary>
        public List<HREFLink> MergeWithGlobalList(List<HREFLink> BufferList)
        {
            NextLink = new List<HREFLink>();
            foreach (HREFLink hrefUrl in BufferList)
            {
                if (!GlobalList.Exists(l => l.link == hrefUrl.link))
                {
                    lock (GlobalList)
                    {
                        if (CfgVar.SITEMAP_MAX_VALUE != 0 && GlobalList.Count > CfgVar.SITEMAP_MAX_VALUE)
                            return new List<HREFLink>();

                        GlobalList.Add(hrefUrl);
                        lock (NextLink)
                        {
                            NextLink.Add(hrefUrl);
                        }
                    }
                }
            }

            return NextLink;
        }
    }
}
