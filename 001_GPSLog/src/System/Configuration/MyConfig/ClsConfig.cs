/*
 * Keeps settings in an XmlDocument under one root element, loaded either from a file path or from
 * an XML string. The path constructor creates a file holding an empty root element when none
 * exists. If loading fails, it falls back to the same empty document in memory and leaves
 * FileLoaded false. Read and Write overloads treat keys as XPath relative to the root element.
 * Writes change only the in-memory document until Save writes it back to the path given at
 * construction.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

namespace System.Configuration.MyConfig
{
    public class ClsConfig
    {
        private XmlDocument doc;
        private string xmlFileName;
        /// <summary>
        /// Set to true only when the file at the given path was found or created and then parsed.
        /// The in-memory fallback leaves it false.
        /// </summary>
        public bool FileLoaded = false;

        public ClsConfig()
        {
        }

        public ClsConfig(string filename)
        {
            xmlFileName = filename;
            doc = new XmlDocument();
            // With a null resolver, loading does not fetch external DTDs or entities referenced by
            // the XML.
            doc.XmlResolver = null;
            try
            {
                if (!File.Exists(filename))
                {
                    FileStream stream = File.Create(filename);
                    // The seed text is pure ASCII, so writing ASCII bytes agrees with the encoding
                    // its declaration names.
                    byte[] content = Encoding.ASCII.GetBytes("<?xml version=\"1.0\" encoding=\"gb2312\"?><Settings></Settings>");
                    stream.Write(content, 0, content.Length);
                    stream.Close();
                }
                doc.Load(xmlFileName);
                FileLoaded = true;
            }
            catch
            {
                // The fallback gives doc a root element, so later Read and Write calls that go
                // through DocumentElement still have a node to work on.
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"gb2312\"?><Settings></Settings>");
                FileLoaded = false;
            }
        }

        /// <summary>
        /// The bool is never read; it only tells this overload apart from the path constructor.
        /// </summary>
        public ClsConfig(string xml, bool isXml)
        {
            doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"gb2312\"?><Settings></Settings>");
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so a failed write gives the caller no signal.
        /// </summary>
        public void Save()
        {
            try
            {
                doc.Save(xmlFileName);
            }
            catch
            {
            }
        }

        public string Read(string key, string defaultvalue)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            if (node != null)
                return node.InnerText;
            else
                return defaultvalue;
        }

        /// <summary>
        /// When the parent is missing, key becomes an element name as written, so it must be a
        /// single name rather than a path. For example, Write("Port","Tcp","5000") on an empty root
        /// yields &lt;Port&gt;&lt;Tcp&gt;5000&lt;/Tcp&gt;&lt;/Port&gt;.
        /// </summary>
        public void Write(string key, string childkey, string value)
        {
            XmlNode parent = doc.DocumentElement.SelectSingleNode(key);
            XmlNode child, created;
            if (parent != null)
            {
                child = parent.SelectSingleNode(childkey);
                if (child != null)
                {
                    child.InnerText = value;
                }
                else
                {
                    created = doc.CreateNode(XmlNodeType.Element, childkey, "");
                    created.InnerText = value;
                    parent.AppendChild(created);
                }
            }
            else
            {
                XmlNode newParent = doc.CreateNode(XmlNodeType.Element, key, "");
                doc.DocumentElement.AppendChild(newParent);
                created = doc.CreateNode(XmlNodeType.Element, childkey, "");
                created.InnerText = value;
                newParent.AppendChild(created);
            }
        }

        /// <summary>
        /// Splits key on '/' and walks down from the root, reusing each existing level and
        /// appending any missing one. For example, "Net/Server/Name" on an empty root creates Net,
        /// then Server, then Name, and sets Name's text.
        /// </summary>
        public void Write(string key, string value)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            if (node != null)
            {
                node.InnerText = value;
            }
            else
            {
                node = doc.DocumentElement;
                string[] parts = key.Split(new char[] { '/' });
                for (int i = 0; i < parts.Length; i++)
                {
                    XmlNode next;
                    if ((next = node.SelectSingleNode(parts[i])) == null)
                    {
                        next = doc.CreateElement(parts[i]);
                        node.AppendChild(next);
                    }
                    node = next;
                }
                node.InnerText = value;
            }
        }

        /// <summary>
        /// Runs the same path walk but never touches text, so it only ensures the elements exist.
        /// </summary>
        public void Write(string key)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            if (node == null)
            {
                node = doc.DocumentElement;
                string[] parts = key.Split(new char[] { '/' });
                for (int i = 0; i < parts.Length; i++)
                {
                    XmlNode next;
                    if ((next = node.SelectSingleNode(parts[i])) == null)
                    {
                        next = doc.CreateElement(parts[i]);
                        node.AppendChild(next);
                    }
                    node = next;
                }
            }
        }

        /// <summary>
        /// The parent must already exist, because a missing one leaves parent null and the next
        /// call throws. A new child is prepended ahead of existing siblings, whereas the other
        /// writers append.
        /// </summary>
        public void ChildWrite(string key, string Childkey, string value)
        {
            XmlNode parent = doc.DocumentElement.SelectSingleNode(key);
            XmlNode child = parent.SelectSingleNode(Childkey);
            if (child != null)
            {
                child.InnerText = value;
            }
            else
            {
                XmlNode created = doc.CreateElement(Childkey);
                parent.PrependChild(created);
                created.InnerText = value;
            }
        }

        public string Read(string key, string Childkey, string defaultvalue)
        {
            XmlNode parent = doc.DocumentElement.SelectSingleNode(key);
            if (parent != null)
            {
                XmlNode child = parent.SelectSingleNode(Childkey);
                if (child != null)
                {
                    return child.InnerText;
                }
                else
                    return defaultvalue;
            }
            else
                return defaultvalue;
        }

        /// <summary>
        /// Returns an empty array when the parent is missing. Otherwise it returns the text of
        /// every matching child in document order.
        /// </summary>
        public string[] ReadNodes(string key, string childkey)
        {
            string[] values = new string[0];
            XmlNode parent = doc.DocumentElement.SelectSingleNode(key);
            if (parent != null)
            {
                XmlNodeList children = parent.SelectNodes(childkey);
                values = new string[children.Count];
                for (int i = 0; i < children.Count; i++)
                    values[i] = children[i].InnerText;
            }
            return values;
        }

        public void WriteNodes(string key, string childkey, string[] values)
        {
            XmlNode parent = doc.DocumentElement.SelectSingleNode(key);
            XmlNode node;
            if (parent == null)
            {
                node = doc.CreateNode(XmlNodeType.Element, key, "");
                doc.DocumentElement.AppendChild(node);
                parent = node;
            }
            // RemoveAll clears both children and attributes, so the list replaces the old contents
            // instead of merging with them. An empty values array leaves the parent empty.
            parent.RemoveAll();
            for (int i = 0; i < values.Length; i++)
            {
                node = doc.CreateNode(XmlNodeType.Element, childkey, "");
                node.InnerText = values[i];
                parent.AppendChild(node);
            }
        }

        public XmlNodeList NodeRead()
        {
            return doc.DocumentElement.ChildNodes;
        }
    }
}
