/*
 * Writes a page into the current ASP.NET response that submits a hidden form of the added
 * name/value pairs to Url on load. It can also send the form to a new window while the current
 * page moves to RedirectUrl. Callers set the properties, call Add for each field, then call Post,
 * which clears the response first and by default ends it.
 */
using System;
using System.Web;
using System.Collections;

namespace galrovex
{
    [Serializable]
    public class RemotePost
    {
        /// <summary>
        /// Field name to value; Hashtable.Add throws on a duplicate or null name, and its
        /// enumeration order does not follow the order of the Add calls.
        /// </summary>
        private readonly Hashtable oInputs = new Hashtable();
        private string _sUrl = "";
        private string _sRedirectUrl = "";
        private string _sMethod = "post";
        private string _sFormName = "form1";
        private bool _bNewWindow = false;
        /// <summary>
        /// While true, Post ends the response after writing the page.
        /// </summary>
        private bool _bResponseEnd = true;

        public string Url
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        public string Method
        {
            get { return _sMethod; }
            set { _sMethod = value; }
        }

        public string FormName
        {
            get { return _sFormName; }
            set { _sFormName = value; }
        }

        public bool NewWindow
        {
            get { return _bNewWindow; }
            set { _bNewWindow = value; }
        }

        public bool ResponseEnd
        {
            get { return _bResponseEnd; }
            set { _bResponseEnd = value; }
        }

        public string RedirectUrl
        {
            get { return _sRedirectUrl; }
            set { _sRedirectUrl = value; }
        }

        /// <summary>
        /// Adding the same name twice throws instead of overwriting the earlier value.
        /// </summary>
        public void Add(string pName, string pValue)
        {
            oInputs.Add(pName, pValue);
        }

        /// <summary>
        /// Clearing first discards anything already buffered, so the response holds only this page.
        /// </summary>
        public void Post()
        {
            HttpContext.Current.Response.Clear();

            //
            // if the user has decided to redirect as well, put it in a new window
            //
            HttpContext.Current.Response.Write("<html><body onload=\"");

            // The redirect is written only when RedirectUrl is non-empty and NewWindow is true.
            // The zero timeout runs it after the submit call in the same handler, so the form
            // opens in a new window and the current page navigates away.
            if (_sRedirectUrl != "" && _bNewWindow)
            {
                HttpContext.Current.Response.Write(" setTimeout( function() { document.location='" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(_sRedirectUrl)) + "'; }, 0);");
            }

            //
            // submit the form
            //
            HttpContext.Current.Response.Write("document.forms['" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(_sFormName)) + "'].submit();");
            HttpContext.Current.Response.Write("\">");
            HttpContext.Current.Response.Write("");

            //
            // form
            //
            HttpContext.Current.Response.Write(string.Format("<form name=\"{0}\" method=\"{1}\" action=\"{2}\" " + ((_bNewWindow) ? "target=_blank " : "") + ">", HttpUtility.HtmlAttributeEncode(_sFormName), HttpUtility.HtmlAttributeEncode(_sMethod), HttpUtility.HtmlAttributeEncode(_sUrl)));

            //
            // hidden inputs
            //
            IDictionaryEnumerator en = oInputs.GetEnumerator();
            // Keys and values are HTML-attribute-encoded; a null value throws on ToString.
            while (en.MoveNext())
            {
                HttpContext.Current.Response.Write(string.Format("<input type=\"hidden\" id=\"{0}\" name=\"{0}\" value=\"{1}\"/>", HttpUtility.HtmlAttributeEncode(en.Key.ToString()), HttpUtility.HtmlAttributeEncode(en.Value.ToString())));
            }

            HttpContext.Current.Response.Write("</form>");

            //
            // close page
            //
            HttpContext.Current.Response.Write("</body></html>");

            HttpContext.Current.Response.Write("");

            //
            // end response
            //
            if (_bResponseEnd)
            {
                // In classic ASP.NET, Response.End stops the request by throwing, so code after
                // Post does not run.
                HttpContext.Current.Response.End();
            }
        }
    }
}
