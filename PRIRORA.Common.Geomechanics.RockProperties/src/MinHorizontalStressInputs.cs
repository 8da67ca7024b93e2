/*
 * Carries one depth point's inputs to PerformMinHorizontalStressCalc; each enabled model reads
 * only some of these properties, and MinHorizStressCalcType picks the reported result.
 */
using PRIRORA.Common.Geomechanics.Data;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class MinHorizontalStressInputs
    {
        public MinHorizontalStressInputs()
        {
            EnableEaton = true;
            EnableMatthewsKelly = true;
            EnableBreckelsVanEekelen = true;
            EnableAnderson = true;
            EnableDaines = true;
            EnableTectonicStrain = true;
        }

        /// <summary>
        /// When false, the Breckels-Van Eekelen output is just PorePressurePsi and its gradient,
        /// with no depth formula.
        /// </summary>
        public bool BelowGroundLevel { get; set; }

        public bool EnableEaton { get; set; }

        public bool EnableMatthewsKelly { get; set; }

        public bool EnableBreckelsVanEekelen { get; set; }

        public bool EnableAnderson { get; set; }

        public bool EnableDaines { get; set; }

        public bool EnableTectonicStrain { get; set; }

        /// <summary>
        /// Zero leaves the Eaton, Anderson and Matthews-Kelly results NaN and, below ground, the
        /// Breckels result too.
        /// </summary>
        public double TrueVerticalDepthFeet { get; set; }

        public double TrueVerticalDepthFeetSubSurface { get; set; }

        public double TrueVerticalDepthFeetKellyBushing { get; set; }

        public double VerticalStressPsi { get; set; }

        public double PorePressurePsi { get; set; }


        public double VerticalStressGradientPsiPerFoot { get; set; }

        public double PorePressureGradientPsiPerFoot { get; set; }

        public double KiAtDepth { get; set; }

        /// <summary>
        /// Exactly 1 leaves the Eaton, Anderson, Daines and tectonic-strain results NaN, since each
        /// divides by 1 minus this ratio.
        /// </summary>
        public double PoissonRatio { get; set; }

        public double BiotFactor { get; set; }

        public BreckelsVanEekelenPpnModel BAndVEPpnModel { get; set; }

        /// <summary>
        /// Depth used inside the Breckels-Van Eekelen formula, while its output gradient divides by
        /// TrueVerticalDepthFeet instead.
        /// </summary>
        public double BAndVETvdFeet { get; set; }

        public double BAndVEPpnGradientPsiPerFt { get; set; }

        public double BAndVEPpnPressurePsi { get; set; }


        public MinimumHorizontalStressType MinHorizStressCalcType { get; set; }

        public double TectonicStressGradientPsiPerFoot { get; set; }

        public double MinHorizTectonicStrain { get; set; }

        public double MaxHorizTectonicStrain { get; set; }

        public double YoungsModulusPsi { get; set; }
    }
}
