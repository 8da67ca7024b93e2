/*
 * Holds serializable per-project settings for drawdown handling, flowrate and volume value
 * sources, and the lists of status values, value sources and checked columns. The constructor
 * fills each setting with a default.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.FormationTesting.Analysis.Data;

namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    [Serializable]
    public class ProjectPreferences
    {
        private bool _treatMultipleDrawdownsAsSingle;
        private string _volumeValueSource;
        private string _flowrateValueSource;
        private FlowrateOption _flowrateForPermeability;
        private List<string> _analysisStatusValues;
        private List<string> _testStatusValues;
        private List<string> _volumeValueSources;
        private List<string> _flowrateValueSources;
        private List<string> _checkedModelValues;
        private List<string> _checkedMiscValues;

        public ProjectPreferences()
        {
            // The volume and flowrate source choices start as null and keep that value until
            // assigned.
            _treatMultipleDrawdownsAsSingle = false;
            _volumeValueSource = null;
            _flowrateValueSource = null;
            _flowrateForPermeability = FlowrateOption.Maximum;
            _testStatusValues = new List<string>();
            _testStatusValues.AddRange(new string[] { "Lost Seal", "Tight", "High Perm", "Medium Perm", "Low Perm", "Supercharged" });
            _analysisStatusValues = new List<string>();
            // FilterCollection.CheckTest compares a test's AnalysisStatus with the exact text "Bad
            // Test", so that entry must keep this spelling for the ShowBadTests switch to take
            // effect.
            _analysisStatusValues.AddRange(new string[] { "Not Analysed", "DD Analysis only", "DD and BU Analysis", "Bad Test" });
            _volumeValueSources = new List<string>();
            _volumeValueSources.AddRange(new string[] { "Volume Curve", "Flowrate Curve", "Model Value" });
            _flowrateValueSources = new List<string>();
            _flowrateValueSources.AddRange(new string[] { "Flowrate Curve", "Volume Curve" });
            _checkedModelValues = new List<string>();
            // These are the same four defaults that CheckedMiscValues restores when the field is
            // null, so the two lists must be changed together.
            _checkedMiscValues = new List<string>(new string[] { "WellColumn", "DrawdownColumn", "DepthColumn", "TVDSSColumn" });

        }

        public bool TreatMultipleDrawdownsAsSingle
        {
            get { return _treatMultipleDrawdownsAsSingle; }
            set { _treatMultipleDrawdownsAsSingle = value; }
        }


        public string VolumeValueSource
        {
            get { return _volumeValueSource; }
            set { _volumeValueSource = value; }
        }

        public string FlowrateValueSource
        {
            get { return _flowrateValueSource; }
            set { _flowrateValueSource = value; }
        }

        public FlowrateOption FlowrateForPermeability
        {
            get { return _flowrateForPermeability; }
            set { _flowrateForPermeability = value; }
        }

        /// <summary>
        /// This property has no setter, but it returns the stored list itself, so callers can add
        /// or remove entries in place.
        /// </summary>
        public List<string> AnalysisStatusValues
        {
            get { return _analysisStatusValues; }
        }

        public List<string> TestStatusValues
        {
            get { return _testStatusValues; }
            set { _testStatusValues = value; }
        }

        public List<string> VolumeValueSources
        {
            get { return _volumeValueSources; }
        }

        public List<string> FlowrateValueSources
        {
            get { return _flowrateValueSources; }
        }

        public List<string> CheckedModelValues
        {
            get { return _checkedModelValues; }
            set { _checkedModelValues = value; }
        }

        /// <summary>
        /// When the field is null, as after null is assigned through the setter, the getter
        /// recreates the four default columns, so callers never receive null.
        /// </summary>
        public List<string> CheckedMiscValues
        {
            get {
                if (_checkedMiscValues == null) {
                    _checkedMiscValues = new List<string>(new string[] { "WellColumn", "DrawdownColumn", "DepthColumn", "TVDSSColumn" });
                }
                
                return _checkedMiscValues; }
            set { _checkedMiscValues = value; }
        }
    }
}
