/*
 * Stand-in for iTextSharp 5's XML worker helper (itextsharp.xmlworker), which the served
 * iTextSharp.LGPLv2.Core lacks. It turns the css text into tag styles and hands the HTML on to
 * HTMLWorker.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;

namespace iTextSharp.tool.xml
{
    public static class XMLWorkerHelper
    {
        /// <summary>
        /// The HTML as iText elements. The css holds tag rules such as "ol, ul {indent : 15;}":
        /// each property of a rule is loaded as a tag style for every selector of the rule.
        /// </summary>
        public static List<IElement> ParseToElementList(string html, string css)
        {
            StyleSheet oStyles = new StyleSheet();
            foreach (Match oRule in Regex.Matches(css, @"([^{}]+)\{([^{}]*)\}"))
            {
                foreach (string sSelector in oRule.Groups[1].Value.Split(','))
                {
                    foreach (string sDeclaration in oRule.Groups[2].Value.Split(';'))
                    {
                        int nColon = sDeclaration.IndexOf(':');
                        if (nColon > 0)
                        {
                            oStyles.LoadTagStyle(sSelector.Trim().ToLowerInvariant(), sDeclaration.Substring(0, nColon).Trim(), sDeclaration.Substring(nColon + 1).Trim());
                        }
                    }
                }
            }
            return HTMLWorker.ParseToList(new StringReader(html), oStyles);
        }
    }
}
