/*
 * Chooses how a survey file is read. GetParser loads the whole file, FindData splits off the
 * header line and the data lines after it, and AssignParser picks a LAS, tab-delimited or
 * fixed-width parser from what was found.
 */
using System.IO;
using Callemex.IO.LAS;

namespace Callemex.IO.DeviationSurvey
{
    public static class WellDeviationSurveyParserFactory
    {
        internal static void FindData(WellDeviationSurvey file, string contents)
        {
            bool start = false;
            // Splitting on both CR and LF while dropping empty entries means CRLF pairs and blank
            // lines produce no lines.
            var fileContents = contents.Split(new[] { '\n', '\r' },
                System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in fileContents)
            {
                if (start)
                {
                    file.DataContent.Add(s);
                }
                // The first line holding more than two known tokens becomes the header, and lines
                // before it are dropped. If no line qualifies, HeaderContent stays unset and
                // DataContent stays empty.
                if (!start && TokenUtility.CountHeaderTokens(s) > 2)
                {
                    file.HeaderContent = s;
                    start = true;
                }
            }
        }

        internal static IWellDeviationSurveyParser AssignParser(WellDeviationSurvey file)
        {
            IWellDeviationSurveyParser parser = null;
            bool isLasFile = false;
            try
            {
                // Any failure to read the file as a LAS log is swallowed, and the text formats are
                // tried instead.
                var log = new WellLog(file.FileName);
                if (log.Curves.Count > 0)
                {
                    parser = new LasWellDeviationSurveyParser(log);
                    isLasFile = true;
                }

            }
            catch
            {

            }
            if (!string.IsNullOrEmpty(file.HeaderContent) && !isLasFile)
            {
                // For example, "MD\tInc\tAzm" has 2 tabs and 3 tokens, and 2 >= 3 - 1, so it is
                // read as tab-delimited. A space-aligned header with no tabs and more than two
                // tokens falls through to the fixed-width parser.
                if (TokenUtility.CountTabs(file.HeaderContent) >= TokenUtility.CountHeaderTokens(file.HeaderContent) - 1)
                {
                    parser = new TabDelimitedWellDeviationSurveyParser();
                }
                else
                {
                    parser = new StandardWellDeviationSurveyParser();
                }
            }
            // Null when the file is not a LAS log with curves and no header line was found.
            return parser;
        }

        internal static IWellDeviationSurveyParser GetParser(WellDeviationSurvey file)
        {
            IWellDeviationSurveyParser parser = null;
            using (var sr = new StreamReader(file.FileName))
            {
                file.Content = sr.ReadToEnd();


                // FindData must run before AssignParser, which depends on HeaderContent.
                FindData(file, file.Content);
                parser = AssignParser(file);
            }
            return parser;
        }
    }
}
