/*
 * Deep-copies an object by serializing it to JSON with Json.NET and reading it back as T.
 */
using System;
using System.Runtime.Serialization.Formatters;
using Newtonsoft.Json;

namespace ALVITIA.Atlas.XStreamConnect.Common.Utils
{
    public static class ObjectClone
    {
        public static T Clone<T>(this object obj)
        {
            // Only T is checked, not the runtime type of obj.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // Don't serialize a null object, simply return the default for that object
            if (object.Equals(obj, null))
            {
                return default(T);
            }

            // Type names are written and read back, so $type entries recreate derived classes
            // rather than the declared type.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects, TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple }), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects });
        }
    }
}
