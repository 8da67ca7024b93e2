/*
 * Converts objects to and from XML with DataContractSerializer. Serialize and Deserialize work on
 * in-memory XDocument and XNode trees, and Read and Write wrap them for files. Each call builds
 * its own serializer for typeof(T), so no state is shared between calls.
 */
namespace Callemex.Runtime.Serialization
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Linq;

    public static class ObjectSerializer
    {
        /// <summary>
        /// Serializes the object to an XDocument.
        /// </summary>
        public static XDocument Serialize<T>(T source)
        {
            var document = new XDocument();
            var serializer = new DataContractSerializer(typeof(T));

            // The writer is disposed before the document is returned, so everything written has
            // been flushed into it.
            using (var writer = document.CreateWriter())
            {
                serializer.WriteObject(writer, source);
            }

            return document;
        }

        /// <summary>
        /// Deserializes an XDocument into a class.
        /// </summary>
        public static T Deserialize<T>(XNode doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }

            var serializer = new DataContractSerializer(typeof(T));

            T value;
            using (var reader = doc.CreateReader())
            {
                // ReadObject expects the root element to match T's data contract and throws
                // otherwise.
                value = (T)serializer.ReadObject(reader);
            }

            return value;
        }

        public static T Read<T>(string filePath)
        {
            // Reverses Write: the file is parsed into an XDocument and then passed to Deserialize.
            return Deserialize<T>(XDocument.Load(filePath));
        }

        public static void Write<T>(string filePath, T source)
        {
            // XDocument.ToString produces indented text, and File.WriteAllText replaces any
            // existing file.
            System.IO.File.WriteAllText(filePath, Serialize(source).ToString());
        }
    }
}
