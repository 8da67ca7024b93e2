using System;
using PRIRORA.Common.WellboreStability.Data;
using PRIRORA.Common.WellboreStability.Data.Enums;

namespace PRIRORA.Common.WellboreStability.Engine
{
    /// <summary>
    /// The stresses at the wall of an inclined, linear elastic wellbore (Kirsch solution in
    /// borehole axes) and the failure of the wall at a mud pressure. Borehole axes: x to the high
    /// side (top of hole), y to the right, z down the hole; the angle round the hole is measured
    /// from x. Stresses are in psi, compression positive, effective stresses with the Biot factor.
    /// </summary>
    internal sealed class WellboreWall
    {
        private const double DegreesToRadians = Math.PI / 180.0;

        private readonly double sxx, syy, szz, sxy, sxz, syz;
        private readonly double poisson, biotPorePressure, ucs, coulombSlope, tensileStrength;
        private readonly double hoekBrownM, hoekBrownS, hoekBrownA;
        private readonly bool hoekBrown, checkIntactRock, checkPlanesOfWeakness;
        private readonly NearWellboreStressTensorInputs planes;

        /// <summary>The greatest far-field stress, the scale of the mud pressure searches.</summary>
        public double MaximumStress { get; private set; }

        public double TensileStrength
        {
            get { return tensileStrength; }
        }

        /// <summary>
        /// Isotropic checks the intact rock alone, Anisotropic the planes of weakness alone and
        /// Combined both. The intact rock fails by Hoek-Brown when that is the failure model, by
        /// Mohr-Coulomb otherwise.
        /// </summary>
        public WellboreWall(SingleDepthWellboreInputData d, WellboreSensitivityPlotType mode)
        {
            double[,] s = ToBoreholeAxes(d.VerticalStressPsi, d.MaxHorizontalStressPsi, d.MinHorizontalStressPsi,
                d.MaxHorizStressAzimuthRad, d.AzimuthRad, d.DeviationRad);
            sxx = s[0, 0];
            syy = s[1, 1];
            szz = s[2, 2];
            sxy = s[0, 1];
            sxz = s[0, 2];
            syz = s[1, 2];
            MaximumStress = Math.Max(d.VerticalStressPsi, Math.Max(d.MaxHorizontalStressPsi, d.MinHorizontalStressPsi));

            poisson = d.PoissonRatio;
            biotPorePressure = OrDefault(d.BiotFactor, 1.0) * d.PorePressurePsi;
            ucs = d.UnconfinedCompressiveStrengthPsi * OrDefault(d.UnconfinedCompressiveStrengthMultiplier, 1.0);
            double frictionAngle = FrictionAngleDeg(d);
            coulombSlope = Math.Pow(Math.Tan((45.0 + frictionAngle / 2.0) * DegreesToRadians), 2);
            tensileStrength = OrDefault(d.T0Psi, 0.0);

            hoekBrown = d.FailureModel == ShearFailureCriteria.HoekBrown
                && !double.IsNaN(d.HoekBrownMCoefficient) && !double.IsNaN(d.HoekBrownSCoefficient) && !double.IsNaN(d.HoekBrownACoefficient);
            hoekBrownM = d.HoekBrownMCoefficient;
            hoekBrownS = d.HoekBrownSCoefficient;
            hoekBrownA = d.HoekBrownACoefficient;

            checkIntactRock = mode != WellboreSensitivityPlotType.Anisotropic;
            checkPlanesOfWeakness = mode != WellboreSensitivityPlotType.Isotropic && HasPlanesOfWeakness(d);
            if (checkPlanesOfWeakness)
            {
                planes = new NearWellboreStressTensorInputs
                {
                    WellAzimuth = d.AzimuthRad / DegreesToRadians,
                    WellDeviation = d.DeviationRad / DegreesToRadians,
                    DipAngleOfPoW = d.PoWDipAngle,
                    DipAzimuthOfPoW = d.PoWDipAzimuth,
                    CohesionMethodOfPoW = d.CohesionMethodOfPoW,
                    CohesionPoW = d.PoWCohesionPsi,
                    UCS = ucs,
                    PoWUCSReductionFactor = d.UCSReductionFactor,
                    FrictionAnglePoW = d.PoWFrictionAngleDeg
                };
                PoWRockStrengthAnisotropyData.CalculateWellGeometry(planes);
            }
        }

        /// <summary>
        /// True when every input that the wall stresses and the intact rock strength need is set.
        /// </summary>
        public static bool HasRequiredInputs(SingleDepthWellboreInputData d)
        {
            return d != null && !double.IsNaN(d.VerticalStressPsi + d.MaxHorizontalStressPsi + d.MinHorizontalStressPsi
                + d.PorePressurePsi + d.MaxHorizStressAzimuthRad + d.AzimuthRad + d.DeviationRad + d.PoissonRatio
                + d.UnconfinedCompressiveStrengthPsi + FrictionAngleDeg(d));
        }

        public static double FrictionAngleDeg(SingleDepthWellboreInputData d)
        {
            return double.IsNaN(d.FrictionAngleDeg) ? Math.Atan(d.CoefficientOfFriction) / DegreesToRadians : d.FrictionAngleDeg;
        }

        private static bool HasPlanesOfWeakness(SingleDepthWellboreInputData d)
        {
            double cohesion = d.CohesionMethodOfPoW == PoWCohesionTypes.UserDefinedCohesion ? d.PoWCohesionPsi : d.UCSReductionFactor;
            return !double.IsNaN(d.PoWDipAngle + d.PoWDipAzimuth + d.PoWFrictionAngleDeg + cohesion);
        }

        public static double OrDefault(double value, double defaultValue)
        {
            return double.IsNaN(value) ? defaultValue : value;
        }

        /// <summary>
        /// The far-field stress tensor in borehole axes: the principal stresses (maximum
        /// horizontal along its azimuth, minimum horizontal across it, vertical down) in north,
        /// east, down axes, rotated by S_bh = M^T S M, where the columns of M are the borehole
        /// axes in north, east, down (the rotation PoWRockStrengthAnisotropyData uses the other
        /// way).
        /// </summary>
        public static double[,] ToBoreholeAxes(double sv, double sHmax, double sHmin, double sHmaxAzimuthRad, double wellAzimuthRad, double deviationRad)
        {
            double ch = Math.Cos(sHmaxAzimuthRad), sh = Math.Sin(sHmaxAzimuthRad);
            double[,] geographic =
            {
                { sHmax * ch * ch + sHmin * sh * sh, (sHmax - sHmin) * ch * sh, 0 },
                { (sHmax - sHmin) * ch * sh, sHmax * sh * sh + sHmin * ch * ch, 0 },
                { 0, 0, sv }
            };
            double ca = Math.Cos(wellAzimuthRad), sa = Math.Sin(wellAzimuthRad);
            double cd = Math.Cos(deviationRad), sd = Math.Sin(deviationRad);
            double[,] m =
            {
                { cd * ca, -sa, sd * ca },
                { cd * sa, ca, sd * sa },
                { -sd, 0, cd }
            };
            var result = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < 3; k++)
                        for (int l = 0; l < 3; l++)
                            sum += m[k, i] * geographic[k, l] * m[l, j];
                    result[i, j] = sum;
                }
            return result;
        }

        /// <summary>
        /// Effective radial, hoop and axial stress and the hoop-axial shear at the wall, at an
        /// angle from the high side and a mud pressure.
        /// </summary>
        public void StressesAt(double angleDeg, double mudPressurePsi, out double radial, out double hoop, out double axial, out double hoopAxialShear)
        {
            double theta = angleDeg * DegreesToRadians;
            double cos2 = Math.Cos(2 * theta), sin2 = Math.Sin(2 * theta);
            double deviatoric = 2 * (sxx - syy) * cos2 + 4 * sxy * sin2;
            radial = mudPressurePsi - biotPorePressure;
            hoop = sxx + syy - deviatoric - mudPressurePsi - biotPorePressure;
            axial = szz - poisson * deviatoric - biotPorePressure;
            hoopAxialShear = 2 * (syz * Math.Cos(theta) - sxz * Math.Sin(theta));
        }

        /// <summary>The greatest and least principal stress in the plane of the wall.</summary>
        private static void TangentialPrincipal(double hoop, double axial, double shear, out double max, out double min)
        {
            double centre = (hoop + axial) / 2;
            double radius = Math.Sqrt((hoop - axial) * (hoop - axial) / 4 + shear * shear);
            max = centre + radius;
            min = centre - radius;
        }

        public bool FailsInShear(double angleDeg, double mudPressurePsi)
        {
            double radial, hoop, axial, shear;
            StressesAt(angleDeg, mudPressurePsi, out radial, out hoop, out axial, out shear);
            if (checkIntactRock)
            {
                double max, min;
                TangentialPrincipal(hoop, axial, shear, out max, out min);
                double sigma1 = Math.Max(max, radial), sigma3 = Math.Min(min, radial);
                double strength = hoekBrown
                    ? sigma3 + ucs * Math.Pow(Math.Max(0.0, hoekBrownM * sigma3 / ucs + hoekBrownS), hoekBrownA)
                    : ucs + coulombSlope * sigma3;
                if (sigma1 >= strength)
                    return true;
            }
            if (checkPlanesOfWeakness)
            {
                planes.CircumferentialWellAngleFromTOC = angleDeg;
                planes.RadialStress = radial;
                planes.HoopStress = hoop;
                planes.AxialStress = axial;
                planes.HoopAxialShearStress = shear;
                double normal, planeShear;
                return PoWRockStrengthAnisotropyData.Calculate(planes, out normal, out planeShear);
            }
            return false;
        }

        /// <summary>
        /// Width of one breakout in degrees (out of 180): the failed part of the circumference,
        /// sampled each degree, halved for the two opposite breakouts. Counting stops past
        /// stopAboveDeg.
        /// </summary>
        public double BreakoutWidthDeg(double mudPressurePsi, double stopAboveDeg = 180.0)
        {
            int failed = 0;
            for (int angle = 0; angle < 360; angle++)
            {
                if (FailsInShear(angle, mudPressurePsi) && ++failed / 2.0 > stopAboveDeg)
                    break;
            }
            return failed / 2.0;
        }

        /// <summary>The least effective principal stress in the wall round the hole (tension negative).</summary>
        public double LeastWallStress(double mudPressurePsi)
        {
            double least = double.MaxValue;
            for (int angle = 0; angle < 360; angle++)
            {
                double radial, hoop, axial, shear, max, min;
                StressesAt(angle, mudPressurePsi, out radial, out hoop, out axial, out shear);
                TangentialPrincipal(hoop, axial, shear, out max, out min);
                least = Math.Min(least, min);
            }
            return least;
        }

        /// <summary>
        /// The least mud pressure that keeps the breakout width within allowedDeg: the first
        /// stable pressure met stepping up from zero, refined by bisection. NaN when no pressure
        /// up to twice the greatest stress does.
        /// </summary>
        public double RequiredMudPressurePsi(double allowedDeg)
        {
            return FirstPressure(mud => BreakoutWidthDeg(mud, allowedDeg) <= allowedDeg, 2.0);
        }

        /// <summary>
        /// The mud pressure at which a tensile (hydraulic) fracture starts: the least effective
        /// wall stress reaches minus the tensile strength. NaN when none up to three times the
        /// greatest stress.
        /// </summary>
        public double FractureInitiationPressurePsi()
        {
            return FirstPressure(mud => LeastWallStress(mud) <= -tensileStrength, 3.0);
        }

        private double FirstPressure(Func<double, bool> reached, double rangeFactor)
        {
            if (reached(0.0))
                return 0.0;
            double top = rangeFactor * MaximumStress, step = top / 400;
            for (double low = 0.0, high = step; high <= top + step / 2; low = high, high += step)
            {
                if (reached(high))
                    return Bisect(low, high, reached);
            }
            return double.NaN;
        }

        /// <summary>The boundary between low (not reached) and high (reached), to 30 halvings.</summary>
        public static double Bisect(double low, double high, Func<double, bool> reached)
        {
            for (int i = 0; i < 30; i++)
            {
                double middle = (low + high) / 2;
                if (reached(middle))
                    high = middle;
                else
                    low = middle;
            }
            return high;
        }
    }
}
