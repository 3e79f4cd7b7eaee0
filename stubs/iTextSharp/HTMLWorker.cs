/*
 * Stand-in for iTextSharp 5's HTMLWorker.ParseToList, which the served iTextSharp.LGPLv2.Core
 * lacks in that form. HtmlAgilityPack parses the HTML; the package's own StyleSheet,
 * ChainedProperties and FactoryProperties build the elements, so a tag style (size, bold,
 * colour, list indent) shows in the PDF.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.util;
using HtmlAgilityPack;
using iTextSharp.text;

namespace iTextSharp.text.html.simpleparser
{
    public class HTMLWorker
    {
        private readonly StyleSheet _oStyles;
        private readonly ChainedProperties _oChain = new ChainedProperties();
        private readonly List<IElement> _oElements = new List<IElement>();
        private readonly Stack<List> _oLists = new Stack<List>();
        private Paragraph _oCurrent;

        private HTMLWorker(StyleSheet pStyles)
        {
            _oStyles = pStyles ?? new StyleSheet();
        }

        /// <summary>
        /// The HTML as a list of paragraphs and lists: p, div and h1-h6 make paragraphs, ul and ol
        /// lists of their li items, br a new line; b/strong, i/em and u style their text.
        /// </summary>
        public static List<IElement> ParseToList(TextReader reader, StyleSheet style)
        {
            HtmlDocument oDocument = new HtmlDocument();
            oDocument.LoadHtml(reader.ReadToEnd());

            HTMLWorker oWorker = new HTMLWorker(style);
            oWorker.Open("body", new NullValueDictionary<string, string>());
            oWorker.WalkChildren(oDocument.DocumentNode);
            oWorker.EndParagraph();
            return oWorker._oElements;
        }

        /// <summary>
        /// Puts a tag's attributes, with its tag style and its inline style, on the property chain.
        /// </summary>
        private void Open(string pTag, NullValueDictionary<string, string> pAttributes)
        {
            _oStyles.ApplyStyle(pTag, pAttributes);
            FactoryProperties.InsertStyle(pAttributes);
            string sWeight = pAttributes["font-weight"];
            if (pTag == "b" || pTag == "strong" || sWeight == "bold" || sWeight == "bolder" || sWeight == "700" || sWeight == "800" || sWeight == "900")
                pAttributes["b"] = "b";
            if (pTag == "i" || pTag == "em" || pAttributes["font-style"] == "italic")
                pAttributes["i"] = "i";
            if (pTag == "u")
                pAttributes["u"] = "u";
            _oChain.AddToChain(pTag, pAttributes);
        }

        private void WalkChildren(HtmlNode pNode)
        {
            foreach (HtmlNode oChild in pNode.ChildNodes)
            {
                if (oChild.NodeType == HtmlNodeType.Text)
                    AddText(HtmlEntity.DeEntitize(oChild.InnerText));
                else if (oChild.NodeType == HtmlNodeType.Element)
                    WalkElement(oChild);
            }
        }

        private void WalkElement(HtmlNode pNode)
        {
            string sTag = pNode.Name.ToLowerInvariant();
            NullValueDictionary<string, string> oAttributes = new NullValueDictionary<string, string>();
            foreach (HtmlAttribute oAttribute in pNode.Attributes)
                oAttributes[oAttribute.Name.ToLowerInvariant()] = HtmlEntity.DeEntitize(oAttribute.Value);
            Open(sTag, oAttributes);

            switch (sTag)
            {
                case "br":
                    if (_oCurrent == null) _oCurrent = FactoryProperties.CreateParagraph(_oChain);
                    _oCurrent.Add(Chunk.Newline);
                    break;
                case "p":
                case "div":
                case "h1":
                case "h2":
                case "h3":
                case "h4":
                case "h5":
                case "h6":
                case "li":
                    EndParagraph();
                    _oCurrent = sTag == "li" ? FactoryProperties.CreateListItem(_oChain) : FactoryProperties.CreateParagraph(_oChain);
                    WalkChildren(pNode);
                    EndParagraph();
                    break;
                case "ul":
                case "ol":
                    EndParagraph();
                    // The bullet, or the number of an ol, takes the font of the list's text.
                    List oList = new List(sTag == "ol", 15);
                    oList.ListSymbol = new Chunk("\u2022", FactoryProperties.GetFont(_oChain));
                    float indent;
                    if (float.TryParse(oAttributes["indent"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out indent))
                        oList.IndentationLeft = indent;
                    _oLists.Push(oList);
                    WalkChildren(pNode);
                    EndParagraph();
                    _oLists.Pop();
                    Emit(oList);
                    break;
                default:
                    WalkChildren(pNode);
                    break;
            }

            _oChain.RemoveChain(sTag);
        }

        /// <summary>
        /// Adds text with the font of the current chain; runs of white space count as one space.
        /// </summary>
        private void AddText(string pText)
        {
            string sText = Regex.Replace(pText, @"\s+", " ");
            if (_oCurrent == null || _oCurrent.Count == 0)
            {
                sText = sText.TrimStart();
                if (sText.Length == 0) return;
            }
            if (_oCurrent == null) _oCurrent = FactoryProperties.CreateParagraph(_oChain);
            _oCurrent.Add(FactoryProperties.CreateChunk(sText, _oChain));
        }

        private void EndParagraph()
        {
            if (_oCurrent != null && _oCurrent.Count > 0) Emit(_oCurrent);
            _oCurrent = null;
        }

        /// <summary>
        /// Inside a list, an element becomes one of its items; elsewhere it joins the result.
        /// </summary>
        private void Emit(IElement pElement)
        {
            if (_oLists.Count == 0)
                _oElements.Add(pElement);
            else if (pElement is ListItem || pElement is List)
                _oLists.Peek().Add(pElement);
            else
                _oLists.Peek().Add(new ListItem((Phrase)pElement));
        }
    }
}
