/*
 * Gathers the psi value and psi/ft gradient from each minimum horizontal stress model; a pair
 * stays zero when its model is disabled and becomes NaN when its inputs fail that model's checks.
 */
namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class MinHorizontalStressOutputs
    {
        public double EatonMinHorizontalStressValuePsi;
        public double EatonMinHorizontalStressGradientPsiPerFoot;

        public double AndersonMinHorizontalStressValuePsi;
        public double AndersonMinHorizontalStressGradientPsiPerFoot;

        public double MattKellyMinHorizontalStressValuePsi;
        public double MattKellyMinHorizontalStressGradientPsiPerFoot;

        public double BreckelsMinHorizontalStressValuePsi;
        public double BreckelsMinHorizontalStressGradientPsiPerFoot;

        public double DainesMinHorizontalStressValuePsi;
        public double DainesMinHorizontalStressGradientPsiPerFoot;

        public double TectonicStrainMinHorizontalStressValuePsi;
        public double TectonicStrainMinHorizontalStressGradientPsiPerFoot;

        /// <summary>
        /// Set to NaN, with a trace error, for an unhandled type.
        /// </summary>
        public double MinHorizontalStressCalcResult; // based on Min horiz stress calculation method chosen.
    }
}
