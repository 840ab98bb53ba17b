// Stand-in for AMS.Profile.Xml: a settings profile kept in an XML file of the form
// <profile><section name="..."><entry name="...">value</entry></section></profile>.
// Every SetValue writes the file at once, creating it when missing.
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace AMS.Profile
{
    public class Xml
    {
        public string Name { get; set; }

        public string GetValue(string section, string entry, string defaultValue)
        {
            XmlNode node = Load().SelectSingleNode(Path(section, entry));
            return node == null ? defaultValue : node.InnerText;
        }

        public int GetValue(string section, string entry, int defaultValue)
        {
            int value;
            string text = GetValue(section, entry, (string)null);
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public void SetValue(string section, string entry, object value)
        {
            XmlDocument doc = Load();
            XmlElement root = doc.DocumentElement;
            if (root == null)
                root = (XmlElement)doc.AppendChild(doc.CreateElement("profile"));
            XmlElement sectionNode = (XmlElement)root.SelectSingleNode("section[@name='" + section + "']");
            if (sectionNode == null)
            {
                sectionNode = (XmlElement)root.AppendChild(doc.CreateElement("section"));
                sectionNode.SetAttribute("name", section);
            }
            XmlElement entryNode = (XmlElement)sectionNode.SelectSingleNode("entry[@name='" + entry + "']");
            if (entryNode == null)
            {
                entryNode = (XmlElement)sectionNode.AppendChild(doc.CreateElement("entry"));
                entryNode.SetAttribute("name", entry);
            }
            entryNode.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            using (FileStream stream = new FileStream(Name, FileMode.Create, FileAccess.Write))
                doc.Save(stream);
        }

        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(Name))
                using (FileStream stream = new FileStream(Name, FileMode.Open, FileAccess.Read))
                    doc.Load(stream);
            return doc;
        }

        private static string Path(string section, string entry)
        {
            return "/profile/section[@name='" + section + "']/entry[@name='" + entry + "']";
        }
    }
}
