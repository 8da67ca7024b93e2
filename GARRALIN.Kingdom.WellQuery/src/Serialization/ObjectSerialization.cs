/*
 * Converts objects to and from XML through XmlSerializer instances that are cached per root type
 * and extra-type list. It also moves that XML to and from files and streams. The file Write and
 * Read methods wrap Serialize and Deserialize in a retry loop. The loop pauses between attempts
 * only while FileIsLocked reports the file held open, and rethrows otherwise. RetryCount and
 * MillisecondsTimeout are shared, mutable statics.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using Callemex.Xml.Serialization;

namespace GARRALIN.Kingdom.WellQuery.Serialization
{
    public static class ObjectSerialization
    {
        /// <summary>
        /// With the defaults, a file call makes up to 600 attempts with 599 pauses of 100 ms, about
        /// a minute of waiting.
        /// </summary>
        internal static int RetryCount = 600;
        internal static int MillisecondsTimeout = 100;

        private static readonly ConcurrentDictionary<string, XmlSerializer> Serializers = new ConcurrentDictionary<string, XmlSerializer>();

        private static XmlSerializer GetSerializer(Type type, Type[] types)
        {
            // Null and empty type arrays both give a key ending in a bare "|", so they share one
            // serializer; a null entry becomes an empty segment.
            var key = type.AssemblyQualifiedName + "|" + (types == null ? string.Empty : string.Join("|", Array.ConvertAll(types, t => t == null ? string.Empty : t.AssemblyQualifiedName)));
            // GetOrAdd may run the factory more than once under contention, but only one
            // serializer is kept per key.
            return Serializers.GetOrAdd(key, k => new XmlSerializer(type, types));
        }

        public static XDocument SerializeWithCallbacks<T>(T source) where T : IXmlSerializationCallback
        {
            source.OnSerializing();
            var doc = Serialize(source);
            source.OnSerialized();

            return doc;
        }

        public static XDocument Serialize<T>(T source)
        {
            return Serialize(source, new Type[] { });
        }

        public static XDocument Serialize<T>(T source, Type[] types)
        {
            var doc = new XDocument();
            // The serializer is built for the static type T, so instances of derived types need
            // those types listed in types.
            var serializer = GetSerializer(typeof(T), types);

            using (var writer = doc.CreateWriter())
            {
                serializer.Serialize(writer, source);
            }

            return doc;
        }

        public static void Write<T>(string filePath, T source)
        {
            Write<T>(filePath, source, new Type[] { });
        }

        public static void Write<T>(string filePath, T source, Type[] types)
        {
            var counter = RetryCount;

            // The counter is decremented before each attempt, so it reads 0 during the last one;
            // with RetryCount at 0 or less nothing is written.
            while (counter-- > 0)
            {
                try
                {
                    File.WriteAllText(filePath, Serialize(source, types).ToString());
                }
                catch (IOException)
                {
                    // Only IOException is retried; when the file is not held open, the error is
                    // treated as final and rethrown at once.
                    if (!FileIsLocked(filePath))
                    {
                        counter = 0;
                    }
                    if (counter == 0)
                    {
                        throw;
                    }
                    Thread.Sleep(MillisecondsTimeout);
                    continue;
                }

                break;
            }
        }

        public static bool FileIsLocked(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }

            var isLocked = false;

            // Opening for read while allowing only other readers fails with IOException if another
            // handle holds write or exclusive access; any IOException here counts as locked.
            try
            {
                // UGLY workaround, but there's no way to directly tell if
                // a file is locked.
                using (File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {

                }
            }
            catch (IOException)
            {
                isLocked = true;
            }

            return isLocked;
        }

        public static void Write<T>(Stream stream, T source)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // Rewinding and truncating first keeps bytes of longer earlier content from remaining
            // after the new XML.
            stream.Seek(0, SeekOrigin.Begin);
            stream.SetLength(0);
            // The writer is flushed but not disposed, since disposing it would also close the
            // caller's stream.
            var outputStream = new StreamWriter(stream);
            outputStream.Write(Serialize(source).ToString());
            outputStream.Flush();
        }

        public static T Deserialize<T>(XNode doc, Type[] types)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }

            var serializer = GetSerializer(typeof(T), types);
            T retVal;

            using (var reader = doc.CreateReader())
            {
                retVal = (T)serializer.Deserialize(reader);
            }

            return retVal;
        }

        public static T Deserialize<T>(XNode doc)
        {
            return Deserialize<T>(doc, new Type[] { });
        }

        public static T Read<T>(string filePath, Type[] types)
        {
            var counter = RetryCount;

            // The counter drops only after a failed attempt, and a failure at 1 rethrows; a
            // missing file is reported as unlocked, so it rethrows on the first try.
            while (counter > 0)
            {
                try
                {
                    return Deserialize<T>(XDocument.Load(filePath), types);
                }
                catch (IOException)
                {
                    if (!FileIsLocked(filePath))
                    {
                        counter = 0;
                    }
                    if (counter <= 1)
                    {
                        throw;
                    }
                    Thread.Sleep(MillisecondsTimeout);
                    counter--;
                    continue;
                }
            }

            // Reached only when RetryCount is zero or less, so the loop never runs.
            return default(T);
        }

        public static T Read<T>(string filePath)
        {
            return Read<T>(filePath, new Type[] { });
        }

        public static T Read<T>(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // The stream must support seeking; reading starts at its beginning whatever its
            // current position.
            stream.Seek(0, SeekOrigin.Begin);
            return Deserialize<T>(XDocument.Load(stream), new Type[] { });
        }
    }
}
