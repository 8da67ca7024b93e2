using System.Xml;
using Callemex.Properties;
using Callemex.Security;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;

namespace Callemex.Configuration
{
    /// <summary>
    /// Builds connection settings from the .xml file that sits beside a .tks project file; the .tks
    /// file itself must exist but is not read here.
    /// </summary>
    public static class ConnectionParser
    {
        // Returns the TksPath as well.
        public static BuildConnectionParameters Parse(string tksPath)
        {
            if (tksPath == null)
            {
                throw new ArgumentNullException("tksPath");
            }

            if (!File.Exists(tksPath))
            {
                throw new FileNotFoundException(Resources.ProjectFileNotFound);
            }

            // The connection data lives in the sibling .xml file; a missing .xml throws from the
            // StreamReader, not as the FileNotFoundException above.
            string path2 = Path.ChangeExtension(tksPath, ".xml");

            // import the path file as a string, and put it inside a top-level node.
            StringBuilder currentXml = new StringBuilder();
            // A declaration is prepended before loading, so the .xml file itself must not carry
            // one, or LoadXml fails on a second declaration.
            currentXml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            using (StreamReader sr = new StreamReader(path2))
            {
                currentXml.Append(sr.ReadToEnd());
            }

            // Load it as an XmlDocument.
            var currentXmlDoc = new XmlDocument();
            currentXmlDoc.LoadXml(currentXml.ToString());
            var topNode = currentXmlDoc.DocumentElement;
            if (topNode == null)
            {
                throw new System.Security.SecurityException(Resources.InvalidProjectXmlFile);
            }

            // Look at all the children below the top note.
            // Grab only what we need and save into a newly created Dictionary.
            // The only tricky part is that the two encrypted passwords are saved under a node called DBLoginUsers, located in the main Xmldocument.
            // In order to get the non-encrypted password, we loop over the child nodes of the users node
            // until a child has the same UserName as the logon name, which user logged on to the application with,
            // where user's logon name is the same as the user's login name as toolkit database super user.
            // That one has a password which has useful (non-encrypted value).
            var returnValue = new BuildConnectionParameters();
            returnValue.TksPath = tksPath;
            string user = WindowsIdentity.GetCurrent().Name;
            // Only the part after the last backslash is compared, so "DOMAIN\\jdoe" matches a
            // WindowLoginName of "jdoe" in any case.
            string superUser = user.Split('\\').Last();
            bool isFirst = true;

            // Parse the xml file and populate the output variables.
            foreach (XmlNode node in topNode.ChildNodes)
            {
                if (node.Name.StartsWith("DriverIdentifier_", StringComparison.OrdinalIgnoreCase))
                {
                    // Only the first DriverIdentifier_ node counts; a second one stops the whole
                    // scan, so any Connect_, Schema_ or DBLoginUsers_ nodes after it are ignored.
                    if (!isFirst)
                    {
                        break;
                    }

                    isFirst = false;
                    string driverIdentifier = node.InnerText;
                    // IsOracle decides both the provider name and the schema fallback below; an
                    // identifier other than the three listed leaves DatabaseType at its default
                    // and selects the SqlClient provider.
                    returnValue.IsOracle = string.Compare(
                        driverIdentifier, "LocalORA", StringComparison.OrdinalIgnoreCase) == 0;
                    switch (driverIdentifier.ToUpper(CultureInfo.InvariantCulture))
                    {
                        case "LOCALORA":
                            returnValue.DatabaseType = ProviderType.OracleDataAccessClient;
                            break;
                        case "SQLSERVER":
                            returnValue.DatabaseType = ProviderType.SqlServer;
                            break;
                        case "AZURESQL":
                            returnValue.DatabaseType = ProviderType.Azure;
                            break;
                    }
                    returnValue.ProviderName = returnValue.IsOracle ? 
                        "Oracle.ManagedDataAccess.Client" : 
                        "System.Data.SqlClient";
                }
                else if (node.Name.StartsWith("Connect_", StringComparison.OrdinalIgnoreCase))
                {
                    returnValue.ServerName = node.InnerText;
                }
                else if (node.Name.StartsWith("Schema_", StringComparison.OrdinalIgnoreCase))
                {
                    // Schema names are kept upper-case, in invariant culture.
                    returnValue.SchemaName = node.InnerText.ToUpper(CultureInfo.InvariantCulture);
                }
                else if (node.Name.StartsWith("Database_", StringComparison.OrdinalIgnoreCase))
                {
                    returnValue.DatabaseName = node.InnerText;
                }
                else if (node.Name.StartsWith("ProjectGUID_", StringComparison.OrdinalIgnoreCase))
                {
                    returnValue.ProjectGuid = node.InnerText;
                }
                else if (node.Name.StartsWith("DBLoginUsers_", StringComparison.OrdinalIgnoreCase))
                {
                    // We now have access to a list of the node's children.
                    // We don't know how many children, so loop though them.
                    string loginNameNonSuper = string.Empty;
                    string windowLoginName = string.Empty;
                    string encryptedPassword = string.Empty;
                    // Each child is one user entry; its value nodes are read in full before the
                    // match test, so field order inside the entry does not matter.
                    foreach (object child in node.ChildNodes)
                    {
                        foreach (XmlNode valueNode in ((XmlNode)child).ChildNodes)
                        {
                            if (valueNode.Name.StartsWith("UserName_", StringComparison.OrdinalIgnoreCase))
                            {
                                loginNameNonSuper = valueNode.InnerText;
                            }
                            else if (valueNode.Name.StartsWith("WindowLoginName", StringComparison.OrdinalIgnoreCase))
                            {
                                windowLoginName = valueNode.InnerText.ToUpper(CultureInfo.InvariantCulture);
                            }
                            else if (valueNode.Name.StartsWith("Password_", StringComparison.Ordinal))
                            {
                                encryptedPassword = valueNode.InnerText;
                            }
                        }

                        // The three fields are not reset between entries, so an entry missing a
                        // tag keeps the value from the previous entry; the first matching entry
                        // wins.
                        if (string.Compare(windowLoginName, superUser, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // This is the one we want.
                            returnValue.DbLogOnName = loginNameNonSuper;

                            // Decrypt the password.
                            if (!string.IsNullOrWhiteSpace(encryptedPassword))
                            {
                                // Decrypt
                                string message = string.Empty;
                                string decrypted = LegacyPassword.DecryptTksPassword(encryptedPassword, ref message);
                                // A failed or blank decryption leaves DbPassword unset, and the
                                // message is written only on success.
                                if (!string.IsNullOrWhiteSpace(decrypted))
                                {
                                    returnValue.DbPassword = decrypted;
                                    Console.WriteLine(message);
                                }
                            }

                            returnValue.WindowLogOn = user;

                            // We got all we needed, so leave node recursion.
                            break;
                        }
                    }
                }
            }

            // For Oracle with no schema given, the matched login name serves as the schema; it
            // stays empty if no user matched.
            if (string.IsNullOrWhiteSpace(returnValue.SchemaName) && returnValue.IsOracle)
            {
                returnValue.SchemaName = returnValue.DbLogOnName;
            }

            return returnValue;
        }
    }
}
