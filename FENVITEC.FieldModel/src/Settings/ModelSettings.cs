/*
 * Typed accessors over the base settings store: visibility flags are read and written as booleans
 * under any key the caller supplies, while the database location and working directory are strings
 * under fixed keys. Nested property types choose the value type and default for each group: an
 * empty string for the two paths and false for visibility.
 */
using System.Text;

namespace FENVITEC.FieldModel.Settings
{
    public class ModelSettings : SettingsBase
    {
        #region Const
        /// <summary>
        /// Key strings passed to the base store. The two path properties below share the DataSource
        /// property type and differ only by these keys.
        /// </summary>
        public static readonly string DATABASE_LOCATION = "DATABASE_LOCATION";
        public static readonly string WORKING_DIRECTORY = "WORKING_DIRECTORY";
        #endregion

        #region Public Get/Set

        public bool GetVisible(string key)
        {
            return this.GetBool<Visible>(key);
        }

        public void SetVisible(string key, bool value)
        {
            this.SetBool<Visible>(key, value);
        }

        public string DataBaseLocation
        {
            get
            {
                return this.GetString<DataSource>(DATABASE_LOCATION);
            }
            set
            {
                this.SetString<DataSource>(DATABASE_LOCATION, value);
            }
        }
        public string WorkingDirectory
        {
            get
            {
                return this.GetString<DataSource>(WORKING_DIRECTORY);
            }
            set
            {
                this.SetString<DataSource>(WORKING_DIRECTORY, value);
            }
        }
        #endregion
    #region Subclasses
        public class DataSource : Property<string>
        {
            public override string DefaultValue
            {
                get { return ""; }
            }
        }
        public class Visible : Property<bool>
        {
            public override bool DefaultValue
            {
                get { return false; }
            }
        }
        #endregion
    }
}
