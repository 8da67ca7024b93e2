using System;
using System.IO;
using System.Linq;

namespace FENVITEC.IP.Core.Utils
{
    /// <summary>Label and value pairs laid out as a table of columns in a text report.</summary>
    public static class DataDisplayFormatter
    {
        /// <summary>
        /// Writes each pair as "label: value", columnCount pairs to a line, every column as wide
        /// as the longest label and value.
        /// </summary>
        public static void WriteTable(ref TextWriter writer, int columnCount, string[] labels, string[] values)
        {
            if (labels.Length == 0)
                return;
            int labelWidth = labels.Max(label => label.Length);
            int valueWidth = values.Max(value => value.Length);
            columnCount = Math.Max(1, columnCount);
            for (int first = 0; first < labels.Length; first += columnCount)
            {
                var cells = Enumerable.Range(first, Math.Min(columnCount, labels.Length - first))
                    .Select(i => labels[i].PadRight(labelWidth) + ": " + values[i].PadRight(valueWidth));
                writer.WriteLine(string.Concat(cells).TrimEnd());
            }
        }
    }
}
