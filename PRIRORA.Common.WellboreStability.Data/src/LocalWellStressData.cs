using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Contains the return data when a Local Well Stress plot is requested.
    /// </summary>
    public class LocalWellStressData : ISingleDepthData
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
        /// Represents the Minimum Effective Hoop Stress.
        /// </summary>
        public double MinEffectiveHoopStress { get; set; }

        /// <summary>
        /// Represents the Maximum Effective Hoop Stress.
        /// </summary>
        public double MaxEffectiveHoopStress { get; set; }

        /// <summary>
        /// Represents the Axial Stress Component.
        /// Key = Axial Angle (degrees), Value = Axial Stress (psi)
        /// </summary>
        public Dictionary<double, double> AxialStressPsi { get; set; }

        /// <summary>
        /// Represents the Radial Stress.
        /// Key = Radial Angle (degrees), Value = Radial Stress (psi)
        /// </summary>
        public Dictionary<double, double> RadialStressPsi { get; set; }

        /// <summary>
        /// Represents the Hoop Stress Component.
        /// Key = Hoop Angle (degrees), Value = Hoop Stress (psi)
        /// </summary>
        public Dictionary<double, double> HoopStressPsi { get; set; }
    }
}
