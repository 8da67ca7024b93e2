/*
 * Represents a database well in the field model. Initialise runs the base setup and then, only for
 * DbModelSettings, looks up the current tool and well diagram by the well's formatted name. It
 * creates a DbWellbore and a DbWellDiagram for whichever of them is found. The name is built once
 * from the well's display name and database number and then cached.
 */
using FENVITEC.FieldModel;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.API;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace FENVITEC.IP.DBFieldModel
{
    public class DbWell : WellBase
    {
        private IWell _ipWell;

        public static string FormatWellName(string displayName, int databaseNumber)
        {
            // For display name Alpha and database number 3 this gives "Alpha (3)".
            return string.Format("{0} ({1})", displayName, databaseNumber);
        }

        internal IWell IpWell
        {
            get { return _ipWell; }
        }

        public override string Name
        {
            get
            {
                // An empty cached value means the name has not been built yet; after the first
                // read the well reference is not consulted for the name again.
                if (_wellName == string.Empty)
                {
                    _wellName = FormatWellName(_ipWell.DisplayName, _ipWell.DatabaseNumber);
                }
                return _wellName;
            }
        }

        private string _wellName = string.Empty;

        public DbWell(int fieldID, IWell ipWell) : base(fieldID)
        {
            _ipWell = ipWell;
        }
        
        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);

            var settings = modelSettings as DbModelSettings;
            if (settings == null)
                return;

            LoadWellbore(settings);
            LoadWellDiagram(settings);
        }

        private void LoadWellbore(DbModelSettings dbModelSettings)
        {
            // The tool is only checked for existence here; the wellbore loads its own tool from
            // the settings.
            var tool = dbModelSettings.GetCurrentTool(Name);
            if (tool == null)
                return;

            var wellbore = new DbWellbore(FieldID,_ipWell);
            Wellbore = wellbore;
        }

        private void LoadWellDiagram(DbModelSettings dbModelSettings)
        {
            var ipWellDiagram = dbModelSettings.GetCurrentWellDiagram(Name);
            if (ipWellDiagram == null)
                return;

            var model = new DbWellDiagram(FieldID, this, ipWellDiagram);
            WellDiagram = model;
        }
        
        public override void ClearData()
        {
            UnsubscribeFromEvents();
            _ipWell = null;
        }
    }
}
