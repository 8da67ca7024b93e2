/*
 * Converts T to and from XML strings and files, building a new
 * System.Xml.Serialization.XmlSerializer for typeof(T) on every call with no caching; the file
 * methods delegate to the string ones.
 */
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace GARRALIN.Kingdom.WellQuery.Serialization
{
    public class XmlSerializer<T> : IXmlSerializer<T>
    {
        public string Serialize(T obj)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                xmlSerializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public void SerializeToFile(string filePath, T obj)
        {
            var serializedObj = Serialize(obj);
            File.WriteAllText(filePath, serializedObj);
        }

        public T Deserialize(string serializedObj)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(serializedObj))
            {
                // Malformed input makes Deserialize throw InvalidOperationException wrapping the
                // parse error.
                return (T)xmlSerializer.Deserialize(reader);
            }
        }
		
        public T DeserializeFromFile(string filePath)
        {
            // The whole file is read into memory before parsing.
            var serializedObj = File.ReadAllText(filePath);
            return Deserialize(serializedObj);
        }
    }
}
