/*
 * Gives a dictionary an XML form: WriteXml writes each pair as an item element holding a key
 * element then a value element, and ReadXml reads that shape back. The caller's serializer writes
 * and reads the enclosing element in both directions. The two static serializers are shared by
 * every dictionary of the same key and value types.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace FENVITEC.IP.Utils
{
    /// <summary>
    /// A dictionary that the XML serializer can write and read: one item element a pair, holding
    /// a key and a value element.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        private static readonly XmlSerializer keySerializer = new XmlSerializer(typeof(TKey), new XmlRootAttribute("key"));
        private static readonly XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue), new XmlRootAttribute("value"));

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // An empty element such as <dict/> has no end tag to read, so the method returns after
            // its start tag and leaves any existing entries in place.
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (empty)
                return;
            reader.MoveToContent();
            while (reader.NodeType == XmlNodeType.Element)
            {
                reader.ReadStartElement("item");
                reader.MoveToContent();
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.MoveToContent();
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.MoveToContent();
                reader.ReadEndElement();
                reader.MoveToContent();
                // Assigning through the indexer rather than Add makes a repeated key keep its last
                // value instead of throwing.
                this[key] = value;
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var noNamespaces = new XmlSerializerNamespaces();
            noNamespaces.Add("", "");
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                writer.WriteStartElement("item");
                keySerializer.Serialize(writer, pair.Key, noNamespaces);
                valueSerializer.Serialize(writer, pair.Value, noNamespaces);
                writer.WriteEndElement();
            }
        }
    }
}
