/*
 * Stand-in for iTextSharp 5's HTMLWorker, the form that Export_pdf and XMLWorkerHelper call.
 * The served iTextSharp.LGPLv2.Core's HtmlWorker does the parsing; this adds only what it lacks:
 * a "font-weight: bold" tag style makes the text bold.
 */
using System.Collections.Generic;
using System.IO;
using System.util;

namespace iTextSharp.text.html.simpleparser
{
    public class HTMLWorker : HtmlWorker
    {
        private HTMLWorker() : base(null)
        {
            Document = this;
            ObjectList = new List<IElement>();
        }

        /// <summary>
        /// The HTML as iText elements (paragraphs, lists, tables), each tag styled by the sheet.
        /// </summary>
        public static new List<IElement> ParseToList(TextReader reader, StyleSheet style)
        {
            HTMLWorker oWorker = new HTMLWorker();
            if (style != null) oWorker.Style = style;
            oWorker.Parse(reader);
            return oWorker.ObjectList;
        }

        public override void StartElement(string tag, INullValueDictionary<string, string> h)
        {
            // The package reads a tag style's font-weight nowhere, so a bold one becomes the "b"
            // property that its fonts read. Applying the tag style twice changes nothing.
            Style.ApplyStyle(tag, h);
            if (h["font-weight"] == "bold") h["b"] = null;
            base.StartElement(tag, h);
        }
    }
}
