using System;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Stress polygon at one depth: the horizontal stresses allowed by frictional faulting for the
    /// vertical stress, and the shear and tensile failure lines (maximum horizontal stress, psi,
    /// at minimum horizontal stresses spaced evenly across the polygon).
    /// </summary>
    public class StressPolygonData : ISingleDepthData
    {
        public SingleDepthWellboreInputData Inputs { get; set; }

        public double PlannedMudWeightPsi { get; set; } = double.NaN;

        public double[] ShearFailureLine { get; set; }

        public double[] TensileFailureLine { get; set; }

        /// <summary>
        /// The frictional faulting limits of the horizontal stresses: (S1 - Pp) / (S3 - Pp) may
        /// not exceed (sqrt(mu^2 + 1) + mu)^2, mu = tan(fault friction angle). The minimum is the
        /// least horizontal stress for normal faulting, the maximum the greatest for reverse
        /// faulting. For example Sv 10000, Pp 4500 and mu 0.6 give about 1763 and 17157 above Pp.
        /// </summary>
        public void CalculateStressValueConstaintsPsi(double faultFrictionAngleRadians, out double minStressPsi, out double maxStressPsi)
        {
            double mu = Math.Tan(faultFrictionAngleRadians);
            double limit = Math.Pow(Math.Sqrt(mu * mu + 1) + mu, 2);
            double effectiveVertical = Inputs.VerticalStressPsi - Inputs.PorePressurePsi;
            minStressPsi = effectiveVertical / limit + Inputs.PorePressurePsi;
            maxStressPsi = effectiveVertical * limit + Inputs.PorePressurePsi;
        }
    }
}
