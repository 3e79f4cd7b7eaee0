/*
 * A server control renders a div box with a three-strip title bar above a three-strip content
 * area. The middle content div shows a waiting image until a client-side script fills it with
 * content fetched from AjaxUrl. Title, AjaxUrl and the three CSS names are copied to view state
 * and back, so they survive postbacks. CreateChildControls builds the child tree, records the
 * inner div's client id, and registers a startup script that calls Utils.getAjaxContent with that
 * id and the URL. The hosting page must be an SPage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace galrovex
{
    [Serializable]
    public class Widget : WebControl, INamingContainer
    {
        #region Member variables

        private string _sTitle;
        /// <summary>
        /// The URL is placed verbatim inside single quotes in the startup script.
        /// </summary>
        private string _sAjaxUrl;
        private string _sCss;
        /// <summary>
        /// CssTitleBar and CssContent serve both as class names and as prefixes, combined with the
        /// suffixes "Top", "Content" and "Bottom".
        /// </summary>
        private string _sCssTitleBar;
        private string _sCssContent;
        /// <summary>
        /// This is set only in CreateChildControls, so ContainerId is null until the child controls
        /// have been created.
        /// </summary>
        private string _sContainerId;

        #endregion

        #region Properties

        public string Title
        {
            get => _sTitle;
            set => _sTitle = value;
        }

        public string AjaxUrl
        {
            get => _sAjaxUrl;
            set => _sAjaxUrl = value;
        }

        public string Css
        {
            get => _sCss;
            set => _sCss = value;
        }

        public string CssTitleBar
        {
            get => _sCssTitleBar;
            set => _sCssTitleBar = value;
        }

        public string CssContent
        {
            get => _sCssContent;
            set => _sCssContent = value;
        }

        public string ContainerId => _sContainerId;

        #endregion

        /// <summary>
        /// The outer element of the control renders as a div.
        /// </summary>
        public Widget() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// The base call runs first so that ViewState is populated before the five keys written by
        /// SaveViewState are read back; the key names must match in both methods.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            _sTitle = (string)ViewState["Title"];
            _sAjaxUrl = (string)ViewState["AjaxUrl"];
            _sCss = (string)ViewState["Css"];
            _sCssTitleBar = (string)ViewState["CssTitleBar"];
            _sCssContent = (string)ViewState["CssContent"];
        }

        /// <summary>
        /// The fields are copied into ViewState before the base call, so the state the base returns
        /// includes them.
        /// </summary>
        protected override object SaveViewState()
        {
            ViewState["Title"] = _sTitle;
            ViewState["AjaxUrl"] = _sAjaxUrl;
            ViewState["Css"] = _sCss;
            ViewState["CssContent"] = _sCssContent;
            ViewState["CssTitleBar"] = _sCssTitleBar;
            return base.SaveViewState();
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            PrepareRender(writer);
            base.RenderContents(writer);
        }

        protected void PrepareRender(HtmlTextWriter writer)
        {
        }

        /**
         *  Called when this control is generating its tree control
         */

        protected override void CreateChildControls()
        {
            // This direct cast throws InvalidCastException if the control is placed on a page that
            // is not an SPage.
            SPage tprbPage = (SPage)Page;

            // prepare the title bar

            HtmlGenericControl hgcTitle = new HtmlGenericControl("div");
            // Each class attribute is skipped when its CSS property is null, which leaves a bare
            // div.
            if (_sCssTitleBar != null)
            {
                hgcTitle.Attributes.Add("class", _sCssTitleBar);
            }

            HtmlGenericControl hgcTop = new HtmlGenericControl("div");
            if (_sCssTitleBar != null)
            {
                // For example, with CssTitleBar "box" the four divs get the classes box, boxTop,
                // boxContent and boxBottom.
                hgcTop.Attributes.Add("class", _sCssTitleBar + "Top");
            }

            // The non-breaking space keeps the top and bottom strips from being empty divs.
            hgcTop.InnerHtml = "&nbsp;";
            hgcTitle.Controls.Add(hgcTop);


            HtmlGenericControl hgcContent = new HtmlGenericControl("div");
            if (_sCssTitleBar != null)
            {
                hgcContent.Attributes.Add("class", _sCssTitleBar + "Content");
            }

            hgcContent.InnerHtml = _sTitle;
            hgcTitle.Controls.Add(hgcContent);

            HtmlGenericControl hgcBottom = new HtmlGenericControl("div");
            if (_sCssTitleBar != null)
            {
                hgcBottom.Attributes.Add("class", _sCssTitleBar + "Bottom");
            }

            hgcBottom.InnerHtml = "&nbsp;";
            hgcTitle.Controls.Add(hgcBottom);

            // The wrapper div has no class of its own; only its three children carry CssContent
            // classes.
            HtmlGenericControl hgcContainer = new HtmlGenericControl("div");

            HtmlGenericControl hgcContainerTop = new HtmlGenericControl("div");
            if (_sCssContent != null)
            {
                hgcContainerTop.Attributes.Add("class", _sCssContent + "Top");
            }

            hgcContainerTop.InnerHtml = "&nbsp;";
            hgcContainer.Controls.Add(hgcContainerTop);


            HtmlGenericControl hgcContainerContent = new HtmlGenericControl("div");
            if (_sCssContent != null)
            {
                hgcContainerContent.Attributes.Add("class", _sCssContent);
            }

            HtmlGenericControl hgcContainerContentInner = new HtmlGenericControl("div");
            // The fixed ID "content" is repeated in each widget, but INamingContainer prefixes its
            // ClientID with this control's id, which keeps it unique on the page.
            hgcContainerContentInner.ID = "content";
            // The waiting image from the page's ImgFolder shows until the script replaces the
            // contents of this div.
            hgcContainerContentInner.InnerHtml = "<img src=\"" + tprbPage.ImgFolder + "waiting.gif\" alt=\"\" />";
            hgcContainerContent.Controls.Add(hgcContainerContentInner);

            hgcContainer.Controls.Add(hgcContainerContent);


            HtmlGenericControl hgcContainerBottom = new HtmlGenericControl("div");
            if (_sCssContent != null)
            {
                hgcContainerBottom.Attributes.Add("class", _sCssContent + "Bottom");
            }

            hgcContainerBottom.InnerHtml = "&nbsp;";
            hgcContainer.Controls.Add(hgcContainerBottom);

            Controls.Add(hgcTitle);
            Controls.Add(hgcContainer);

            if (_sCss != null)
            {
                Attributes.Add("class", _sCss);
            }

            // ClientID is read only after the div is in this control's tree, so it includes the
            // naming-container prefix that the script must target.
            _sContainerId = hgcContainerContentInner.ClientID;

            string sAjaxScript = "Utils.getAjaxContent('" + _sContainerId + "', '" + _sAjaxUrl + "');\n";
            // The script is keyed by control type and container id, so each widget registers one
            // script, and a repeat registration with the same key is not added twice.
            tprbPage.ClientScript.RegisterStartupScript(GetType(), _sContainerId, sAjaxScript, true);
        }
    }
}
