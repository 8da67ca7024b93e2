using System.Xml;

namespace Callemex.IO
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed class AuthorSettings : System.Configuration.ApplicationSettingsBase
    {
        private static AuthorSettings defaultInstance = (AuthorSettings)System.Configuration.SettingsBase.Synchronized(new AuthorSettings());

        string _path = "";

        public static AuthorSettings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("Author.config")]
        public string FileName
        {
            get { return (string)this["FileName"]; }
        }

        public string Path
        {
            get => _path;

            set
            {
                _path = value;
                SharedDocument = null;
                OnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Path"));
            }
        }

        public XmlDocument SharedDocument { get; set; }
    }
}
