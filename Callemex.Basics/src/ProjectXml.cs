using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Xml;
using System.Xml.Linq;
using Callemex.Configuration;
using Callemex.Properties;

namespace Callemex
{
    /// <summary>
    /// This class provides an object representation of the project.xml file, and is used as the
    /// main method for persisting GARRALIN project setting information into a text file.
    /// </summary>
    public class ProjectXml
    {
        /// <summary>
        /// This is the extension of a project.xml file, plain xml.
        /// </summary>
        public const string ProjectXmlExtension = "xml";
        private Dictionary<string, string> _versions;

        /// <summary>
        /// This constructor will load the specified project.xml file, and persist its settings 
        /// in the corresponding members of this class.
        /// </summary>
        /// <param name="fullFilePath">The path of a project.xml file, either full path (including file name and extension) or the full path
        /// of the corresponding project folder.</param>
        public ProjectXml(string fullFilePath)
        {
            // Any extension is replaced with .xml. For example "C:\proj\a.prj" becomes
            // "C:\proj\a.xml", and a folder path without an extension gains ".xml".
            FullPath = GetProjectXmlFilePath(fullFilePath);
            if (!File.Exists(FullPath))
            {
                throw new FileNotFoundException(String.Format(CultureInfo.CurrentCulture,
                                                               ResourcesCallemexBasics.FileNotFoundExceptionMessage +
                                                               " : {0}, {1}", FullPath,
                                                               fullFilePath));
            }
            // The versions are tried in insertion order, so the newest suffix wins whenever
            // several are present in the file.
            _versions = new Dictionary<string, string>();
            // The key is the element-name suffix, for example DriverIdentifier_84, and the value
            // is the version string reported through Version.
            _versions.Add("999", "99.9");
            _versions.Add("84", "8.4");
            _versions.Add("83", "8.3");
            _versions.Add("82", "8.2");

            // Loading happens inside the constructor, so a file with no recognised version makes
            // construction throw.
            LoadProjectXmlFile();
        }

        /// <summary>
        /// Get the original full file path that was specified when creating an instance of this class.
        /// </summary>
        public string FullPath { get; private set; }

        /// <summary>
        /// This is the type of the database being connected to.
        /// </summary>
        public ProviderType DBType { get; private set; }

        /// <summary>
        /// This is the GUID of the current project.
        /// </summary>
        public string Guid { get; private set; }

        /// <summary>
        /// This is the name of the database server.
        /// </summary>
        public string Server { get; private set; }

        /// <summary>
        /// This is the Oracle database schema name.
        /// </summary>
        public string SchemaName { get; private set; }

        /// <summary>
        /// This is the name of the database.
        /// </summary>
        public string Database { get; private set; }

        /// <summary>
        /// This contains all of the database users for CALLEMEX project.
        /// </summary>
        public Collection<DatabaseUser> Users { get; private set; }

        /// <summary>
        /// This is the version number of project.xml file.
        /// </summary>
        public string Version { get; private set; }

        internal static string GetProjectXmlFilePath(string path)
        {
            return Path.ChangeExtension(path, ProjectXmlExtension);
        }

        internal void LoadProjectXmlFile()
        {
            XElement reader;
            try
            {
                // If XElement.Load fails, the fallback below replaces every '&' before parsing
                // again. Other XML errors are not caught and still throw.
                reader = XElement.Load(FullPath);
            }
            catch (XmlException)
            {
                // try to fix malformed project.xml files
                reader = XElement.Parse(File.ReadAllText(FullPath).Replace("&", "&amp;"));
            }
            // The first version whose required elements are all present is used, and the remaining
            // versions are skipped.
            foreach (string key in _versions.Keys)
            {
                if (IsValidVersion(reader, key))
                {
                    SetValues(reader, key);
                    return;
                }
            }
            throw new InvalidOperationException(ResourcesCallemexBasics.ProjectXml_UnableToFindValidVersion);
        }

        private void SetValues(XElement reader, string version)
        {
            string dbDriverIdentifier = GetVersionedXElementValue(reader, "DriverIdentifier_", version);
            // The check ignores case. LOCALORA is tested first, and any identifier that matches
            // neither value, including an empty one, maps to ProviderType.Ms.
            DBType = dbDriverIdentifier.ToUpperInvariant().Contains("LOCALORA")
                         ? ProviderType.Oracle
                         : dbDriverIdentifier.ToUpperInvariant().Contains("AZURESQL") 
                            ? ProviderType.AzureSql 
                            : ProviderType.Ms;
            Guid = GetVersionedXElementValue(reader, "ProjectGUID_", version);
            Server = GetVersionedXElementValue(reader, "Connect_", version);
            // SchemaName is read only for Oracle; for every other provider it stays null.
            if (DBType == ProviderType.Oracle)
            {
                SchemaName = GetVersionedXElementValue(reader, "Schema_", version);
            }
            Database = GetVersionedXElementValue(reader, "Database_", version);
            XElement users = GetVersionedXElement(reader, "DBLoginUsers_",
                version);
            // Users is always a non-null collection, and it is empty when there is no DBLoginUsers
            // element.
            Users = new Collection<DatabaseUser>();
            if (users.IsNotNull())
            {
                foreach (XElement user in users.Elements())
                {
                    DatabaseUser databaseUser = new DatabaseUser();
                    // An empty version suffix makes the lookup use the bare prefix, for example
                    // "UserName_".
                    string userId = GetVersionedXElementValue(user, "UserName_", string.Empty);
                    if (!string.IsNullOrWhiteSpace(userId))
                    {
                        databaseUser.UserId = userId;
                    }

                    string userName = GetVersionedXElementValue(user, "WindowLoginName_", string.Empty);
                    // The helper throws when the WindowLoginName_ value is missing or empty, so
                    // one such user entry makes the whole load fail.
                    databaseUser.WindowsLogOnName = GetUserNameWithCurrentDomainPrefix(userName);

                    string password = GetVersionedXElementValue(user, "Password_", string.Empty);
                    if (!string.IsNullOrWhiteSpace(password))
                    {
                        databaseUser.PasswordHash = password;
                    }
                    Users.Add(databaseUser);
                }
            }
            Version = _versions[version];
        }


        internal static bool IsValidVersion(XElement reader, string version)
        {
            // Only the driver, GUID and Connect elements decide whether a version is valid.
            // Database, Schema and the users are optional.
            if (GetVersionedXElement(reader, "DriverIdentifier_", version).IsNull())
            {
                return false;
            }
            if (GetVersionedXElement(reader, "ProjectGUID_", version).IsNull())
            {
                return false;
            }
            if (GetVersionedXElement(reader, "Connect_", version).IsNull())
            {
                return false;
            }

            return true;
        }

        internal static XElement GetVersionedXElement(XElement element, string elementPrefix, string version)
        {
            // Only the first matching element is used, and duplicates are ignored.
            return element.Elements(elementPrefix + version).Select(r => r).FirstOrDefault();
        }

        internal static string GetVersionedXElementValue(XElement element, string elementPrefix, string version)
        {
            XElement versionedElement = GetVersionedXElement(element, elementPrefix, version);
            if (versionedElement.IsNotNull())
            {
                return versionedElement.Value;
            }
            return string.Empty;
        }

        internal static string GetUserNameWithCurrentDomainPrefix(string justShortUsername)
        {
            return UseCurrentNameToGetUsername(WindowsIdentity.GetCurrent().Name, justShortUsername);
        }

        internal static string UseCurrentNameToGetUsername(string currentUserName, string justShortUsername)
        {
            if (string.IsNullOrEmpty(currentUserName)) throw new ArgumentNullException("currentUserName");
            if (string.IsNullOrEmpty(justShortUsername)) throw new ArgumentNullException("justShortUsername");

            if (!currentUserName.Contains("\\"))
            {
                throw new ArgumentException(ResourcesCallemexBasics.CurrentUserNameNotValid);
            }

            // The domain is taken from the current user. For example "CORP\jdoe" with "dbuser"
            // gives "CORP\dbuser".
            return currentUserName.Substring(0, currentUserName.IndexOf("\\", StringComparison.OrdinalIgnoreCase)) + "\\" + justShortUsername;
        }
    }
}
