using Callemex.Configuration;
using System;

namespace Callemex.Configuration
{
    /// <summary>
    /// A toolkit project xml file contains all the information needed to initiate a connection
    /// from all toolkit applications to the relational database containing seismic and other data.
    /// </summary>
    internal static class ProjectXmlUtils
    {
        /// <summary>
        /// Converts a check mode XML file to .tksx format.
        /// </summary>
        /// <param name="xmlPath">The path to the project.xml file.</param>
        /// <param name="tksxPath">The path to the new tksx file.</param>
        public static void ConvertToProjectTksx(string xmlPath, string tksxPath)
        {
            // Gets any existing tksx to see if it exists already.
            if (System.IO.File.Exists(tksxPath))
            {
                // Refuses to overwrite an existing .tksx, so conversion can run only once per
                // target.
                throw new InvalidOperationException(Properties.Resources.ExistingTksxFileCannotBeReconverted);
            }

            ProjectTksx.WriteTksxFile(GetProjectTksx(xmlPath), tksxPath);
        }

        internal static ProjectTksx GetProjectTksx(string xmlPath)
        {
            var projectXml = new ProjectXml(xmlPath);
            var projectTksx = new ProjectTksx();
            // The Guid constructor throws if the project XML's Guid is not in a valid format, so
            // conversion stops before anything is written.
            projectTksx.ProjectGuid = new Guid(projectXml.Guid);
            // Every converted project is marked as supporting only version "8.5".
            projectTksx.SupportedVersions.Add("8.5");

            projectTksx.DatabaseInfo = new DatabaseInfo();
            projectTksx.DatabaseInfo.Provider = projectXml.DBType;
            projectTksx.DatabaseInfo.DataSource = projectXml.Server;
            // A blank schema is not copied, leaving whatever default DatabaseInfo holds.
            if (!string.IsNullOrWhiteSpace(projectXml.SchemaName))
            {
                projectTksx.DatabaseInfo.SchemaName = projectXml.SchemaName;
            }
            projectTksx.DatabaseInfo.InitialCatalog = projectXml.Database;
            foreach (DatabaseUser user in projectXml.Users)
            {
                projectTksx.DatabaseInfo.Users.Add(user);
            }

            projectTksx.DatabaseInfo.IsDirect = false;

            // The only way to get non-xml properties is to derive them from the legacy tks file.
            string tksPath = System.IO.Path.ChangeExtension(xmlPath, "tks");
            // Without a .tks file the units stay Unknown and the datum and description fields keep
            // their defaults; conversion still succeeds.
            if (System.IO.File.Exists(tksPath))
            {
                ProjectGlobalSettings globalSettings = new ProjectGlobalSettings(tksPath);
                projectTksx.ProjectMapUnit = globalSettings.ProjectMapUnit;
                projectTksx.ProjectVerticalUnit = globalSettings.ProjectVerticalUnit;
                projectTksx.ProjectAnnotationUnit = globalSettings.ProjectAnnotationUnit;
                projectTksx.SeismicDatum = globalSettings.SeismicDatum;
                projectTksx.County = globalSettings.County;
                projectTksx.State = globalSettings.State;
                projectTksx.Country = globalSettings.Country;
                projectTksx.Description = globalSettings.Description;
            }

            return projectTksx;
        }

        internal static string GetProjectXmlFilePath(string path)
        {
            return ProjectXml.GetProjectXmlFilePath(path);
        }
    }
}
