using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    /// <summary>
    /// Provides methods for saving and loading the import type mappings.
    /// </summary>
    internal class ImportMappingsSerialization
    {
        private const String defaultFilename = "Pick Import Mappings.latest";

        #region SaveMappings Methods

        /// <summary>
        /// Saves the mappings to the specified file.
        /// </summary>
        /// <param name="mappings">Mappings to save.</param>
        /// <param name="filename">Filename.</param>
        public static void SaveMappings(ImportMappings mappings, String filename)
        {
            // create and use Xml serializer
            XmlSerializer serializer = new XmlSerializer(mappings.GetType());
            // StreamWriter overwrites an existing file, so each save replaces the whole table; a
            // failure during serialization can leave the file partly written.
            using (TextWriter writer = new StreamWriter(filename))
            {
                // The serializer is built from the runtime type, so a subclass instance is written
                // with its own type.
                serializer.Serialize(writer, mappings);
            }
        }

        #endregion

        #region LoadMappings Methods

        /// <summary>
        /// Loads the mappings from the specified file. Returns null if the file does not exist.
        /// </summary>
        /// <param name="filename">Filename.</param>
        /// <returns>Mappings.</returns>
        public static ImportMappings LoadMappings(String filename)
        {
            // A missing file is the only case that yields null; callers needing a usable table go
            // through LoadDefaultMappings.
            if (File.Exists(filename))
            {
                // create and use Xml deserializer
                XmlSerializer serializer = new XmlSerializer(typeof(ImportMappings));
                using (TextReader reader = new StreamReader(filename))
                {
                    // Any file that exists but does not hold valid ImportMappings XML throws here
                    // rather than falling back to an empty table.
                    return (ImportMappings)serializer.Deserialize(reader);
                }
            }

            // no file
            return null;
        }

        #endregion

        #region SaveDefaultMappings Methods

        /// <summary>
        /// Saves the mappings to the default file.
        /// </summary>
        /// <param name="mappings">Mappings to save.</param>
        public static void SaveDefaultMappings(ImportMappings mappings)
        {
            SaveMappings(mappings, GetDefaultFilename());
        }

        #endregion

        #region LoadDefaultMappings Methods

        /// <summary>
        /// Loads the mappings from the default file or creates a new object, if the file does not exist.
        /// </summary>
        /// <returns>Mappings.</returns>
        public static ImportMappings LoadDefaultMappings()
        {
            // load from file
            ImportMappings mappings = LoadMappings(GetDefaultFilename());

            // loaded from file
            if (mappings != null)
            {
                // Whatever the file held is returned as is, including an empty table.
                return mappings;
            }

            // empty
            return new ImportMappings();
        }

        #endregion

        #region Helper Methods

        private static String GetDefaultFilename()
        {
            // The profile folder comes from the IFilePath service, so the container must hold that
            // service before any default load or save; the fixed name is appended to that folder.
            return Path.Combine(((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IFilePath>().ApplicationProfilePath, defaultFilename);
        }

        #endregion
    }
}
