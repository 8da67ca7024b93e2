using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Contains the return data when a Damage Angle plot is requested.
    /// </summary>
    public class DamageAngleData : ISingleDepthData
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
        /// Represents the Borehole Damage vs.Azimuth. Dependent data is measured azimuth refrenced from the minimum horizontal stress direction.
        /// Key = Borehole Damages, Value = Corresponding Mudweight
        /// </summary>
        public Dictionary<double, double> BreakoutMwPpg { get; set; }

        /// <summary>
        /// Represents the Pore Pressure.
        /// </summary>
        public double PorePressurePpg { get; set; }

        /// <summary>
        /// Represents the Planned Mudweight.
        /// </summary>
        public double PlannedMudweightPpg { get; set; }

        /// <summary>
        /// Represents the Max Allowable Breakout Percentage.
        /// </summary>
        public double MaxAllowableBreakoutPercentage { get; set; }

        /// <summary>
        /// Represents the Min Horizontal Stress.
        /// </summary>
        public double MinHorizontalStressPpg { get; set; }

        /// <summary>
        /// Yes if the well is safe for all conditions, no otherwise.
        /// </summary>
        public bool SafeForAllConditions { get; set; }
    }
}
