using System;
using System.Collections.ObjectModel;
using System.IO;
using Callemex.Xml.Serialization;

namespace Callemex.Configuration
{
    /// <summary>
    /// Created version should always be at least 10.6.0, v8 xsd on by default,
    /// and should define everything an application needs to initialize its 
    /// database connections the same as this library stored the project version
    /// inside its global vars.
    /// </summary>
    [Serializable] 
    public class ProjectTksx
    {
        /// <summary>
        /// Used in the file path dialogs to filter tksx files.
        /// </summary>
        [NonSerialized]
        internal const string TksFileExtension = "tksx";

        /// <summary>
        /// Serialized project description written by the converter; units start as Unknown so a
        /// missing .tks file is visible to readers.
        /// </summary>
        [NonSerialized]
        internal const bool UseTksxDefault = false;

        [NonSerialized]
        internal bool UseTksx;

        /// <summary>
        /// SupportedVersions is created here so converters can add to it straight away.
        /// </summary>
        public ProjectTksx()
        {
            this.SupportedVersions = new Collection<string>();
            this.ProjectMapUnit = DistanceUnit.Unknown;
            this.ProjectVerticalUnit = DistanceUnit.Unknown;
            this.ProjectAnnotationUnit = UnitSystem.Unknown;
        }

        public Guid ProjectGuid { get; set; }

        public Collection<string> SupportedVersions { get; set; }

        public DatabaseInfo DatabaseInfo { get; set; }

        /// <summary>
        /// Gets the distance unit for this project, All map measurements are expressed in either meters or feet depending on the value of this property.
        /// </summary>
        public DistanceUnit ProjectMapUnit { get; set; }

        /// <summary>
        /// Gets the vertical units of the project. This property identifies whether the project is feet or meters.
        /// </summary>
        /// <remarks>
        /// The project can have meters as the mapunit and other base reservoir depths measured in feet.
        /// The vertical and depth units can be feet or meters regardless of the depth unit of the project.
        /// </remarks>
        public DistanceUnit ProjectVerticalUnit { get; set; }

        public UnitSystem ProjectAnnotationUnit { get; set; }

        public float SeismicDatum { get; set; }

        public string County { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        public string Description { get; set; }

        public static void WriteTksxFile(
            ProjectTksx projectInfo,
            string fullPath)
        {
            // The extension is forced to tksx, so any path to the project, such as the .xml,
            // writes the matching .tksx file.
            string tksxPath = GetProjectTksxFilePath(fullPath);

            ObjectSerialization.Write(tksxPath, projectInfo);
        }

        public static ProjectTksx ReadTksxFile(string fullPath)
        {
            // Reads the .tksx beside the given path regardless of the extension passed in.
            string filePath = GetProjectTksxFilePath(fullPath);
            var returnValue = ObjectSerialization.Read<ProjectTksx>(filePath);

            return returnValue;
        }

        internal static string GetProjectTksxFilePath(string filePath)
        {
            return Path.ChangeExtension(filePath, TksFileExtension);
        }
    }
}
