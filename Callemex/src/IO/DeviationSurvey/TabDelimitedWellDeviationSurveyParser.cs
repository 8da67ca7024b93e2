/*
 * Reads a survey whose header and data lines are separated by tabs. ParseHeader turns every
 * tab-separated header field into a column, known or not. ParseData then pairs each data field
 * with the header at the same position. Values under the three text headers are stored as strings,
 * and values under other known headers are converted to doubles. Unknown headers stay as columns
 * but fill nothing.
 */
using System;
using System.Globalization;

namespace Callemex.IO.DeviationSurvey
{
    public class TabDelimitedWellDeviationSurveyParser : IWellDeviationSurveyParser
    {
        internal static void ParseHeader(WellDeviationSurvey file)
        {
            // Empty fields between adjacent tabs also become columns, which keeps header positions
            // aligned with the data fields.
            string[] headerTokens = file.HeaderContent.Split('\t');
            foreach (string s in headerTokens)
            {
                file.Headers.Add(new WellDeviationSurveyColumn
                {
                    ColumnName = s.Trim()
                });
            }
        }
        internal static void ParseData(WellDeviationSurvey file)
        {
            if (file.DataContent.Count > 0)
            {
                foreach (string content in file.DataContent)
                {
                    var row = new WellDeviationSurveyRow();
                    try
                    {
                        string[] contentTokens = content.Split('\t');

                        // Data fields beyond the header count are ignored.
                        for (int i = 0; i < file.Headers.Count; i++)
                        {
                            string columnName = file.Headers[i].ColumnName;
                            // A line with fewer fields than headers leaves the missing
                            // trailing fields empty.
                            string value = i < contentTokens.Length ? contentTokens[i].Trim() : string.Empty;
                            int tokenPropertyIndex = TokenUtility.FindTokenPropertyIndex(columnName);

                            if (!string.IsNullOrEmpty(value) && tokenPropertyIndex != -1)
                            {
                                // This check compares exactly, while the property lookup above
                                // ignores case.
                                if (columnName == TokenUtility.HeaderTokens[0] || columnName == TokenUtility.HeaderTokens[1] ||
                                    columnName == TokenUtility.HeaderTokens[2])
                                {
                                    row.GetType().GetProperty(TokenUtility.PropertyNames[tokenPropertyIndex]).SetValue(row, value, null);
                                }
                                else
                                {
                                    var valueDouble = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                                    row.GetType().GetProperty(TokenUtility.PropertyNames[tokenPropertyIndex]).SetValue(row, valueDouble, null);
                                }
                            }
                        }
                    }
                    catch (System.FormatException)
                    {
                        // A conversion failure before the first kept row skips the line. After
                        // that, it clears every row and stops.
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
        public bool Parse(WellDeviationSurvey file)
        {
            bool success = false;
            if (file.IsNotNull())
            {
                // Clearing first makes a repeated Parse call replace earlier results rather than
                // append to them.
                file.Headers.Clear();
                file.Rows.Clear();
                if (!string.IsNullOrEmpty(file.HeaderContent))
                {
                    ParseHeader(file);

                    ParseData(file);

                    success = true;
                }
            }
            return success;
        }
    }
}
