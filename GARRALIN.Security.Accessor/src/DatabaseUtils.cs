/*
 * Builds an Entity Framework connection string for Oracle, SQL Server or Azure SQL from a
 * BuildConnectionParameters instance. BuildConnection first makes the provider-specific connection
 * string, then wraps it in an EntityConnectionStringBuilder whose Metadata comes from
 * CreateConnection. CreateConnection reads the model's .ssdl, .csdl and .msl embedded resources
 * and passes their elements through ProcessEdmxForOracle and ProcessPrepend when the target is
 * Oracle or a prepend is set. It saves the results as a file set under local application data,
 * keyed by server, database or schema, model, prepend and assembly version, and returns the
 * pipe-separated list of those files. WriteMetadataContent walks the object-space entity types of
 * a workspace.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using GARRALIN.Security.Data;
using Callemex.Configuration;

namespace GARRALIN.Security.Accessor
{
    /// <summary>
    /// Database utilities that help create the correct connection strings for Oracle and Sql Server.
    /// </summary>
    internal static class DatabaseUtils
    {
        #region Using

        /// <summary>
        /// When building a connection in Edm, you need the Providers' ProviderConnectionString which is not Edm, and an Edm metadata assembly connection.
        /// </summary>
        /// <param name="buildConnectionParams">The parameter class to build us the Provider connection string and metadata connection to the assembly</param>
        /// <param name="adAuthentication">Indication of the user should authenticate using active directory</param>
        /// <returns>Edm connection string with metadata assembly</returns>
        public static string BuildConnection(BuildConnectionParameters buildConnectionParams, bool adAuthentication = false)
        {
            // Each of the three provider branches assigns this, and the final else throws, so it
            // is always set before the entity builder uses it.
            string providerConnectionString;

            // IsOracle is tested before DatabaseType, so when it is true the SQL Server and Azure
            // SQL branches are never reached.
            if (buildConnectionParams.IsOracle)
            {
                var edmBuilder = new StringBuilder();
                // The Oracle string is assembled by hand from "key = value;" pairs, with the
                // server name as the Data Source.
                edmBuilder.Append("Data Source = " + buildConnectionParams.ServerName + ";");

                // The password, not the login name, picks the mode: a non-blank password adds User
                // Id and Password, while a blank or null one falls back to Integrated Security =
                // SSPI even if a login name is set.
                if (!String.IsNullOrWhiteSpace(buildConnectionParams.DbPassword))
                {
                    edmBuilder.Append("User Id = " + buildConnectionParams.DbLogOnName + ";");
                    edmBuilder.Append("Password = " + buildConnectionParams.DbPassword + ";");
                }
                else
                {
                    edmBuilder.Append("Integrated Security = SSPI;");
                }

                providerConnectionString = edmBuilder.ToString();
            }
            else if (buildConnectionParams.DatabaseType == ProviderType.SqlServer)
            {
                // SqlConnectionStringBuilder formats and quotes the values, unlike the hand-built
                // Oracle string above.
                var edmBuilder = new SqlConnectionStringBuilder
                {
                    DataSource = buildConnectionParams.ServerName,
                    InitialCatalog = buildConnectionParams.DatabaseName
                };

                // Here the login name decides: a blank login gives Windows integrated security,
                // otherwise a SQL login with whatever password is supplied, which may be null or
                // empty.
                if (string.IsNullOrWhiteSpace(buildConnectionParams.DbLogOnName))
                    edmBuilder.IntegratedSecurity = true;
                else
                {
                    edmBuilder.UserID = buildConnectionParams.DbLogOnName;
                    edmBuilder.Password = buildConnectionParams.DbPassword;
                }

                providerConnectionString = edmBuilder.ToString();
            }
            else if (buildConnectionParams.DatabaseType == ProviderType.AzureSql)
            {
                var edmBuilder = new SqlConnectionStringBuilder
                {
                    DataSource = buildConnectionParams.ServerName,
                    InitialCatalog = buildConnectionParams.DatabaseName
                };

                // Active Directory Integrated authentication is used when no login name is given
                // or when adAuthentication is true, so the flag overrides a supplied login and
                // password.
                if (string.IsNullOrWhiteSpace(buildConnectionParams.DbLogOnName) || adAuthentication)
                    edmBuilder.Authentication = SqlAuthenticationMethod.ActiveDirectoryIntegrated;
                else
                {
                    edmBuilder.UserID = buildConnectionParams.DbLogOnName;
                    edmBuilder.Password = buildConnectionParams.DbPassword;
                }

                providerConnectionString = edmBuilder.ToString();
            }
            else
            {
                // Reached for any DatabaseType other than SqlServer or AzureSql when IsOracle is
                // false.
                throw new InvalidOperationException("Could not determine database provider");
            }

            // Initialize the connection string builder for the underlying provider.
            var sqlBuilder =
                new EntityConnectionStringBuilder
                {
                    // Set the provider name.
                    Provider = buildConnectionParams.ProviderName,
                    // Set the provider-specific connection string.
                    ProviderConnectionString = providerConnectionString,
                    // Create Edm-connection from saved model.dll resources setting Table/View names and Connection Constraints
                    Metadata = CreateConnection(buildConnectionParams)
                };

            var sqlConnectionString = sqlBuilder.ToString();

            return sqlConnectionString;
        }

        #endregion Using

        #region Metadata Connection - Internal Api Calls From UseConnection

        /// <summary>
        /// Tells ProcessEdmxForOracle which section an element comes from, because some conversions
        /// (datetime to date, upper-casing Name and EntityType) apply only to the storage model.
        /// </summary>
        private enum EdmxSectionType
        {
            Storage,
            Conceptual,
            Mapping
        }

        /// <summary>
        /// Create an EF compatible metadata connection. The ssdl, csdl and msl resources of the model are adjusted
        /// for the provider and prepend and saved as files in the local application data folder.
        /// </summary>
        /// <param name="connectionParams">The parameters of the connection to build the metadata for</param>
        /// <returns>The metadata file list, or null when the model resources are missing</returns>
        private static string CreateConnection(BuildConnectionParameters connectionParams)
        {
            // Files go to <LocalApplicationData>\GARRALIN_Caldera_Ltd\SecurityModelMetadata, which
            // is created on demand.
            var appData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                @"GARRALIN_Caldera_Ltd", "SecurityModelMetadata");

            // Make directory if it does not exist
            if (!Directory.Exists(appData))
                Directory.CreateDirectory(appData);

            var edmConnectionBuilder = new StringBuilder();
            edmConnectionBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}-{1}-{2}-{3}",
                String.Join("_", connectionParams.ServerName.Split('\\').Last().Split(Path.GetInvalidFileNameChars())),
                (connectionParams.IsOracle
                    ? connectionParams.SchemaName
                    : connectionParams.DatabaseName),
                (String.IsNullOrWhiteSpace(connectionParams.Prepend)
                    ? connectionParams.ModelName
                    : connectionParams.ModelName + '-' + connectionParams.Prepend),
                Assembly.GetExecutingAssembly().GetName().Version);
            var edmConnectionFileName = edmConnectionBuilder.ToString();
            // fileRootName has no extension; ".ssdl", ".csdl" and ".msl" are appended to it both
            // when checking the cache and when saving.
            var fileRootName = Path.Combine(appData, (edmConnectionFileName));
            Func<string, Stream> getStream = (String extension) =>
            {
                // Resources are looked up as ModelName plus the extension in the SecurityContext
                // assembly; a missing resource yields a null stream.
                return SecurityContext.GetExecutingAssembly().GetManifestResourceStream(connectionParams.ModelName +
                                                                                        extension);
            };
            // Disposes every non-null stream in the set and ignores a null set, so it can be given
            // a mix of opened and missing streams.
            Action<IEnumerable<Stream>> cleanup = (IEnumerable<Stream> streams) =>
            {
                if (streams == null)
                    return;

                foreach (var stream in streams.Where(item => item != null))
                {
                    stream.Dispose();
                }
            };

            // Loads one section, rewrites the Provider attributes on its root element, then visits
            // each descendant whose local name is in typeNames. The Oracle conversion runs before
            // the prepend, so ProcessPrepend sees names that are already upper-cased and types
            // that are already converted.
            Func<Stream, List<string>, EdmxSectionType, XmlReader> processEdmxSections =
                (stream, typeNames, convertFor) =>
                {
                    // Load stream
                    var xml = XElement.Load(stream);

                    // Only root attributes are changed here; a section whose root lacks Provider
                    // or ProviderManifestToken passes through unchanged.
                    if (connectionParams.IsOracle)
                    {
                        // ssdl - Update Provider for all Oracle
                        var xatt = xml.Attributes("Provider").FirstOrDefault();
                        if (xatt != null)
                            xatt.SetValue("Oracle.ManagedDataAccess.Client");

                        // The Oracle manifest token is always set to 11.2, whatever the resource
                        // held.
                        xatt = xml.Attributes("ProviderManifestToken").FirstOrDefault();
                        if (xatt != null)
                            xatt.SetValue("11.2");
                    }
                    else if (!String.IsNullOrEmpty(connectionParams.ProviderName))
                    {
                        // ssdl - the store model follows the provider that the connection names
                        var xatt = xml.Attributes("Provider").FirstOrDefault();
                        // For other providers only Provider is replaced with the connection's
                        // provider name; the manifest token stays as stored in the resource.
                        if (xatt != null)
                            xatt.SetValue(connectionParams.ProviderName);
                    }

                    // Descendants excludes the root, so the root Schema element is never passed to
                    // the element rewriters; only nested elements named in typeNames are.
                    foreach (var element in xml.Descendants()
                        .Where(e => typeNames.Contains(e.Name.LocalName)))
                    {
                        if (connectionParams.IsOracle)
                        {
                            // The schema falls back to the login name only when SchemaName is
                            // null, not when it is empty.
                            ProcessEdmxForOracle(element, convertFor,
                                (connectionParams.SchemaName ?? connectionParams.DbLogOnName));
                        }

                        if (!String.IsNullOrWhiteSpace(connectionParams.Prepend))
                            ProcessPrepend(connectionParams, element);
                    }

                    // The modified tree is handed back as a reader; makeConnection reloads it into
                    // an XElement to save it.
                    return xml.CreateReader();
                };

            // Uses Resource Records in the Assembly to place LXSDL into out local Db.Server-based SsdlCsdlMsl (Metadata) connection strings
            Func<Stream, List<string>, EdmxSectionType, XmlReader> createStream =
                (stream, typeName, convertType) => processEdmxSections(stream, typeName, convertType);

            // Writes all three files, each with its own element filter: storage gets the full
            // list, the conceptual model only Property, and the mapping only MappingFragment and
            // ScalarProperty.
            Func<Stream, Stream, Stream, string> makeConnection =
                (store, concept, mapping) =>
                {
                    var typeNames =
                        new List<string>
                        {
                            "Schema",
                            "EntityType",
                            "Association",
                            "End",
                            "Principal",
                            "Dependent",
                            "EntitySet",
                            "AssociationSet",
                            "Function",
                            "Property",
                            "PropertyRef"
                        };
                    var xmlStore = XElement.Load(createStream(store, typeNames, EdmxSectionType.Storage));
                    // Save overwrites any existing file with the same name, so stale files for
                    // this key are replaced.
                    xmlStore.Save(fileRootName + ".ssdl");

                    var conceptTypes = new List<string> { "Property" };
                    var xmlConcept =
                        XElement.Load(createStream(concept, conceptTypes, EdmxSectionType.Conceptual));
                    xmlConcept.Save(fileRootName + ".csdl");

                    var mappingTypes = new List<string> { "MappingFragment", "ScalarProperty" };
                    var xmlMapping = XElement.Load(createStream(mapping, mappingTypes, EdmxSectionType.Mapping));
                    xmlMapping.Save(fileRootName + ".msl");

                    // The csdl|ssdl|msl order and the pipe separator form the Metadata value of
                    // the entity connection string.
                    return fileRootName + ".csdl|" + fileRootName + ".ssdl|" + fileRootName + ".msl";
                };

            // All three streams are opened before the presence check, so the check below can
            // dispose whichever ones exist.
            var ssdl = getStream(".ssdl");
            var csdl = getStream(".csdl");
            var msl = getStream(".msl");

            // If any section resource is missing, the other streams are disposed and null is
            // returned as the metadata.
            if (csdl == null || msl == null || ssdl == null)
            {
                cleanup(new[] { csdl, msl, ssdl });
                return null;
            }

            if ((String.Compare(Assembly.GetExecutingAssembly().GetName().Version.ToString(), "0.0.1.0",
                     StringComparison.Ordinal) != 0 &&
                 String.Compare(Assembly.GetExecutingAssembly().GetName().Version.ToString(), "0.0.0.0",
                     StringComparison.Ordinal) != 0) &&
                File.Exists(fileRootName + ".ssdl") && // ssdl 
                File.Exists(fileRootName + ".csdl") && // csdl
                File.Exists(fileRootName + ".msl")) // msl
                return fileRootName + ".csdl|" + fileRootName + ".ssdl|" + fileRootName + ".msl";

            // Storage .ssdl, concept: .csdl, mapping: .msl
            return makeConnection(ssdl, csdl, msl);
        }
        #endregion Private Static

        #region Process Edmx Prepend
        /// <summary>
        /// Rewrites one element for Oracle: it sets the Schema attribute to the upper-cased schema
        /// name, maps SQL Server type names to Oracle ones, upper-cases storage and mapping names,
        /// and gives boolean-style properties an "Internal" suffix.
        /// </summary>
        private static void ProcessEdmxForOracle(XElement element, EdmxSectionType convertFor, string schemaName)
        {
            var attribute = element.Attributes("Schema").FirstOrDefault();
            // Applied only when the element has a Schema attribute and schemaName is not blank.
            if (attribute != null && !String.IsNullOrWhiteSpace(schemaName))
            {
                attribute.SetValue(schemaName.ToUpperInvariant());
            }
            
            XAttribute propertyAttribute = null;
            var xaType = element.Attributes("Type").FirstOrDefault();
            if (xaType != null)
            {
                // Type names are compared case-insensitively and the first match wins: float
                // becomes binary_double, varchar or nvarchar becomes varchar2, datetime becomes
                // date (storage only), datetime2 becomes date in any section with Precision
                // removed, and bit becomes varchar2 with MaxLength 1.
                if (xaType.Value.ToLowerInvariant() == "float")
                {
                    xaType.SetValue("binary_double");
                }
                else if (xaType.Value.ToLowerInvariant() == "varchar" || xaType.Value.ToLowerInvariant() == "nvarchar")
                {
                    xaType.SetValue("varchar2");
                }
                else if (xaType.Value.ToLowerInvariant() == "datetime" && convertFor == EdmxSectionType.Storage)
                {
                    xaType.SetValue("date");
                }
                else if (xaType.Value.ToLowerInvariant() == "datetime2")
                {
                    xaType.SetValue("date");
                    var xattr = element.Attributes("Precision").FirstOrDefault();
                    if (xattr != null)
                        xattr.Remove();
                }
                else if (xaType.Value.ToLowerInvariant() == "bit")
                {
                    xaType.SetValue("varchar2");
                    // XElement.Add throws if the element already has a MaxLength attribute.
                    element.Add(new XAttribute("MaxLength", "1"));
                }
                else if (xaType.Value.ToLowerInvariant() == "boolean")
                {
                    // A Boolean property is renamed and retyped as a one-character, fixed-length,
                    // non-Unicode String. Example: IsSecurityOn becomes IsSecurityOnInternal of
                    // type String with MaxLength 1.
                    propertyAttribute = element.Attributes("Name").FirstOrDefault();
                    if (propertyAttribute != null)
                        propertyAttribute.SetValue(propertyAttribute.Value + "Internal");
                    xaType.SetValue("String");
                    element.Add(new XAttribute("MaxLength", "1"));
                    element.Add(new XAttribute("FixedLength", "true"));
                    element.Add(new XAttribute("Unicode", "false"));
                }
            }
            
            // Storage names are upper-cased so that they match Oracle's upper-case object names.
            if (convertFor == EdmxSectionType.Storage)
            {
                // Table name might not exist, so Set to Uppercase eachpart of its name
                var xa = element.Attributes("Name").FirstOrDefault();
                if (xa != null)
                    xa.SetValue(xa.Value.ToUpperInvariant());
                
                xa = element.Attributes("EntityType").FirstOrDefault();
                // Substring(5) drops the first five characters, "Self." in the expected form;
                // "Self.Project" becomes "Self.PROJECT". A value shorter than five characters
                // throws ArgumentOutOfRangeException.
                if (xa != null)
                    xa.SetValue("Self." + xa.Value.Substring(5).ToUpperInvariant());
            }

            // StoreEntitySet is upper-cased in any section, which covers mapping fragments.
            var xattrib = element.Attributes("StoreEntitySet").FirstOrDefault();
            if (xattrib != null)
                xattrib.SetValue(xattrib.Value.ToUpperInvariant());

            xattrib = element.Attributes("ColumnName").FirstOrDefault();
            if (xattrib != null)
            {
                var columnName = xattrib.Value.ToUpperInvariant();
                xattrib.SetValue(columnName);

                // For these five columns the mapped property name also gains the "Internal"
                // suffix, keeping it in step with the renamed Boolean conceptual properties.
                // Example: ColumnName "ReadOnly" becomes "READONLY" and Name "ReadOnly" becomes
                // "ReadOnlyInternal".
                switch (columnName)
                {
                    case "SECURITYISON":
                    case "ISADMINISTRATOR":
                    case "READONLY":
                    case "ISCUSTOM":
                    case "HASACCESSTOALLAUTHORS":
                        propertyAttribute = element.Attributes("Name").FirstOrDefault();
                        if (propertyAttribute != null)
                            propertyAttribute.SetValue($"{propertyAttribute.Value}Internal");
                        break;
                }
            }
        }
        #endregion Process Edmx Prepend

        #region Process Edmx Prepend
        /// <summary>
        /// Adds the prepend as a "T&lt;prepend&gt;_" or "F&lt;prepend&gt;_" prefix to names and to
        /// "Self." references. On Oracle the rewritten parts are also upper-cased.
        /// </summary>
        private static void ProcessPrepend(BuildConnectionParameters connectionParams, XElement element)
        {
            var attribute = element.Attributes("Name").FirstOrDefault();
            if (attribute != null)
            {
                // For functions the first two characters are replaced. With prepend "A1",
                // "F_GetRoles" becomes "FA1_GetRoles", or "FA1_GETROLES" on Oracle.
                if (element.Name.LocalName == "Function")
                    // Oracle - All the objects need to be uppercase once the prefix was applied, or the function name is part of the Db too.
                    attribute.SetValue("F" + connectionParams.Prepend + '_' +
                                       (connectionParams.IsOracle
                                           ? attribute.Value.Substring(2).ToUpperInvariant()
                                           : attribute.Value.Substring(2)));
                else if (element.Name.LocalName == "EntitySet" || element.Name.LocalName == "EntityType")
                {
                    // Entity sets and types keep their whole name behind the prefix: "Project"
                    // becomes "TA1_Project".
                    var tableName = "T"; // is for Entity, its also in EntityType if it has navigation, so O..
                    attribute.SetValue(tableName + connectionParams.Prepend + '_' +
                                       (connectionParams.IsOracle
                                           ? attribute.Value.ToUpperInvariant()
                                           : attribute.Value));
                }
                else if (element.Name.LocalName == "AssociationSet" || element.Name.LocalName == "Association" ||
                         element.Name.LocalName == "PropertyRef")
                {
                    // Cannot Prepend Association, so Oracle Needs this to be UpperCase as well
                    attribute.SetValue(connectionParams.IsOracle ? attribute.Value.ToUpperInvariant() : attribute.Value);

                    // We don't have anything to do for these names
                }
                else if (element.Name.LocalName != "Property" && element.Name.LocalName != "ScalarProperty")
                {
                    var tableName = "T"; // is for Entity, its also in EntityType if it has navigation, so O..
                    attribute.SetValue(tableName + connectionParams.Prepend + '_' +
                                       (connectionParams.IsOracle
                                           ? attribute.Value.Substring(2).ToUpperInvariant()
                                           : attribute.Value.Substring(2)));
                }
            }

            // A reference such as "Self.Project" becomes "Self.TA1_Project". On Oracle storage
            // elements it was already upper-cased by ProcessEdmxForOracle, so it yields
            // "Self.TA1_PROJECT".
            attribute = element.Attributes("EntityType").FirstOrDefault();
            if (attribute != null)
            {
                if (attribute.Value.StartsWith("Self."))
                {
                    var tableName = "T"; // is for Entity, its also in EntityType if it has navigation, so O..
                    attribute.SetValue("Self." + tableName + connectionParams.Prepend + '_' +
                                       (connectionParams.IsOracle
                                           ? attribute.Value.Substring(5).ToUpperInvariant()
                                           : attribute.Value.Substring(5)));
                }
            }

            // A Type reference gets the same treatment as EntityType; plain scalar types such as
            // "varchar2" do not start with "Self." and are left alone.
            attribute = element.Attributes("Type").FirstOrDefault();
            if (attribute != null)
            {
                if (attribute.Value.StartsWith("Self."))
                {
                    var tableName = "T"; // is for Entity, its also in EntityType if it has navigation, so O..
                    attribute.SetValue("Self." + tableName + connectionParams.Prepend + '_' +
                                       (connectionParams.IsOracle
                                           ? attribute.Value.Substring(5).ToUpperInvariant()
                                           : attribute.Value.Substring(5)));
                }
            }

            // EntitySet references get the prefix without any "Self." check: "Projects" becomes
            // "TA1_Projects".
            attribute = element.Attributes("EntitySet").FirstOrDefault();
            if (attribute != null)
            {
                var tableName = "T"; // is for Entity, its also in EntityType if it has navigation, so O..
                attribute.SetValue(tableName + connectionParams.Prepend + '_' +
                                   (connectionParams.IsOracle ? attribute.Value.ToUpperInvariant() : attribute.Value));
            }

            // Association references keep their name and only change case on Oracle, which matches
            // the unprefixed Association names above.
            attribute = element.Attributes("Association").FirstOrDefault();
            if (attribute != null)
            {
                if (attribute.Value.StartsWith("Self."))
                    attribute.SetValue("Self." + (connectionParams.IsOracle
                                           ? attribute.Value.Substring(5).ToUpperInvariant()
                                           : attribute.Value.Substring(5)));
            }

            // Roles lose their first two characters and get no prefix: "T_Project" becomes
            // "Project". A value shorter than two characters throws.
            attribute = element.Attributes("Role").FirstOrDefault();
            if (attribute != null)
            {
                attribute.SetValue(connectionParams.IsOracle
                    ? attribute.Value.Substring(2).ToUpperInvariant()
                    : attribute.Value.Substring(2));
            }

            // "PROJECT" becomes "TA1_PROJECT" here, which matches the prefixed storage entity set
            // names.
            attribute = element.Attributes("StoreEntitySet").FirstOrDefault();
            if (attribute != null)
            {
                var tableName = "T"; // is for Entity, its also in EntityType if it has navigation, so O..
                attribute.SetValue(tableName + connectionParams.Prepend + '_' +
                                   (connectionParams.IsOracle
                                       ? attribute.Value.ToUpperInvariant()
                                       : attribute.Value));
            }
        }
        #endregion Process Edmx Prepend

        #region WriteMetadataContent

        /// <summary>
        /// Traverse the metadata workspace, collecting all Model entities and their properties.
        /// </summary>
        private static void WriteMetadataContent(MetadataWorkspace workspace)
        {
            // Object-space types must be loaded from the data assembly before OSpace can be read
            // from the workspace.
            workspace.LoadFromAssembly(Assembly.Load("GARRALIN.Security.Data")); // Data assembly is referenced by Entities

            StringBuilder MetadataContent = new StringBuilder();

            // To inspect user defined properties in Model use DataSpace OSpace
            // To inspect Database use CSSpace
            ItemCollection oCspace = workspace.GetItemCollection(DataSpace.OSpace);

            // Iterate through the collection of EDM metadata types, 
            // writing out just the entity types.
            foreach (GlobalItem meta in oCspace)
            {
                EdmType type = (EdmType)meta;

                // Matches only items whose runtime class derives directly from EntityType, so an
                // object whose class is exactly EntityType fails this test.
                if (type.GetType().BaseType == typeof(EntityType))
                {
                    // Collects text of the form "Entity: X Property: a Property: b " for each
                    // matching type.
                    MetadataContent.Append("Entity: " + type.Name + " ");

                    foreach (EdmProperty prop in ((EntityType)type).Properties)
                    {
                        MetadataContent.Append("Property: " + prop.Name + " ");
                    }
                }
            }
        }
        #endregion WriteMetadataContent
    }
}
