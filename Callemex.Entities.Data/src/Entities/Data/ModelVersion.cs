using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.EntityClient;
using System.IO;
using System.Linq;
using Callemex;

namespace Callemex.Entities.Data
{
    /// <summary>
    /// Contains information for zero or more versions of the schema that a particular edmx has been found compatible with.
    /// </summary>
    [Serializable]
    public class ModelVersion
    {
        internal const string _expectedVersion = "2149";

        internal static string[] EdmxExtensions = { ".msl", ".ssdl", ".csdl" };

        /// <summary>
        /// Gets or sets the CurrentVersion of the schema that is being used.
        /// </summary>
        /// <value>
        /// The current version.
        /// </value>
        public string CurrentVersion { get; set; }

        /// <summary>
        /// Gets or sets the Prefix of the schema that is being used.
        /// </summary>
        /// <value>
        /// The prefix.
        /// </value>
        private string _currentPrefix;
        public string CurrentPrefix
        {
            get
            {
                if (null == _currentPrefix)
                    _currentPrefix = string.Empty;

                return _currentPrefix;
            }
            set { _currentPrefix = value; }
        }

        internal static bool IsOracleSchemaMatch(string tempMetaDataName, string schemaName)
        {
            // Only the first 500 characters of the .ssdl file are read, so the Schema attribute
            // must appear within that span to be found.
            int expectedLineNumber = 500;

            // If no schema is specified, there is nothing to check.
            if (String.IsNullOrEmpty(schemaName))
            {
                // A null or empty schema name always counts as a match.
                return true;
            }

            // Filename must contain Oracle
            string filename = Path.GetFileNameWithoutExtension(tempMetaDataName);
            // Files whose name lacks the exact text "Oracle" (case-sensitive) are not checked and
            // always count as a match.
            if (!filename.Contains("Oracle"))
            {
                return true;
            }
            
            // The schema name is upper-cased before matching, e.g. "kingdom" is sought as
            // Schema="KINGDOM" in the file.
            string matchString = "Schema=\"" + schemaName.ToUpperInvariant() + "\"";

            // Create the path to the file we're interested in checking.
            string filePath = tempMetaDataName + ".ssdl";

            // Test to see if the .ssdl file exists.
            if (File.Exists(filePath))
            {
                // A missing .ssdl file skips the check and the method reports a match.
                using (StreamReader reader = new StreamReader(filePath))
                {                    
                    // Read the .ssdl file to find the schema
                    char[] strValue = new char[expectedLineNumber + 1];
                    reader.Read(strValue, 0, expectedLineNumber);
                    // The buffer has one spare slot, which stays '\0' and ends up in the string;
                    // it does not affect the Contains test.
                    string line = new string(strValue);

                    if (!line.Contains(matchString))
                    {
                        return false;
                    }
                }
            }
           
            return true;
        }


        /// <summary>
        /// Collects every .msl, .ssdl and .csdl file in the directory that holds the given project
        /// file, grouped by extension in that order, without recursing into subdirectories.
        /// </summary>
        internal static ReadOnlyCollection<string> GetFileNames(string tksxFilePath)
        {

            string projectFileDirectory = Path.GetDirectoryName(tksxFilePath);

            List<string> fileList = new List<string>();
            foreach (string extension in EdmxExtensions)
            {
                // For each extension we seek out, create a file filter.
                // This should look like '*.msl'

                string filter = '*' + extension;

                // Find files that match the filter.
                fileList.AddRange(Directory.GetFiles(projectFileDirectory, filter).ToList());
            }

            // A read-only wrapper, so callers cannot add or remove names from the returned list.
            return new ReadOnlyCollection<string>(fileList);
        }
    }

}
