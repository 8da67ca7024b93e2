using System;
using System.IO;
using System.Linq;
using GARRALIN.KingdomProjectInfo.Properties;

namespace GARRALIN.KingdomProjectInfo
{
    public class KingdomVersionManager
    {
        public static KingdomVersions GetKingdomVersions(string completeFilePath)
        {
            if (File.Exists(completeFilePath))
                return GetVersionFromXml(completeFilePath);

            // If no version file is present, it is a legacy project.
            return new KingdomVersions();
        }

        /// <summary>
        /// The file's first line is a plain version string. It may be followed by an XML block
        /// whose opening line is exactly "&lt;KingdomVersions&gt;". Any failure, including the
        /// checks below, reaches the caller as an InvalidDataException whose message includes the
        /// path and the inner message.
        /// </summary>
        private static KingdomVersions GetVersionFromXml(string completeFilePath)
        {
            var kingdomVersion = new KingdomVersions();
            try
            {
                var linesInVersionInfo = File.ReadLines(completeFilePath).ToList();
                // IndexOf needs an exact whole-line match, so a tag line with leading spaces or
                // attributes counts as absent.
                int idxFirstXmlLine = linesInVersionInfo.IndexOf("<" + KingdomVersions.KingdomVersionsTag + ">");

                if (!linesInVersionInfo.Any() || (linesInVersionInfo.Count > 1 && idxFirstXmlLine < 0))
                    throw new InvalidDataException();

                // The Version constructor throws on a malformed first line, so bad input ends in
                // the catch below. Both versions start equal to this value.
                kingdomVersion.SetVersionsFromFirstLine(linesInVersionInfo.First());

                if (idxFirstXmlLine < 0)
                    return kingdomVersion;

                // Lines from the tag onward are joined with no separator, which drops the schema
                // line and the info sentence before the XML is parsed.
                var serializedInfo = String.Join("", linesInVersionInfo.Skip(idxFirstXmlLine).ToArray());

                kingdomVersion.DeserializeFromString(serializedInfo);
            }
            catch (Exception e)
            {
                throw new InvalidDataException(string.Format(Properties.ResourcesKingdomProjectInfo.InvalidVersionFile, completeFilePath, e.Message));
            }
            return kingdomVersion;
        }
        #region WriteVersionText

        /// <summary>
        /// This sentence becomes the second line of the file. The reader skips it because the XML
        /// is located by its tag line.
        /// </summary>
        private const string ProjectUpgrade2015RequirementInfo =
            "The above number needs to be retained for 2015 kingdom and 2015 KDM to work as expected. This will be deprecated in future.";

        public static void WriteVersionText2015(string completeFilePath)
        {
            using (StreamWriter writer = new StreamWriter(completeFilePath))
            {
                writer.WriteLine(KingdomVersions.Kingdom2015);
            }
        }

        /// <summary>
        /// Writes three parts: the schema version as line one, then the info sentence, then the XML
        /// block.
        /// </summary>
        public static void WriteVersionText(string completeFilePath, KingdomVersions kingdomVersions)
        {
            if (kingdomVersions == null)
                throw new ArgumentNullException(string.Format(ResourcesKingdomProjectInfo.ArgumentNullException,
                    "KingdomVersions"));

            // This must run before VersionsNotSet. A newly constructed instance still has the
            // Legacy TKS value, so the check would otherwise always throw.
            kingdomVersions.SetUpKingdomVersionsToWrite();

            // This throws when the schema was never set away from Legacy, or when the running
            // assembly's own version is 1.0.0.0.
            if (kingdomVersions.VersionsNotSet())
                throw new ArgumentException(ResourcesKingdomProjectInfo.KingdomVersionsRequirement);

            using (StreamWriter writer = new StreamWriter(completeFilePath))
            {
                try
                {
                    // Keeping the schema on line one lets the single-line reading path still get a
                    // version from this file.
                    writer.WriteLine(kingdomVersions.KingdomProjectDbSchema);
                    writer.WriteLine(ProjectUpgrade2015RequirementInfo);
                    writer.Write(kingdomVersions.SerializeToString());
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format(ResourcesKingdomProjectInfo.WriteVersionFail, e.Message));
                }
            }
        }
        #endregion
    }

    public class KingdomVersions
    {
        private const string DbSchemaTag = "DbSchema";
        private const string TKSTag = "TKS";

        public KingdomVersions()
        {
            KingdomProjectDbSchema = KingdomProjectTKSVersion = Legacy;
        }

        internal static string KingdomVersionsTag
        {
            get { return "KingdomVersions"; }
        }

        public static Version Legacy
        {
            get { return new Version(1, 0, 0, 0); }
        }  
        
        public static Version Kingdom2015
        {
            get { return new Version(9, 0, 0, 0); }
        }
        
        public static Version Kingdom2016
        {
            get { return new Version(9, 228, 0, 22); }
        }

        public static Version Kingdom2016_1
        {
            get { return new Version(9, 277, 0, 22); }
        }
        
        public static Version Kingdom2017
        {
            get { return new Version(9, 280, 0, 23); }
        }
        
        public static Version Kingdom2018
        {
            get { return new Version(9, 329, 0, 29); }
        }
        
        public static Version Kingdom2019
        {
            get { return new Version(9, 364, 0, 37); }
        }

        public static Version Kingdom2020
        {
            get { return new Version(9, 1074, 0, 42); }
        }

        public static Version Kingdom2021
        {
            get { return new Version(9, 1080, 0, 43); }
        }

        public static Version TKS
        {
            // This is the version of the assembly running this code, read at each call.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public static Version Latest
        {
            get { return VersionInformation.ProposedVersion; }
        }

        public Version KingdomProjectTKSVersion { get; private set; }
        public Version KingdomProjectDbSchema { get; set; }

        internal void SetVersionsFromFirstLine(string firstLine)
        {
            // Both versions take the first-line value. When an XML block follows,
            // DeserializeFromString replaces them.
            KingdomProjectDbSchema = KingdomProjectTKSVersion = new Version(firstLine);
        }

        internal bool VersionsNotSet()
        {
            // Returns true if either version still equals 1.0.0.0.
            return (KingdomProjectDbSchema.Equals(Legacy) || KingdomProjectTKSVersion.Equals(Legacy));
        }

        internal void DeserializeFromString(string xmlString)
        {
            // Each ReadVersion call parses the whole string again. A missing element yields null
            // rather than keeping the first-line value.
            KingdomProjectDbSchema = ReadVersion(DbSchemaTag, xmlString);
            KingdomProjectTKSVersion = ReadVersion(TKSTag, xmlString);
        }

        private static Version ReadVersion(string versionTag, string xmlString)
        {
            var elem = System.Xml.Linq.XElement.Parse(xmlString).Element(versionTag);
            if (elem == null)
                return null;

            return new Version(elem.Value);
        }

        internal string SerializeToString()
        {
            // Example output: "<KingdomVersions>", then "<DbSchema>9.1087.0.45</DbSchema>", then
            // the TKS element, then the closing tag, one per line. Version text holds only digits
            // and dots, so no XML escaping is done.
            return "" + StartTag(KingdomVersions.KingdomVersionsTag) + Environment.NewLine +
            WriteXmlData(KingdomProjectDbSchema, DbSchemaTag) + Environment.NewLine +
            WriteXmlData(KingdomProjectTKSVersion, TKSTag) + Environment.NewLine +
            EndTag(KingdomVersionsTag);
        }

        private string WriteXmlData(Version version, string versionTag)
        {
            // A null version concatenates as empty text, giving an empty element.
            return StartTag(versionTag) + version + EndTag(versionTag);
        }

        private string EndTag(string tag)
        {
            return "</" + tag + ">";
        }

        private string StartTag(string tag)
        {
            return "<"+tag+">";
        }

        public void SetUpKingdomVersionsToWrite()
        {
            KingdomProjectTKSVersion = TKS;
        }
    }

    public class VersionInformation
    {
        //Update this number when you fix an issue that affects project/database versioning
        internal static Version ProposedVersion = new Version(9, 1087, 0, 45);
    }
}
