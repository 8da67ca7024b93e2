using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Contains the result data returned when the user selects 'Pore Pressure Sensitivity' plot.
    /// </summary>
    public class PorePressureSensitivityData : ISingleDepthData
    {
        /// <summary>
        /// Backing field for Inputs; null until assigned.
        /// </summary>
        private SingleDepthWellboreInputData _inputs;

        /// <summary>
        /// Contains the inputs used in the calculations.
        /// </summary>
        public SingleDepthWellboreInputData Inputs
        {
            get
            {
                return _inputs;
            }
            set
            {
                _inputs = value;
            }
        }

        /// <summary>
        /// Contains the key/value pairs for Pore Pressure (ppg) vs Mudweight Required.
        /// Key = Pore Pressure (ppg), Value = Mudweight Required (ppg).
        /// </summary>
        public Dictionary<double, double> MudweightsPpg { get; set; }
    }
}
