/*
 * Carries one depth point's inputs to PerformMaxHorizontalStressCalc, which runs each enabled
 * model and reports the one named by MaxHorizontalStressCalcType.
 */
using PRIRORA.Common.Geomechanics.Data;
using PRIRORA.Common.Geomechanics.Data.Enums;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class MaxHorizontalStressInputs
    {
        public MaxHorizontalStressInputs()
        {
            EnableMaxHorizontalStressShMin = true;
            EnableMaxHorizontalStressSvShMin = true;
            EnableMaxHorizontalStressTectonic = true;
        }

        public double BiotFactor { get; set; }

        public bool EnableMaxHorizontalStressShMin { get; set; }

        public bool EnableMaxHorizontalStressSvShMin { get; set; }

        public bool EnableMaxHorizontalStressTectonic { get; set; }

        /// <summary>
        /// Exactly 1 leaves the tectonic-strain results NaN.
        /// </summary>
        public double PoissonRatio { get; set; }

        public MaximumHorizontalStressType MaxHorizontalStressCalcType { get; set; }

        /// <summary>
        /// Zero skips the multiplier model, so its outputs keep their prior values, which are zero
        /// on a new outputs object.
        /// </summary>
        public double MaxHorizontalStressFactorShMin { get; set; }

        /// <summary>
        /// Zero gives MinHorizontalStress unchanged and 1 gives VerticalStressPsi, since the result
        /// is min + factor × (vertical − min).
        /// </summary>
        public double MaxHorizontalStressFactorSvShMin { get; set; }

        public double MaxHorizontalTectonicStrain { get; set; }

        public double MinHorizontalStress { get; set; }

        public double MinHorizontalTectonicStrain { get; set; }

        public double PorePressurePsi { get; set; }

        public double TrueVerticalDepthFeet { get; set; }

        public double VerticalStressPsi { get; set; }

        public double YoungsModulusPsi { get; set; }
    }
}
