/*
 * Base ASP.NET page that gives each request its skin paths, cache-busting CSS and JS version
 * strings, a culture name and localized strings. The constructor builds the version strings from
 * the assembly's product version and app settings, and hooks an Init handler that sets the culture
 * from a cookie or from configuration. GetLocString looks up a key in a client resource assembly
 * and then in a common strings assembly, with an optional suffixed variant tried first. The
 * version and both resource managers are static, so all pages share them; each is loaded once, on
 * first use, behind a lock.
 */
using System;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.UI;

namespace galrovex
{
    [Serializable]
    public class SPage : Page
    {
        /// <summary>
        /// Filled once by Version and then shared by every page instance.
        /// </summary>
        static string VersionNumber = null;
        private static readonly object padlock = new object();

        public static string Version
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the value is set, and
                // the inner test stops a second waiting thread from reading it again.
                if (VersionNumber == null)
                {
                    lock (padlock)
                    {
                        if (VersionNumber == null)
                        {
                            VersionNumber =
                                System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion;
                        }
                    }
                }
                return VersionNumber;
            }
        }

        private string _sSkin;
        public string Skin // skin
        {
            get { return _sSkin; }
            set { _sSkin = value; }
        }

        public string SkinFolder
        {
            // Fixed whatever Skin holds, so CssFolder is "/skin/custom/css/" and ImgFolder is
            // "/skin/custom/img/".
            get { return "/skin/custom/"; }
        }

        public string CssFolder
        {
            get { return SkinFolder + "css/"; }
        }

        public string ImgFolder
        {
            get { return SkinFolder + "img/"; }
        }

        private string _sCultureName;
        public string CultureName
        {
            get { return _sCultureName; }
            set
            {
                // Null or empty values are ignored and the previous culture stays. An empty cookie
                // value on a fresh page leaves the culture null.
                if (!string.IsNullOrEmpty(value)) _sCultureName = value;
            }
        }

        public string Language
        {
            get { return CultureName; }
        }

        readonly private string _sCssVersion;
        public string CssVersion { get { return _sCssVersion; } }

        readonly private string _sJsVersion;
        public string JsVersion { get { return _sJsVersion; } }

        #region locStringManager
        private const string StringsAssemblyName = "strings";
        private const string ClientsAssemblyName = "clients";
        /// <summary>
        /// Appended to a key so that the variant is tried first when kernel.CfgVar.TEXT_TUTOIEMENT
        /// is true.
        /// </summary>
        private const string RessourceNameThou = "_THOU";

        /// <summary>
        /// One lock guards both resource managers.
        /// </summary>
        private static readonly object _syncRoot = new object();
        private static System.Resources.ResourceManager _commonResources = null;
        private static System.Resources.ResourceManager _clientResources = null;

        private static System.Resources.ResourceManager CommonResources
        {
            get
            {
                if (_commonResources == null)
                {
                    lock (_syncRoot)
                    {
                        if (_commonResources == null)
                        {
                            // A failure to load this assembly is not caught here, so it reaches
                            // the caller of GetLocString.
                            System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(StringsAssemblyName);
                            _commonResources = new System.Resources.ResourceManager(StringsAssemblyName, assembly);
                        }
                    }
                }
                return _commonResources;
            }
        }

        private static System.Resources.ResourceManager ClientResources
        {
            get
            {
                if (_clientResources == null)
                {
                    lock (_syncRoot)
                    {
                        if (_clientResources == null)
                        {
                            // If "clients" cannot be loaded, the common manager stands in.
                            // GetLocStringChild then sees the same object and skips its second
                            // lookup. Calling CommonResources while holding _syncRoot works
                            // because Monitor locks are reentrant on the same thread.
                            try
                            {
                                System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(ClientsAssemblyName);
                                _clientResources = new System.Resources.ResourceManager(ClientsAssemblyName, assembly);
                            }
                            catch
                            {
                                _clientResources = CommonResources;
                            }
                        }
                    }
                }
                return _clientResources;
            }
        }

        /// <summary>
        /// Retourne la chaîne de language de la ressource 
        /// </summary>
        /// <param name="ressourceName">le nom de la ressource to</param>
        /// <param name="javascriptEncode">true pour encoder la chaîne avec JavaScriptStringEncode</param>
        /// <returns>la chaîne de langage</returns>
        public string GetLocString(string ressourceName, bool javascriptEncode = false)
        {
            string sRes = string.Empty;
            if (kernel.CfgVar.TEXT_TUTOIEMENT == true)
            {
                sRes = GetLocStringChild(ressourceName + RessourceNameThou);
            }
            // A missing or blank variant falls back to the plain key. For example, with the flag
            // on, "Title" tries "Title_THOU" first and then "Title".
            if (string.IsNullOrWhiteSpace(sRes))
            {
                sRes = GetLocStringChild(ressourceName);
            }

            // Only found strings are encoded, so the placeholder is returned raw.
            if (!string.IsNullOrWhiteSpace(sRes) && true == javascriptEncode)
            {
                // use JavaScriptStringEncode
                sRes = System.Web.HttpUtility.JavaScriptStringEncode(sRes);
            }

            if (!string.IsNullOrWhiteSpace(sRes))
            {
                return sRes;
            }
            else
            {
                // A missing or whitespace-only value gives a visible marker, so "Title" becomes
                // "[: Title :]".
                return "[: " + ressourceName + " :]";
            }
        }

        /// <summary>
        /// Permet d'aller chercher une ressource dans ressource flux puis dans ressource plateforme
        /// </summary>
        /// <param name="ressourceName">le nom de la ressource to</param>
        /// <returns></returns>
        public string GetLocStringChild(string ressourceName)
        {
            // GetString returns null for an unknown key and uses the current UI culture, because
            // no culture is passed. The result may be null.
            string sRes = ClientResources.GetString(ressourceName);
            //Si pas trouvé dans ressource client, on va chercher dans ressource plateforme
            if (string.IsNullOrWhiteSpace(sRes) && CommonResources != ClientResources)
            {
                sRes = CommonResources.GetString(ressourceName);
            }

            return sRes;
        }
        #endregion locStringManager

        public SPage() : base()
        {
            // The config suffix is appended to the product version. For example, "1.2.3" plus "a"
            // gives "1.2.3a"; a missing key appends nothing.
            _sCssVersion = Version + ConfigurationManager.AppSettings["CssVersion"];
            _sJsVersion = Version + ConfigurationManager.AppSettings["JsVersion"];
            _sSkin = ConfigurationManager.AppSettings["DefaultSkin"];
            // Hooked here so that SPage_Init runs during Init for every derived page.
            this.Init += new EventHandler(SPage_Init);
        }

        protected void SPage_Init(object sender, EventArgs e)
        {
            // Sends a P3P compact policy header on every response.
            HttpContext.Current.Response.AddHeader("p3p", "CP=\"NON DSP COR CURa PSA PSD OUR BUS NAV STA\"");

            // A CultureName cookie takes precedence. Otherwise the configured default is used, and
            // "en-US" if reading it throws.
            if (Request.Cookies["CultureName"] == null)
            {
                try
                {
                    CultureName = kernel.CfgVar.DEFAULT_CULTURE;
                }
                catch (Exception)
                {
                    CultureName = "en-US";
                }
            }
            else
            {
                CultureName = Request.Cookies["CultureName"].Value;
            }
        }

        public string CurrentCulture(string pCultureName)
        {
            // Returns the argument unchanged.
            return pCultureName;
        }
    }
}
