/*
 * Appends progress lines to a log file whose path is UserFolder plus fileName, joined as is, so
 * the folder needs a trailing separator. Initialise must run first: it trims an oversized existing
 * file and opens the shared writer that WriteLine, WriteFooter and CleanUp use, and calling them
 * before it fails on a null writer. A block of culture details is written once per process, on the
 * first WriteLine.
 */
using System;
using System.Globalization;
using System.IO;

namespace FENVITEC.IP.Fenlevex
{
    public static class ProgressLogger
    {
        #region Class Level Methods

        private static StreamWriter streamWriter; 
        private static bool headerWritten;
        /// <summary>
        /// This is compared with string.Length, so the limit counts characters, not bytes.
        /// </summary>
        const int maxmimumFileSize = 1048576; // Currently set to 1Mb. May need altering for released product
        private const string header = "--------------- Log Started";
        private const string footer = "------ Log Complete";
        public static void Initialise(string UserFolder, string fileName)
        {
            string progressLogFilePath = UserFolder + fileName;

            if (File.Exists(progressLogFilePath))
            {
                string currentFileContents = File.ReadAllText(progressLogFilePath);

                if (currentFileContents.Length > maxmimumFileSize)
                {
                    // Drops whole old sessions from the front: with a footer, everything up to the
                    // end of its line is cut and the loop checks again; with none, only the last
                    // 1,048,576 characters survive. Example: 1,500,000 characters with no footer
                    // shrink to exactly 1,048,576 in one pass.
                    while (currentFileContents.Length > maxmimumFileSize)
                    {
                        var index = currentFileContents.IndexOf(footer);
                        if (index == -1)
                        {
                            currentFileContents = currentFileContents.Substring(currentFileContents.Length - maxmimumFileSize);
                        }
                        else
                        {
                            index = currentFileContents.IndexOf("\r\n", index);
                            currentFileContents = currentFileContents.Substring(index + 2);
                        }
                    }
                    File.WriteAllText(progressLogFilePath, currentFileContents);
                }
            }
            streamWriter = File.AppendText(progressLogFilePath);
        }

        public static void CleanUp()
        {
            streamWriter.Flush();
            streamWriter.Close();
            streamWriter.Dispose();
        }

        public static void WriteLine(string message)
        {
            WriteHeader();
            streamWriter.WriteLine(message);
        }

        public static void WriteFooter()
        {
            // The text starts with the footer constant, which is what the trimming in Initialise
            // searches for.
            WriteLine("------ Log Complete --------");
        }

        private static void WriteHeader()
        {
            if (!headerWritten)
            {
                streamWriter.WriteLine("");
                streamWriter.WriteLine("--------------- Log Started {0} {1} ----------------", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString() );
                streamWriter.WriteLine("CurrentRegion.Name: " + RegionInfo.CurrentRegion.Name                  );
                streamWriter.WriteLine("CurrentCulture.Name: " + CultureInfo.CurrentCulture.Name               );
                streamWriter.WriteLine("CurrentUICulture.Name: " + CultureInfo.CurrentUICulture.Name           );
                var dateTimeFormatInfo = new DateTimeFormatInfo();
                streamWriter.WriteLine("NativeCalendarName: " + dateTimeFormatInfo.NativeCalendarName          ); 
                headerWritten = true;
            }
        }
        #endregion
    }
}
