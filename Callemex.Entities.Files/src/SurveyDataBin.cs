namespace Callemex.Entities.Files
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Callemex.Entities.Files.Properties;

    /// <summary>
    /// This class is solely used for getting the user visibilities for subset surveys, still lightweight static recuring calls
    /// </summary>
    public class SurveyDataBin
    {
        /// <summary>
        /// Survey data bin that should be in our AppData directory
        /// </summary>
        private const string SURVEY_DATA_BIN = "surveydata.bin";

        /// <summary>
        /// The length of survey data bin identification strings
        /// </summary>
        private const int IdentificationLength = 64;

        /// <summary>
        /// The header length of the survey data bin file
        /// </summary>
        private const int HeaderLength = 64;

        /// <summary>
        /// The full path and file name of the file returned
        /// </summary>
        private string surveyDataFile;

        /// <summary>
        /// Initializes a new instance of the SurveyDataBin class.
        /// </summary>
        /// <param name="authorDirectory">The full path location of the author directory</param>
        public SurveyDataBin(string authorDirectory)
        {
            // Fails at construction if the file is missing, so the read methods can assume the
            // file exists.
            this.surveyDataFile = Path.Combine(authorDirectory, SURVEY_DATA_BIN);

            if (!File.Exists(this.surveyDataFile))
            {
                throw new FileNotFoundException();
            }
        }

        /// <summary>
        /// Get the surveyID visibilities unpacked from survey data bin
        /// </summary>
        /// <param name="mask">The survey visibility type</param>
        /// <returns>Dictionary of surveyID visibilities</returns>
        internal Dictionary<int, int> GetSurveyVisibility(VisibilityTemplates mask = VisibilityTemplates.Visibility)
        {
            Dictionary<int, int> surveyVisibilities = new Dictionary<int, int>();

            try
            {
                using (FileStream fileStream = new FileStream(this.surveyDataFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var reader = new BinaryReader(fileStream);

                    // The first 64-byte block is the identification string; the survey count
                    // follows the version field right after it.
                    reader.BaseStream.Seek(HeaderLength, SeekOrigin.Begin); // skips the length of the identification
                    reader.ReadInt32(); // bypass the version
                    int numberOfSurveys = reader.ReadInt32();
                    // Survey records begin at the second 64-byte boundary, after the header.
                    reader.BaseStream.Seek(HeaderLength * 2, SeekOrigin.Begin);

                    for (int i = 0; i < numberOfSurveys; i++)
                    {
                        int id = reader.ReadInt32(); // Survey ID
                        // Each record is 40 bytes: an int id, six floats, the flags int, and two
                        // trailing ints.
                        reader.BaseStream.Seek(6 * sizeof(float), SeekOrigin.Current); // Bypass 6 floats
                        // Any mask bit that is set in the flags counts as visible and is stored as
                        // 1; otherwise 0 is stored.
                        var visibility = (reader.ReadInt32() & (int)mask) == 0 ? 0 : 1;
                        // A repeated survey id throws here, and the catch below reports it as a
                        // format error.
                        surveyVisibilities.Add(id, visibility);
                        reader.BaseStream.Seek(2 * sizeof(int), SeekOrigin.Current);
                    }
                }
            }
            catch (System.Exception)
            {
                // Any read failure, including a truncated file, is reported as a file format
                // error.
                throw new FileFormatException(Resources.IncorrectWellSubsetFileFormat);
            }

            return surveyVisibilities;
        }

        /// <summary>
        /// Get visible survey IDs.
        /// </summary>
        /// <param name="mask">The survey visibility type</param>
        /// <returns>Visible survey ID list.</returns>
        internal List<int> GetVisibleSurveyIds(VisibilityTemplates mask = VisibilityTemplates.Visibility)
        {
            List<int> visibleSurveyIDs = new List<int>();
            Dictionary<int, int> tempVisibilities = this.GetSurveyVisibility(mask);
            // ElementAt walks the dictionary each time, so this loop is quadratic in the number of
            // surveys.
            for (int i = 0; i < tempVisibilities.Count; i++)
            {
                if (tempVisibilities.ElementAt(i).Value == 1)
                {
                    visibleSurveyIDs.Add(tempVisibilities.ElementAt(i).Key);
                }
            }

            return visibleSurveyIDs;
        }
    }
}
