/*
 * Reads a fixed-width survey whose columns are aligned under a header line. ParseHeader finds the
 * character span of each known header token and records the columns from left to right. ParseData
 * then reshapes those spans using the first data line and cuts every data line into values. Text
 * columns end at the first double space in that line. Each numeric column starts where the
 * previous column ended and stops at its header's end, so numbers are read as right-aligned under
 * their headers. The factory must fill HeaderContent and DataContent first.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Callemex.IO.DeviationSurvey
{
    public class StandardWellDeviationSurveyParser : IWellDeviationSurveyParser
    {
        internal static List<ColumnHeaderParseInfo> ParseHeader(WellDeviationSurvey file)
        {
            // Masking keeps short tokens such as TVD, Inc or Depth from being found inside longer
            // headers. Each mask keeps the original length, so the offsets found here are also
            // offsets into the raw header.
            string headerContent = TokenUtility.ReplaceOddTokens(file.HeaderContent);

            // Each known token yields at most one column, placed at its first occurrence.
            List<ColumnHeaderParseInfo> columns = (from c in TokenUtility.HeaderTokens.Select(token => new
                    {
                        token,
                        oddToken = TokenUtility.ReplaceOddTokens(token)
                    })
                where headerContent.Contains(c.oddToken)
                select new
                {
                    c,
                    start = headerContent.IndexOf(c.oddToken, System.StringComparison.OrdinalIgnoreCase)
                }
                into c
                select new ColumnHeaderParseInfo
                {
                    Name = c.c.token,
                    Start = c.start,
                    End = c.start + c.c.oddToken.Length
                }).ToList();
            // Sorting by start puts the headers, and the spans ParseData derives from neighbouring
            // columns, in left-to-right order.
            columns.Sort((c1, c2) => System.Collections.Generic.Comparer<int>.Default.Compare(c1.Start, c2.Start));

            foreach (ColumnHeaderParseInfo column in columns)
            {
                file.Headers.Add(new WellDeviationSurveyColumn
                {
                    ColumnName = column.Name
                });
            }

            return columns;
        }
        internal static void ParseData(WellDeviationSurvey file, List<ColumnHeaderParseInfo> columns)
        {
            if (file.DataContent.Count > 0 && columns.Count > 0)
            {
                string firstDataLine = file.DataContent[0];

                int leftMinPos = -1;
                foreach (ColumnHeaderParseInfo column in columns)
                {

                    // The first three header tokens are the text columns: UWI, Well Name and
                    // Borehole Name.
                    if (column.Name == TokenUtility.HeaderTokens[0] || column.Name == TokenUtility.HeaderTokens[1] || column.Name == TokenUtility.HeaderTokens[2])
                    {
                        // A text column runs to the first double space after its header start in
                        // the first data line, or to the end of that line if there is none. This
                        // assumes such values contain no double spaces.
                        column.End = firstDataLine.IndexOf("  ", column.Start, System.StringComparison.OrdinalIgnoreCase);
                        if (column.End == -1)
                        {
                            column.End = firstDataLine.Length;
                        }
                        leftMinPos = column.End;
                    }
                    else
                    {
                        // For example, header spans MD 3–5 and Inc 9–12 become data spans 0–5 and
                        // 5–12. The line "  100   2.5" then yields 100 and 2.5.
                        column.IsDouble = true;
                        column.Start = leftMinPos == -1 ? 0 : leftMinPos;
                        leftMinPos = column.End;
                    }
                }
                foreach (string content in file.DataContent)
                {
                    var row = new WellDeviationSurveyRow();
                    try
                    {
                        foreach (ColumnHeaderParseInfo column in columns)
                        {
                            // Example: a column End 40 on a 35-character line clips to 35; a
                            // column starting past the line's end gives an empty value.
                            int end = column.End >= content.Length ? content.Length : column.End;
                            int start = column.Start >= end ? end : column.Start;

                            string value = content.Substring(start, end - start).Trim();
                            // Name holds the unmasked token, so it resolves to the PropertyNames
                            // entry at the same index.
                            int tokenPropertyIndex = TokenUtility.FindTokenPropertyIndex(column.Name);

                            // Empty cells and columns with no property leave the row's default
                            // value in place.
                            if (!string.IsNullOrEmpty(value) && tokenPropertyIndex != -1)
                            {
                                if (column.IsDouble)
                                {
                                    var valueDouble = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
                                    row.GetType().GetProperty(TokenUtility.PropertyNames[tokenPropertyIndex]).SetValue(row, valueDouble, null);
                                }
                                else
                                {
                                    row.GetType().GetProperty(TokenUtility.PropertyNames[tokenPropertyIndex]).SetValue(row, value, null);
                                }
                            }
                        }
                    }
                    catch (System.FormatException)
                    {
                        // A value that fails to convert drops its row. Before any row has been
                        // kept, the line is simply skipped, as with a units line under the header.
                        // After that, every row kept so far is cleared and parsing stops.
                        if (file.Rows.Count != 0)
                        {
                            file.Rows.Clear();
                            return;
                        }
                        continue;
                    }

                    file.Rows.Add(row);
                }

            }
        }
        /// <summary>
        /// Returns true whenever a header is present, even if no column matched or no row survived.
        /// </summary>
        public bool Parse(WellDeviationSurvey file)
        {
            bool success = false;
            if (file.IsNotNull() && !string.IsNullOrEmpty(file.HeaderContent))
            {
                List<ColumnHeaderParseInfo> columns = ParseHeader(file);

                ParseData(file, columns);

                success = true;
            }
            return success;
        }

        /// <summary>
        /// Character span of one column, with End exclusive. ParseHeader sets header offsets;
        /// ParseData rewrites them as data-line offsets and sets IsDouble.
        /// </summary>
        internal class ColumnHeaderParseInfo
        {
            public string Name;
            public int Start;
            public int End;
            public bool IsDouble;
        }

    }
}
