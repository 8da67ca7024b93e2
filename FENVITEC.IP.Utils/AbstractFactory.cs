using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace FENVITEC.IP.Utils
{
    /// <summary>
    /// Loads objects from XML files of a schema: a concrete factory names the schema and root
    /// element and turns the document into its object.
    /// </summary>
    public abstract class AbstractFactory<T> where T : class
    {
        public abstract T Load(string filename, string schemaFolder);

        public abstract bool Validate(string filename, string schemaFolder);

        protected abstract T DeserialiseFromXml(XmlDocument xml);

        protected T Load(string filename, string schemaFolder, string schemaFilename, string targetNamespace, string rootElement)
        {
            return Load(filename, schemaFolder, schemaFilename, targetNamespace, rootElement, true);
        }

        /// <summary>
        /// The object of the file. With validate, a file that fails the schema is refused; a
        /// file whose root element is not rootElement is refused always.
        /// </summary>
        protected T Load(string filename, string schemaFolder, string schemaFilename, string targetNamespace, string rootElement, bool validate)
        {
            if (validate && !Validate(filename, schemaFolder, schemaFilename, targetNamespace, rootElement))
                throw new XmlSchemaValidationException("The file " + filename + " does not match the schema " + schemaFilename + ".");
            var xml = new XmlDocument { XmlResolver = null };
            xml.Load(filename);
            if (xml.DocumentElement == null || xml.DocumentElement.LocalName != rootElement)
                throw new XmlException("The file " + filename + " holds no " + rootElement + " element.");
            return DeserialiseFromXml(xml);
        }

        protected bool Validate(string filename, string schemaFolder, string schemaFilename, string targetNamespace, string rootElement)
        {
            using (var stream = File.OpenRead(filename))
                return Validate(stream, schemaFolder, schemaFilename, targetNamespace, filename, rootElement);
        }

        /// <summary>
        /// True when the stream's XML has rootElement as its root and matches the schema, found in
        /// schemaFolder; false also when the schema file is not there.
        /// </summary>
        protected bool Validate(Stream stream, string schemaFolder, string schemaFilename, string targetNamespace, string filename, string rootElement)
        {
            string schemaPath = Path.Combine(schemaFolder ?? "", schemaFilename);
            if (!File.Exists(schemaPath))
                return false;
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema, XmlResolver = null };
            settings.Schemas.Add(targetNamespace, schemaPath);
            bool valid = true;
            settings.ValidationEventHandler += (sender, e) => valid &= e.Severity != XmlSeverityType.Error;
            using (var reader = XmlReader.Create(stream, settings))
            {
                if (reader.MoveToContent() != XmlNodeType.Element || reader.LocalName != rootElement)
                    return false;
                while (reader.Read())
                {
                }
            }
            return valid;
        }

        /// <summary>
        /// The XML of the node (of a document, its root element) with the elements and attributes
        /// of targetNamespace taken out of it, so one set of types reads every version's files.
        /// </summary>
        /// <summary>As Load with the target namespace that the schema itself declares.</summary>
        protected T Load(string filename, string schemaFolder, string schemaFilename, string rootElement)
        {
            return Load(filename, schemaFolder, schemaFilename, null, rootElement);
        }

        /// <summary>As Validate with the target namespace that the schema itself declares.</summary>
        protected bool Validate(string filename, string schemaFolder, string schemaFilename, string rootElement)
        {
            return Validate(filename, schemaFolder, schemaFilename, null, rootElement);
        }

        /// <summary>Reader settings that validate against the schema file (of that target namespace) and stop at its first error.</summary>
        protected XmlReaderSettings InitialiseXmlReaderSettings(string schemaPath, string targetNamespace)
        {
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema, XmlResolver = null };
            settings.Schemas.Add(targetNamespace, schemaPath);
            settings.ValidationEventHandler += (sender, e) =>
            {
                if (e.Severity == XmlSeverityType.Error)
                    throw e.Exception;
            };
            return settings;
        }

        /// <summary>The node's XML with its own namespace taken off its elements and attributes.</summary>
        protected string GetXmlFragmentWithoutNamespace(XmlNode node)
        {
            return GetXmlFragmentWithoutNamespace(node, node.NamespaceURI);
        }

        protected string GetXmlFragmentWithoutNamespace(XmlNode node, string targetNamespace)
        {
            var document = node as XmlDocument;
            XElement element = XElement.Parse((document != null ? document.DocumentElement : node).OuterXml);
            XNamespace ns = targetNamespace;
            foreach (XElement e in element.DescendantsAndSelf())
            {
                if (e.Name.Namespace == ns)
                    e.Name = e.Name.LocalName;
                foreach (XAttribute attribute in e.Attributes().ToList())
                {
                    if (attribute.IsNamespaceDeclaration && attribute.Value == targetNamespace)
                        attribute.Remove();
                    else if (attribute.Name.Namespace == ns)
                    {
                        attribute.Remove();
                        e.SetAttributeValue(attribute.Name.LocalName, attribute.Value);
                    }
                }
            }
            return element.ToString(SaveOptions.DisableFormatting);
        }
    }
}
