/*
 * Holds one scenario row of the synthetic seismogram form: the scenario's name and type, the P, S
 * and density input curves with their types and units, the output set suffix and name, the gather
 * and reflectivity curve names, and two inclusion flags. Curve numbers are plain ints, so a curve
 * that was never set reads as 0 rather than as no selection.
 */
using System;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;

namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Models an individual set of parameters for a synthetic seismogram scenario, as provided in the synthetic seismogram form
    /// </summary>
    [Serializable]
    public class SyntheticSeismogramScenarioParameters
    {
        public SyntheticSeismogramScenarioParameters()
        {
            // New scenarios start selected, while IsIncluded and ShouldSaveReflectivity start
            // false.
            Selected = true;
        }
        public bool IsIncluded
        {
            get;
            set;
        }

        public string ScenarioName
        {
            get;
            set;
        }

        public ScenarioType ScenarioType
        {
            get;
            set;
        }

        public InputCurveType PCurveType
        {
            get;
            set;
        }

        public int PCurveNumber
        {
            get;
            set;
        }

        public string PCurveUnits
        {
            get;
            set;
        }

        public InputCurveType SCurveType
        {
            get;
            set;
        }

        public int SCurveNumber
        {
            get;
            set;
        }

        public string SCurveUnits
        {
            get;
            set;
        }

        public int DensityCurveNumber
        {
            get;
            set;
        }

        public string DensityCurveUnits
        {
            get;
            set;
        }

        public string OutputSetSuffix
        {
            get;
            set;
        }

        public string OutputSetName
        {
            get;
            set;
        }

        public string GatherCurveName
        {
            get;
            set;
        }

        public bool ShouldSaveReflectivity
        {
            get;
            set;
        }

        public string ReflectivityCurveName
        {
            get;
            set;
        }

        public string ScenarioDisplayName
        {
            get
            {
                // Combines the name and suffix, so name "Gas" with suffix "G" gives "Gas (G)". A
                // null part is formatted as empty, giving "Gas ()".
                return string.Format( "{0} ({1})", ScenarioName, OutputSetSuffix );
            }
        }

        /// <summary>
        /// Separate from IsIncluded; nothing in this class keeps the two flags in step.
        /// </summary>
        public bool Selected
        {
            get;
            set;
        }
    }
}
