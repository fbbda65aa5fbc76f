/*
 * Turns the raw bytes of an XML update description into an UpdateInfo. CreateInfo returns null for
 * null or empty input. Otherwise it loads the bytes as XML with no resolver and passes the root
 * element to fillInfo, which copies known child elements into matching properties. Malformed XML
 * throws from Load.
 */
using System.IO;
using System.Xml;

namespace Polenter.AutoUpdate
{
    internal class UpdateInfoFactory
    {
        public UpdateInfo CreateInfo(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }

            using (MemoryStream stream = new MemoryStream(data))
            {
                UpdateInfo info = new UpdateInfo();
                XmlDocument doc = new XmlDocument();
                // With a null resolver the document does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(stream);
                XmlNode root = doc.DocumentElement;

                fillInfo(info, root);

                return info;
            }
        }

        private static void fillInfo(UpdateInfo info, XmlNode root)
        {
            // Only direct children of the root are read, names match case-sensitively and unknown
            // elements are ignored. A repeated element overwrites the earlier one, so two Version
            // children "1.2" then "1.3" give "1.3". Absent elements leave the property as
            // UpdateInfo left it.
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name == "Title")
                {
                    // InnerText joins all nested text, so child markup inside Title is flattened
                    // into one string.
                    info.Title = node.InnerText;
                }
                else if (node.Name == "Version")
                {
                    info.Version = node.InnerText;
                }
                else if (node.Name == "Description")
                {
                    info.Description = node.InnerText;
                }
                else if (node.Name == "DownloadUrl")
                {
                    info.DownloadUrl = node.InnerText;
                }
                else if (node.Name == "Filename")
                {
                    info.Filename = node.InnerText;
                }
                else if (node.Name == "Arguments")
                {
                    info.Arguments = node.InnerText;
                }
            }
        }
    }
}
