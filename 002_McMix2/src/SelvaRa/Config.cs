/*
 * Keeps key/value settings as add elements under the root of an XML file next to the executable.
 * Every call loads the file again and WriteSetting saves it at once, so nothing is cached between
 * calls. A missing key reads as "", and writing a new key appends an element.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SelvaRa
{
    /// <summary>Đọc/ghi thông số trong file &lt;exe&gt;.xml: &lt;add key="..." value="..."/&gt;</summary>
    public static class Config
    {
        public static string FileName = Application.ExecutablePath.Trim() + ".xml";

        static XElement Find(XDocument doc, string key)
        {
            // With duplicate keys, the first element wins for both reading and writing.
            return doc.Root.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == key);
        }

        public static string ReadStrSetting(string key)
        {
            XElement e = Find(XDocument.Load(FileName), key);
            return e == null ? "" : (string)e.Attribute("value");
        }

        public static string ReadSetting(string key)
        {
            return ReadStrSetting(key);
        }

        public static void WriteSetting(string key, string value)
        {
            XDocument doc = XDocument.Load(FileName);
            XElement e = Find(doc, key);
            if (e == null) doc.Root.Add(e = new XElement("add", new XAttribute("key", key)));
            e.SetAttributeValue("value", value);
            doc.Save(FileName);
        }

        public static string RandString()
        {
            // The first 8 hex digits of a new GUID.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
