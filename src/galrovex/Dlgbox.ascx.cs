/*
 * Renders a dialog user control whose caption, HTML body, width and height are set through the
 * constructors or properties before the page lifecycle runs. Page_Init replaces non-positive sizes
 * with defaults. Page_Load then writes CSS classes, an inline size and offset style, the caption
 * and body HTML, and a client-side close handler onto the markup controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace galrovex
{
    public partial class Dlgbox : System.Web.UI.UserControl
    {
        private string  _sCaption;
        public  string  Caption         /** Setter für den Inhalt des Captions als HTML-String */
        {
            get { return _sCaption; }
            set { _sCaption = value; }
        }      

        private string  _sHtmlContent;
        public  string  HtmlContent     /** Setter für den Inhalt des Dialogs als HTML-String */
        {
            get { return _sHtmlContent; }
            set { _sHtmlContent = value; }
        }

        private int     _nWidth;
        public  int     Width           /** Setter für die Breite des Dialogfensters */
        {
            get { return _nWidth; }
            set { _nWidth = value; }
        }    
       
        private int     _nHeight;
        public  int     Height          /** Setter für die Höhe des Dialogfensters */
        {
            get { return _nHeight; }
            set { _nHeight = value; }
        }    

        /** Konstruktor des Controls */
        public Dlgbox(string pCaption, string pContent, int pWidth, int pHeight)
        {
            _sCaption     = pCaption;
            _sHtmlContent = pContent;
            _nHeight      = pHeight;
            _nWidth       = pWidth;
        }

        /// <summary>
        /// Width and height stay at 0 here, so Page_Init later replaces them with the defaults.
        /// </summary>
        public Dlgbox(string pCaption, string pContent)
        {
            _sCaption     = pCaption;
            _sHtmlContent = pContent;
        }

        public Dlgbox()
        {
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Page_Init runs before Page_Load, so the style built there always sees defaulted
            // sizes; for example, a height of 0 or -5 becomes 200, and the same rule sets a width
            // of 400.
            if (_nHeight<=0)
            {
                _nHeight = 200;
            }

            if (_nWidth<=0)
            {
                _nWidth = 400;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            dlgOverlay.Attributes.Add("class", "dlgOverlay");

            dlgBoxMarker.Attributes.Add("class", "dlgBoxMarker");

            dlgBox.Attributes.Add("class", "dlgBox");

            // Offsets are half the size with integer division: 400x200 gives margin-left:-200px
            // and top:-100px, while a width of 301 gives margin-left:-150px.
            string style  = "width:"  + _nWidth.ToString()  + "px; height:" +
                            _nHeight.ToString() + "px; margin-left:-" + 
                            (_nWidth/2).ToString()  + "px; top:-" + 
                            (_nHeight/2).ToString() + "px;";     

            dlgBox.Attributes.Add("style", style);

            dlgBoxCaption.Attributes.Add("class", "dlgCaption");
            dlgBoxContent.Attributes.Add("class", "dlgContent");
            dlgClose.Attributes.Add("class", "dlgClose");

            // InnerHtml renders the caption and content strings as markup without encoding them.
            dlgBoxCaption.InnerHtml = _sCaption;
            dlgBoxContent.InnerHtml = _sHtmlContent;

            // ClientID makes the selectors match the rendered element ids, and return false stops
            // the Button from posting the form, so closing only hides the overlay and marker in
            // the browser.
            string overlayHide = "$('#" + dlgOverlay.ClientID   + "').hide(); $('#" + 
                                          dlgBoxMarker.ClientID + "').hide(); return false;";

            dlgCloseBtn.Attributes.Add("onclick", overlayHide);
            dlgCloseBtn.Text = "Close";
        }
    }
}
