using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FENVITEC.IP.Utils
{
    /// <summary>
    /// Writes plot settings as XML that fits on one line of a plot format file: no declaration,
    /// no indentation, line breaks in values as character references, and only ASCII (other
    /// characters as character references). DeEscapeValues makes such a line (or one written with
    /// a declaration) ready to be read back as ASCII bytes.
    /// </summary>
    public static class PlotFriendlyXmlSerialization
    {
        public static string SerializeAsXML(object settings)
        {
            var serializer = new XmlSerializer(settings.GetType());
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            using (var memory = new MemoryStream())
            {
                var writerSettings = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true,
                    Indent = false,
                    NewLineHandling = NewLineHandling.Entitize,
                    Encoding = new ASCIIEncoding()
                };
                using (var writer = XmlWriter.Create(memory, writerSettings))
                    serializer.Serialize(writer, settings, namespaces);
                return Encoding.ASCII.GetString(memory.ToArray());
            }
        }

        /// <summary>The XML without a leading byte-order mark or XML declaration.</summary>
        public static string DeEscapeValues(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return xml;
            xml = xml.TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
            if (xml.StartsWith("<?xml"))
            {
                int end = xml.IndexOf("?>");
                if (end >= 0)
                    xml = xml.Substring(end + 2).TrimStart();
            }
            return xml;
        }
    }
}
