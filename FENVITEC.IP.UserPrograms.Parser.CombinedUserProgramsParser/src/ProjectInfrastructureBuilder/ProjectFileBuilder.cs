/*
 * Produces the build files for a user program in a chosen directory: a UserProgram.vbproj made
 * from a template project file, and a CompileVB.bat that runs msbuild on it. The constructor loads
 * the template and already creates or truncates the target project file, so CreateProjectFile must
 * be called afterwards to fill that file and close its writer. CreateProjectFile gives the project
 * a fresh ProjectGuid and adds two assembly references that point into the IP directory. Both
 * creation methods catch any exception, show an error message box and return false.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ProjectInfrastructureBuilder
{
    public class ProjectFileBuilder
    {
        const string falseXmlRepresentation = "False";
        const string buildScriptName = "CompileVB.bat"; //name of the file used to compile the user program
        const string projectFileName = "UserProgram.vbproj";
        XmlDocument projectDocument;
        XmlTextWriter myWriter;
        public ProjectFileBuilder(string projectDirectoryOutputPath, string projectFileSourcePath)
        {
            // The path is joined with a plain backslash, e.g. C:\Out gives
            // C:\Out\UserProgram.vbproj.
            string targetFile = string.Format("{0}\\{1}", projectDirectoryOutputPath, projectFileName);

            projectDocument = new XmlDocument();
            projectDocument.PreserveWhitespace = true;
            projectDocument.Load(projectFileSourcePath);

            // The target file is opened here and stays empty until CreateProjectFile saves the
            // document into it.
            StreamWriter streamWriter = new StreamWriter(File.Open(targetFile, FileMode.Create));
            myWriter = new XmlTextWriter(streamWriter);
        }

        public bool CreateProjectFile(string ipDirectoryPath)
        {
            bool ok = true;
            try
            {
                XmlNodeList elements = projectDocument.GetElementsByTagName("ItemGroup");
                // References go into the third ItemGroup of the template; with fewer than three
                // this is null, and the later AppendChild throws into the catch.
                XmlNode references = elements[2];

                XmlNode guid = projectDocument.GetElementsByTagName("ProjectGuid")[0];
                // A new upper-case GUID on each call gives every generated project its own
                // identity.
                guid.InnerXml = Guid.NewGuid().ToString().ToUpper();

                AddReferenceElement("FENVITEC.IP.Utils", ipDirectoryPath, references, projectDocument);
                AddReferenceElement("FENVITEC.IP.UserProgDotNetInterface", ipDirectoryPath, references, projectDocument);

                projectDocument.Save(myWriter);
                myWriter.Flush();
            }
            catch
            {
                MessageBox.Show("Could not create project file", "User App Creation Failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }
            finally { myWriter.Close(); }
            return ok;
        }

        /// <summary>
        /// Creates a batch script used to compile the user program into a DLL
        /// </summary>
        /// <param name="userProgramPath">Path of the destination of the build script</param>
        /// <returns>Whether the operation was successful or not</returns>
        public bool CreateBuildScript(string userProgramPath)
        {
            bool ok = true;
            string targetFile = string.Format("{0}\\{1}", userProgramPath, buildScriptName);
            StreamWriter batWriter = null;
            try
            {
                batWriter = new StreamWriter(File.Open(targetFile, FileMode.Create));
                // The script prefers a v4.5* framework folder, then v4.0*, then v3.5*; within a
                // pattern, for /d leaves frameworkDir at the last matching folder.
                batWriter.WriteLine(@"if exist %windir%\Microsoft.NET\Framework\v4.5* (");
                batWriter.WriteLine("\tfor /d %%d in (%windir%\\Microsoft.NET\\Framework\\v4.5*) do (");
                batWriter.WriteLine("\t\t\tset frameworkDir=%%d");
                batWriter.WriteLine("\t\t)");
                batWriter.WriteLine(") else (");
                batWriter.WriteLine("\tif exist %windir%\\Microsoft.NET\\Framework\\v4.0* (");
                batWriter.WriteLine("\t\tfor /d %%d in (%windir%\\Microsoft.NET\\Framework\\v4.0*) do (");
                batWriter.WriteLine("\t\t\tset frameworkDir=%%d");
                batWriter.WriteLine("\t\t)");
                batWriter.WriteLine("\t) else (");
                batWriter.WriteLine("\t\trem We cannot have IP without at least .NET 3.5");
                batWriter.WriteLine("\t\tfor /d %%d in (%windir%\\Microsoft.NET\\Framework\\v3.5*) do (");
                batWriter.WriteLine("\t\t\tset frameworkDir=%%d");
                batWriter.WriteLine("\t\t)");
                batWriter.WriteLine("\t)");
                batWriter.WriteLine(@")");
                batWriter.WriteLine("Set Path=Path;\"%frameworkDir%\"");
                batWriter.WriteLine();
                // The project is named without a directory, so msbuild resolves it against the
                // script's working directory.
                batWriter.WriteLine(string.Format(@"msbuild {0}", projectFileName));
                batWriter.WriteLine();
                batWriter.WriteLine("@pause" );
                batWriter.WriteLine("@exit");
            }
            catch
            {
                MessageBox.Show("Could not create buold script file", "User App Creation Failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }
            finally
            {
                if (batWriter != null)
                    batWriter.Close();
            }

            return ok;
        }

        private void AddReferenceElement(string referenceName, string referencePath, XmlNode referencesParent, XmlDocument parentDoc)
        {
            // New elements take the first Project element's namespace; created without it, they
            // would be serialised with an empty xmlns under the MSBuild default namespace.
            XmlNode projectNode = parentDoc.GetElementsByTagName("Project")[0];
            string xmlns = projectNode.NamespaceURI;

            XmlElement refNode = parentDoc.CreateElement("Reference", xmlns);
            refNode.SetAttribute("Include", referenceName);

            XmlElement specificVersionNode = parentDoc.CreateElement("SpecificVersion", xmlns);
            // SpecificVersion False lets any version of the assembly satisfy the reference, and
            // Private False keeps MSBuild from copying the DLL to the output.
            specificVersionNode.InnerXml = falseXmlRepresentation;
            XmlElement hintPathNode = parentDoc.CreateElement("HintPath", xmlns);
            // The HintPath is built as referencePath\referenceName.dll, for example
            // C:\IP\FENVITEC.IP.Utils.dll.
            hintPathNode.InnerXml = string.Format("{0}\\{1}.dll", referencePath, referenceName);
            XmlElement privateNode = parentDoc.CreateElement("Private", xmlns);
            privateNode.InnerXml = falseXmlRepresentation;

            refNode.AppendChild(specificVersionNode);
            refNode.AppendChild(hintPathNode);
            refNode.AppendChild(privateNode);

            referencesParent.AppendChild(refNode);
        }
    }
}
