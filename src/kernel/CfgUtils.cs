/*
 * Provides two static configuration lookups: the language nodes read from an XML config file, and
 * the document storage path taken from a constant.
 */
using System;

namespace kernel
{
    [Serializable()]
    public class CfgUtils
    {
        public static System.Xml.XmlNodeList GetLanguages()
        {
            return galrovex.Utils.GetXmlNodes("/xml/config.xml", "config/languages/language");
        }

        public static string GetMainStorageLocation()
        {
            return CfgVar.DOC_STORAGE_PATH;
        }
    }
}
