/*
 * Makes a Dictionary that XmlSerializer can handle through IXmlSerializable. Each pair is written
 * as an item element holding a key element and a value element, and XmlSerializer instances for
 * TKey and TValue fill those elements. ReadXml and WriteXml must use the same element names and
 * the same order, or a written dictionary cannot be read back. ReadXml expects the reader to be
 * positioned on the dictionary's own element.
 */
namespace Callemex.Collections
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// A dictionary that XmlSerializer can write and read: one item element a pair, holding the
    /// key and the value as XmlSerializer writes them.
    /// </summary>
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));
            // The empty flag has to be read before Read moves past the start tag. A self-closing
            // element has no end tag, so the method returns without consuming one.
            var isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty)
            {
                return;
            }

            // Items are read as long as the next content is an element, and the loop stops at the
            // dictionary's end tag. A duplicate key makes Add throw.
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                var key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                var value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                Add(key, value);
            }

            // Consumes the dictionary's end tag, so the caller's reader goes on after this
            // element.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));
            // Writes items only, because the caller writes the enclosing element itself.
            foreach (var pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
