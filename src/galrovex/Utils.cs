using System;
using System.IO;
using System.Web;
using System.Xml;

namespace galrovex
{
    /// <summary>
    /// Small helpers shared by the kernel settings and the PDF tools.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Returns pValue, or pDefault when pValue is null.
        /// </summary>
        public static string Nvl(string pValue, string pDefault)
        {
            return pValue ?? pDefault;
        }

        /// <summary>
        /// Loads the XML file at a site path, such as "/xml/config.xml", and returns the nodes that
        /// the XPath selects. The path is mapped through the current request, or under the
        /// application's base folder when there is no request.
        /// </summary>
        public static XmlNodeList GetXmlNodes(string pPath, string pXPath)
        {
            string sFile;
            if (HttpContext.Current != null)
            {
                sFile = HttpContext.Current.Server.MapPath(pPath);
            }
            else
            {
                sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pPath.TrimStart('/', '\\'));
            }

            XmlDocument oXmlDoc = new XmlDocument();
            oXmlDoc.XmlResolver = null;
            oXmlDoc.Load(sFile);
            return oXmlDoc.SelectNodes(pXPath);
        }

        /// <summary>
        /// A timestamp of digits, such as 20261218132254123, for temporary file names.
        /// </summary>
        public static string GenerateTimeStamp()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
    }
}
