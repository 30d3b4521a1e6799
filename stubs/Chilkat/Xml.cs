// Replacement for the Chilkat .NET library's Xml and FileAccess classes, which no package
// registry here serves. It is not the vendor's library: only the members SCM854 calls, built on
// System.Xml.Linq.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Chilkat
{
    /// <summary>
    /// A cursor on one element of an XML tree; FirstChild2 and NextSibling2 move it.
    /// </summary>
    public class Xml
    {
        private XElement node = new XElement("root");

        public string LastErrorText { get; private set; } = "";

        public string Tag
        {
            get { return node.Name.LocalName; }
            set { node.Name = value; }
        }

        public string Content
        {
            get { return node.Value; }
        }

        public bool LoadXml(string xmlText)
        {
            try
            {
                node = XDocument.Parse(xmlText).Root;
                return true;
            }
            catch (Exception e) when (e is XmlException || e is ArgumentNullException)
            {
                LastErrorText = e.Message;
                return false;
            }
        }

        public string GetXml()
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine + node;
        }

        public bool FirstChild2()
        {
            return MoveTo(node.Elements().FirstOrDefault());
        }

        public bool NextSibling2()
        {
            return MoveTo(node.ElementsAfterSelf().FirstOrDefault());
        }

        public Xml FindChild(string tag)
        {
            XElement child = node.Element(tag);
            return child == null ? null : new Xml { node = child };
        }

        /// <summary>
        /// Path steps are separated by '|'; "tag[i]" is the i-th child with that tag, "tag" the
        /// first. Missing children are created, then the last one's content is set.
        /// </summary>
        public void UpdateChildContent(string tagPath, string value)
        {
            XElement current = node;
            foreach (string step in tagPath.Split('|'))
            {
                int bracket = step.IndexOf('[');
                string tag = bracket < 0 ? step : step.Substring(0, bracket);
                int index = bracket < 0 ? 0 : int.Parse(step.Substring(bracket + 1, step.Length - bracket - 2));
                while (current.Elements(tag).Count() <= index)
                    current.Add(new XElement(tag));
                current = current.Elements(tag).ElementAt(index);
            }
            current.Value = value;
        }

        private bool MoveTo(XElement element)
        {
            if (element == null)
                return false;
            node = element;
            return true;
        }
    }

    public class FileAccess
    {
        public string LastErrorText { get; private set; } = "";

        /// <summary>
        /// Returns the file's text in the named charset, or null with LastErrorText set.
        /// </summary>
        public string ReadEntireTextFile(string path, string charset)
        {
            try
            {
                return File.ReadAllText(path, Encoding.GetEncoding(charset));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                LastErrorText = e.Message;
                return null;
            }
        }
    }
}
