/*
 * Records one history entry as display text plus a list of parameter items, and round-trips it
 * through a JSON string marked with a leading "Json-" tag.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class ImageToolHistoryItem
    {
        public List<ImageToolHistoryParameterItem> ParameterItems = new List<ImageToolHistoryParameterItem>();

        public string DisplayText { get; set; }

        public void AddParameters(List<ImageToolHistoryParameterItem> parameters)
        {
            if (parameters == null) return;
            ParameterItems.AddRange(parameters);
        }

        public string ToJsonString()
        {
            using (StringWriter writer = new StringWriter())
            {
                JsonSerializer serializer = new JsonSerializer { Formatting = Formatting.Indented };
                // FromHistoryString checks for this tag and drops its first five characters, and
                // the space left behind is ordinary JSON whitespace.
                writer.Write("Json- ");
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public static ImageToolHistoryItem FromHistoryString(string data)
        {
            // A string without the tag is not parsed, and null is returned instead.
            if (!data.StartsWith("Json-")) return null;

            string json = data.Substring(5);
            using (StringReader reader = new StringReader(json))
            {
                JsonSerializer serializer = new JsonSerializer();
                object item = serializer.Deserialize(reader, typeof(ImageToolHistoryItem));
                return item as ImageToolHistoryItem;
            }
        }
    }
}
