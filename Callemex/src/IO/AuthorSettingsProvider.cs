/*
 * Points the portable settings provider at the file name and path held in AuthorSettings.Default,
 * and lazily builds one XmlDocument that is cached on that same shared settings object.
 */
using System.Xml;
using CodeProject.Settings;

namespace Callemex.IO
{
    public class AuthorSettingsProvider : PortableSettingsProvider
    {
        public override string SettingsFileName
        {
            get { return AuthorSettings.Default.FileName; }
        }

        public override string SettingsPath
        {
            get { return AuthorSettings.Default.Path; }
        }

        public override XmlDocument SettingsXml
        {
            get
            {
                // If this is a new Document, then create the XmlNodes
                if (AuthorSettings.Default.SharedDocument == null)
                {
                    // Built once; later reads return the cached document.
                    AuthorSettings.Default.SharedDocument = CreateSettingsXml(SettingsPath, SettingsFileName);
                }
                return AuthorSettings.Default.SharedDocument;
            }
        }
    }
}
