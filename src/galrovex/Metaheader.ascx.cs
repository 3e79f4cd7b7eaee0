using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;

namespace galrovex
{
    /// <summary>
    /// Insère une entête embarquant un certains nombre de fichiers CSS et Javascript, un titre, une description, des mots-clés
    /// </summary>
    public class Metaheader : System.Web.UI.UserControl
    {
        protected PlaceHolder PH_Title;
        protected PlaceHolder PH_Description;
        protected PlaceHolder PH_Keywords;
        protected PlaceHolder PH_Icon;
        protected PlaceHolder PH_Css;
        protected PlaceHolder PH_Javascript;

        /// <summary>
        /// Propriétés disponibles pour la personnalisation
        /// Le nom du fichier XML contenant les valeurs par défaut
        /// </summary>
        public string DefaultXmlFile
        {
            get {
                if (_sDefaultXmlFile == null)
                {
                    _sDefaultXmlFile = "defaultheader.xml";
                }
                return _sDefaultXmlFile;
            }
            set
            {
                _sDefaultXmlFile = value;
            }
        }

        /// <summary>
        /// Le titre
        /// </summary>
        public string Title
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }
        /// <summary>
        /// La description du site, telle qu'elle apparaîtra dans les moteurs de recherche utilisés
        /// </summary>
        public string Description
        {
            get { return _sDescription; }
            set { _sDescription = value; }
        }
        /// <summary>
        /// Les mots-clés donnés aux pages du site, pour faciliter son référencement par les moteurs de recherche
        /// </summary>
        public string Keywords
        {
            get { return _sKeywords; }
            set { _sKeywords = value; }
        }
        /// <summary>
        /// Active ou désactive le cache du navigateur
        /// </summary>
        public bool EnabledCache
        {
            get { return _bEnabledCache; }
            set
            {
                _bEnabledCache = value;
                bCacheHasBeenSet = true;
            }
        }
        /// <summary>
        /// L'icône de fenêtre
        /// </summary>
        public string Icon
        {
            get { return _sIcon; }
            set { _sIcon = value; }
        }


        /// <summary>
        /// Defaults are read in Init so that page code in Load can call AddCss and AddJavascript
        /// after the XML entries, and only properties still null take the XML value.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            _bDefaultValueHaveBeenLoaded = this.ReadDefaultXml(this.DefaultXmlFile);

            if (this.Title == null) this.Title = _sTitleDefaultValue;
            if (this.Description == null) this.Description = _sDescriptionDefaultValue;
            if (this.Keywords == null) this.Keywords = _sKeywordsDefaultValue;
            if (this.Icon == null) this.Icon = _sIconDefaultValue;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // If the XML could not be loaded, only a fallback title is written, and the
            // description, keywords and icon are left out.
            if (_bDefaultValueHaveBeenLoaded == false)
            {
                this.SetTitle("XML file has not been loaded...");
            }
            else
            {
                this.SetTitle(this.Title);
                this.SetDescription(this.Description);
                this.SetKeywords(this.Keywords);
                this.SetIcon(this.Icon);
            }
            // An explicit EnabledCache set takes priority over the XML cache setting, and caching
            // is only ever turned off here.
            if (bCacheHasBeenSet)
            {
                if (_bEnabledCache == false) this.DisableCache();
            }
            else
            {
                if (_bEnabledCacheDefaultValue == false) this.DisableCache();
            }
        }

        /// <summary>
        /// Disables the caching of the current page
        /// </summary>
        public void DisableCache()
        {
            Response.AddHeader("pragma", "no-cache");
            Response.AddHeader("cache-control", "private");
            Response.CacheControl = "no-cache";
        }

        /// <summary>
        /// Adds extra CSS file in the Metaheader placeholder
        /// </summary>
        /// <param name="pFilePath">path to the extra css file</param>
        /// <param name="pMediaType">media type</param>
        /// <param name="pTitle">title of the style sheet</param>
        public void AddCss(string pFilePath, string pMediaType, string pTitle)
        {
            string sControl = "";
            // Every tag after the first is indented with two tabs to line up inside the head.
            if (bFirstCssFile == false) sControl = "\t\t";
            if (_bUseLinkNotation)
            {
                sControl += "<link rel=\"stylesheet\" type=\"text/css\" ";
                if (pMediaType != "") sControl = sControl + " media=\"" + pMediaType + "\"";
                if (pTitle != "") sControl = sControl + " title=\"" + pTitle + "\"";
                // Appends the page's CssVersion as a query string so that browsers fetch the file
                // again when the version changes. This requires the page to be an SPage.
                sControl = sControl + " href=\"" + pFilePath + "?v=" + ((SPage)this.Page).CssVersion + "\" />\n";
            }
            else { 
                sControl += "<style type=\"text/css\"";
                if (pMediaType != "") sControl = sControl + " media=\"" + pMediaType + "\"";
                if (pTitle != "") sControl = sControl + " title=\"" + pTitle + "\"";
                sControl += ">";
                // The @import form puts the same versioned URL inside a style block.
                sControl = sControl + "@import \"" + pFilePath + "?v=" + ((SPage)this.Page).CssVersion + "\";";
                sControl += "</style>\n";
            }
            LiteralControl oControl = new LiteralControl(sControl);
            this.PH_Css.Controls.Add(oControl);
            bFirstCssFile = false;
        }
        /// <summary>
        /// Adds extra CSS file in the Metaheader placeholder
        /// </summary>
        /// <param name="pFilePath">path to the extra css file</param>
        public void AddCss(string pFilePath)
        {
            AddCss(pFilePath, "", "");
        }

        /// <summary>
        /// Adds extra JavaScript file in the Metaheader placeholder
        /// </summary>
        /// <param name="pFilePath">path to the extra javascript file</param>
        public void AddJavascript(string pFilePath)
        {
            string sControl = "";
            if (bFirstJavascriptFile == false) sControl = "\t\t";
            // Scripts are versioned with JsVersion in the same way as the stylesheets.
            sControl += "<script type=\"text/javascript\" src=\"" + pFilePath + "?v=" + ((SPage)this.Page).JsVersion + "\"></script>\n";
            LiteralControl oControl = new LiteralControl(sControl);
            this.PH_Javascript.Controls.Add(oControl);
            bFirstJavascriptFile = false;
        }

        /// <summary>
        /// Ajoute la description du site à l'entête
        /// </summary>
        /// <param name="pDescription">la description du site</param>
        protected void SetDescription(string pDescription)
        {
            // Double quotes are replaced with single quotes so that the content attribute is not
            // cut short. A null description throws here.
            string sControl = "<meta name=\"description\" content=\"" + pDescription.Replace("\"", "'") + "\"/>";
            LiteralControl oControl = new LiteralControl(sControl);
            this.PH_Description.Controls.Add(oControl);
        }
        /// <summary>
        /// Ajoute les mots-clés du site à l'entête
        /// </summary>
        /// <param name="pKeywords">les mots-clés du site</param>
        protected void SetKeywords(string pKeywords)
        {
            string sControl = "<meta name=\"keywords\" content=\"" + pKeywords.Replace("\"", "'") + "\"/>";
            LiteralControl oControl = new LiteralControl(sControl);
            this.PH_Keywords.Controls.Add(oControl);
        }
        /// <summary>
        /// Fixe le titre de la page
        /// </summary>
        /// <param name="pTitle">le titre de la page</param>
        protected void SetTitle(string pTitle)
        {
            string sControl = "<title>" + pTitle + "</title>";
            LiteralControl oControl = new LiteralControl(sControl);
            this.PH_Title.Controls.Add(oControl);
        }
        /// <summary>
        /// Ajoute l'icône de fenêtre
        /// </summary>
        /// <param name="pIcon">le chemin de l'icône</param>
        protected void SetIcon(string pIcon)
        {
            // An empty icon path writes no link tag; the XML default is "" when the icon element
            // is absent.
            if (pIcon != "")
            {
                string sControl = "<link rel=\"shortcut icon\" href=\"" + pIcon + "\" type=\"image/x-icon\" />";
                LiteralControl oControl = new LiteralControl(sControl);
                this.PH_Icon.Controls.Add(oControl);
            }
        }


        /// <summary>
        /// Lit le fichier XML contenant les valeurs par défaut
        /// </summary>
        /// <param name="pXmlFileName">name of XML file, located in the same dir as the page</param>
        protected bool ReadDefaultXml(string pXmlFileName)
        {
            // Setting XmlResolver to null stops the loader from resolving external entities or
            // DTDs.
            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.XmlResolver = null;
            try
            {
                oXmlDoc.Load(Server.MapPath(pXmlFileName));
            }
            catch (Exception e)
            {
                return false;
            }
            XmlNode oNode;
            // The root must be defaultheader, otherwise oHeaderNodes is null and the lookups below
            // throw, even though the file loaded.
            XmlNode oHeaderNodes = oXmlDoc.SelectSingleNode("defaultheader");

            // Cache enable/disable
            oNode = oHeaderNodes.SelectSingleNode("cache");
            try
            {
                // Caching stays enabled unless the attribute is exactly "false". A missing node or
                // attribute also counts as enabled.
                _bEnabledCacheDefaultValue = oNode.Attributes["enable"].Value != "false";
            }
            catch (Exception e)
            {
                _bEnabledCacheDefaultValue = true;
            }

            // Title
            oNode = oHeaderNodes.SelectSingleNode("title");
            try
            {
                _sTitleDefaultValue = oNode.Attributes["value"].Value;
            }
            catch (Exception e)
            {
                _sTitleDefaultValue = "";
            }

            // Description
            oNode = oHeaderNodes.SelectSingleNode("description");
            try
            {
                _sDescriptionDefaultValue = oNode.Attributes["value"].Value;
            }
            catch (Exception e)
            {
                _sDescriptionDefaultValue = "";
            }

            // Keywords
            oNode = oHeaderNodes.SelectSingleNode("keywords");
            try
            {
                _sKeywordsDefaultValue = oNode.Attributes["value"].Value;
            }
            catch (Exception e)
            {
                _sKeywordsDefaultValue = "";
            }

            // Icon
            oNode = oHeaderNodes.SelectSingleNode("icon");
            try
            {
                _sIconDefaultValue = oNode.Attributes["value"].Value;
            }
            catch (Exception e)
            {
                _sIconDefaultValue = "";
            }

            XmlNode oCssNodes = oHeaderNodes.SelectSingleNode("cssFiles");
            try
            {
                // This must be read before the cssFile loop, since AddCss picks the tag form from
                // it. A missing attribute keeps the style @import form.
                _bUseLinkNotation = oCssNodes.Attributes["useLinkNotation"].Value.ToLower() == "true";
            }
            catch (Exception e) {
            }

            // Css files
            foreach (XmlNode oCssFileNode in oHeaderNodes.SelectNodes("cssFiles/cssFile"))
            {
                // filePath is required on every entry, and a missing one throws out of Init. media
                // and name default to "", which leaves those attributes out.
                this.AddCss(oCssFileNode.Attributes["filePath"].Value,
                    (oCssFileNode.Attributes["media"] != null ? oCssFileNode.Attributes["media"].Value : ""),
                    (oCssFileNode.Attributes["name"] != null ? oCssFileNode.Attributes["name"].Value : ""));
            }

            // JS files
            foreach (XmlNode oJsFileNode in oHeaderNodes.SelectNodes("javascriptFiles/javascriptFile"))
            {
                this.AddJavascript(oJsFileNode.Attributes["filePath"].Value);
            }

            return true;
        }

        private string _sDefaultXmlFile;
        private string _sTitle;
        private string _sDescription;
        private string _sKeywords;
        private string _sIcon;
        private bool _bEnabledCache;
        private bool bCacheHasBeenSet;

        private string _sTitleDefaultValue;
        private string _sDescriptionDefaultValue;
        private string _sKeywordsDefaultValue;
        private string _sIconDefaultValue;
        private bool _bEnabledCacheDefaultValue;
        private bool _bDefaultValueHaveBeenLoaded;

        /// <summary>
        /// Set the new cssFiles mode
        /// </summary>
        private bool _bUseLinkNotation;
        private bool bFirstCssFile = true;
        private bool bFirstJavascriptFile = true;
    }
}
