/*
 * Carries one near-wellbore stress state, plus the well and plane-of-weakness geometry, through
 * the PoWRockStrengthAnisotropyData calculations. Those calculations also write into it:
 * CalculateWellGeometry fills the cached trigonometric fields from the degree inputs, and
 * Calculate overwrites the two owned tensors with the rotated stresses. So one instance is mutable
 * state shared between those steps.
 */
using PRIRORA.Common.WellboreStability.Data.Enums;

namespace PRIRORA.Common.WellboreStability.Data
{
    public class NearWellboreStressTensorInputs
    {
        public double CircumferentialWellAngleFromTOC { get; set; }
        public double RadialStress { get; set; }
        public double HoopStress { get; set; }
        public double AxialStress { get; set; }
        public double RadialHoopShearStress { get; set; }
        public double RadialAxialShearStress { get; set; }
        public double HoopAxialShearStress { get; set; }
        public double WellAzimuth { get; set; }
        public double WellDeviation { get; set; }
        public double DipAngleOfPoW { get; set; }
        public double DipAzimuthOfPoW { get; set; }
        public PoWCohesionTypes CohesionMethodOfPoW { get; set; }
        public double CohesionPoW { get; set; }
        public double UCS { get; set; }
        public double PoWUCSReductionFactor { get; set; }
        public double FrictionAnglePoW { get; set; }

        /// <summary>
        /// Stays NaN until assigned, so an unset gradient is distinguishable from zero.
        /// </summary>
        public double HydraulicFractureGradient { get { return _hfg; } set { _hfg = value; } }

        private double _hfg = double.NaN;

        /// <summary>
        /// Overwritten by the cylindrical-to-orthogonal transform and read by the next transform
        /// into north-east-down.
        /// </summary>
        public NearWellboreStressTensorOrthogonalCoordinates stressTensorOrtho = new NearWellboreStressTensorOrthogonalCoordinates();

        public NearWellboreStressTensorNEDownCoordinates stressTensorNEV = new NearWellboreStressTensorNEDownCoordinates();

        // Derived parameters
        public double cosRadWellDeviation { get; set; }
        public double sinRadWellDeviation { get; set; }
        public double cosRadWellAzimuth { get; set; }
        public double sinRadWellAzimuth { get; set; }
        public double cosRadDipAngleOfPoW { get; set; }
        public double sinRadDipAngleOfPoW { get; set; }
        public double cosRadDipAzimuthOfPoW { get; set; }
        public double sinRadDipAzimuthOfPoW { get; set; }
        /// <summary>
        /// These two are tan(phi) and tan(45 + phi/2) for FrictionAnglePoW, used by the
        /// shear-strength line; like the other caches they stay zero until CalculateWellGeometry
        /// runs.
        /// </summary>
        public double tanFrictionAngle { get; set; }
        public double tanHalfFrictionAnglePlus45 { get; set; }
        public int DegreeStep { get; set; }
    }
}
