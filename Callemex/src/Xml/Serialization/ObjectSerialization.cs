/*
 * Converts objects to and from XML with XmlSerializer built for the type argument T, going through
 * an in-memory XDocument; Read and Write only add file loading and saving around the same
 * Deserialize and Serialize pair.
 */
namespace Callemex.Xml.Serialization
{
    using System;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer counterpart of ObjectSerializer: objects to and from XDocuments and files.
    /// </summary>
    public static class ObjectSerialization
    {
        public static XDocument Serialize<T>(T source)
        {
            var document = new XDocument();
            // The writer is disposed before the document is returned, which flushes the serialized
            // XML into it.
            using (var writer = document.CreateWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, source);
            }

            return document;
        }

        public static T Deserialize<T>(XNode doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }

            using (var reader = doc.CreateReader())
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Read is an extension method on string, so a path can be read with path.Read&lt;T&gt;().
        /// </summary>
        public static T Read<T>(this string filePath)
        {
            return Deserialize<T>(XDocument.Load(filePath));
        }

        public static void Write<T>(string filePath, T source)
        {
            Serialize(source).Save(filePath);
        }
    }
}
