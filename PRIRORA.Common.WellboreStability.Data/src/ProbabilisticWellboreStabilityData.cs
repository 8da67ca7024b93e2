using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Represents the return type of the Probabilistic Wellbore Stability algorithm.
    /// </summary>
    public class ProbabilisticWellboreStabilityData : ISingleDepthData
    {
        /// <summary>
        /// Backing field for Inputs; null until assigned.
        /// </summary>
        private SingleDepthWellboreInputData _inputs;
        /// <summary>
        /// Inputs to the calculations.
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
        /// x = Effective Horizontal Stress(psi) y = Pore Pressure (ppg)
        /// Keys have been times 1000, i.e. 0.001 bar resolution.
        /// </summary>
        public List<PrecisePoint> PorePressurePsi { get; set; }

        /// <summary>
        /// x = Effective Horizontal Stress (psi) y = Shear Failure Mudweight (ppg)
        /// Keys have been times 1000, i.e. 0.001 bar resolution.
        /// </summary>
        public List<PrecisePoint> ShearFailurePsi { get; set; }

        /// <summary>
        /// x = Effective Horizontal Stress (psi) y = Mudweight for Target Stable Break Out
        /// Keys have been times 1000, i.e. 0.001 bar resolution.
        /// </summary>
        public List<PrecisePoint> MudWeightForBreakoutPsi { get; set; }

        /// <summary>
        /// Contains the Effective Horizontal Stress with exactly equal probablity.
        /// x = Effective Horizontal Stress (psi) y = Shmin Probability Density
        /// Keys have been times 1000, i.e. 0.001 bar resolution.
        /// </summary>
        public List<PrecisePoint> SHMinPsi { get; set; }

        /// <summary>
        /// Contains the probabilistic hydraulic fracture gradients.
        /// x = HFG (psi) y = Probability Density
        /// Keys have been times 1000, i.e. 0.001 bar resolution.
        /// </summary>
        public List<PrecisePoint> HydraulicFractureGradientPsi { get; set; }

        /// <summary>
        /// This list is not documented like the others; its axes are not defined here.
        /// </summary>
        public List<PrecisePoint> ShearBreakoutAnisotropicEMW { get; set; }
    }
}
