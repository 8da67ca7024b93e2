/*
 * Holds each maximum horizontal stress model's psi value and psi/ft gradient, plus the pair picked
 * by MaxHorizontalStressCalcType, or NaN for an unhandled type.
 */
namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class MaxHorizontalStressOutputs
    {
        public double MaxHorizontalStressShMinPsi;
        public double MaxHorizontalStressShMinGradPsiPerFoot;
        public double MaxHorizontalStressSvShMinPsi;
        public double MaxHorizontalStressSvShMinGradPsiPerFoot;
        public double MaxHorizontalStressTectonicStrainPsi;
        public double MaxHorizontalStressTectonicStrainGradPsiPerFoot;

        public double MaxHorizontalStressCalcResultPsi;
        public double MaxHorizontalStressCalcGradResultPsiPerFoot;
    }
}
