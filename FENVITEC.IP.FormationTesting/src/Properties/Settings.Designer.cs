namespace FENVITEC.IP.FormationTesting.Properties
{
    /// <summary>
    /// This class is used to access settings properties.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Gets an <see cref="Settings" /> instance with access to its properties.
        /// </summary>
        /// <value>A <see cref="Settings" /> object.</value>
        public static Settings Default
        {
            get
            {
                return Settings.defaultInstance;
            }
        }
    }
}
