/*
 * Estimates rock friction angle in degrees from well-log values with several empirical formulas,
 * each a public static method. RunCalculations computes only the formulas whose enable flag is set
 * on the data object and stores each in its own field. It then copies one of those stored values
 * into the output field according to the chosen model. The sonic-based formulas share a helper
 * that turns slowness in microseconds per foot into velocity in km/s.
 */
using PRIRORA.Common.Geomechanics.Data;
using System;

namespace PRIRORA.Common.Geomechanics.RockProperties.FrictionAngle
{
    public class FrictionAngleEngine : IRockPropertiesCalculationEngine
    {
        #region Private Constants

        /// <summary>
        /// Conversion factors for the slowness-to-velocity helper; a foot is 0.3048 m.
        /// </summary>
        private const double microsecondsInOneSecond = 1000.0 * 1000.0;
        private const double feetInOneMetre = 1.0 / 0.3048;
        private const double metresInOneKilometre = 1000.0;

        private const double plumbConstDeg = 26.500;
        private const double plumbFirstCoefficientDeg = 37.400;
        private const double plumbSquareCoeffiecientDeg = 62.100;

        private const double weingarten1995ConstantDeg = 58.00;
        private const double weingarten1995CoefficientDeg = 135.00;

        private const double perkins1988ConstantDeg = 57.750;
        private const double perkins1988CoefficientDeg = 105.000;

        private const double sandstoneConstantDeg = 20.500;
        private const double sandstoneCoefficientDeg = 15.000;

        private const double densityExponent = 2.85;
        private const double densityCoefficient = 0.1;

        private const double horsrudConstantDeg = 10.200;
        private const double horsrudCoefficientDeg = 11.000;


        #endregion

        #region Public Static Methods

        /// <summary>
        /// Uses asin((V − 1)/(V + 1)) with V in km/s. Example: 100 µs/ft gives V ≈ 3.048 and about
        /// 30.4°. Zero slowness gives NaN velocity, and Math.Asin of NaN returns NaN.
        /// </summary>
        public static double CalculateFrictionAngleDtLalDeg(double sonicSlownessMicrosecondsPerFoot)
        {
            double velocityKmPerSec = GetVelocityInKmPerSecFromSlowness(sonicSlownessMicrosecondsPerFoot);

            if (velocityKmPerSec != -1)
                return Math.Asin((velocityKmPerSec - 1.0) / (velocityKmPerSec + 1.0)) * 180.0 / Math.PI;
            else
                return double.NaN;
        }

        /// <summary>
        /// The sand fraction is whatever porosity and clay do not fill, used in a quadratic.
        /// Porosity 0.2 and clay 0.3 give sand 0.5 and 26.5 − 18.7 + 15.525 ≈ 23.3°.
        /// </summary>
        public static double CalculateFrictionAngleVClayPlumbDeg(double vClay, double porosity)
        {
            double vSand = 1.0 - porosity - vClay;
            return plumbConstDeg - plumbFirstCoefficientDeg * vSand + plumbSquareCoeffiecientDeg * vSand * vSand;
        }

        /// <summary>
        /// Linear in porosity: porosity 0.2 gives 58 − 27 = 31°.
        /// </summary>
        public static double CalculateFrictionAnglePorosityWeingarten1995Deg(double porosity)
        {
            return weingarten1995ConstantDeg - weingarten1995CoefficientDeg * porosity;
        }

        /// <summary>
        /// Linear in porosity: porosity 0.2 gives 57.75 − 21 = 36.75°.
        /// </summary>
        public static double CalculateFrictionAnglePorosityPerkins1988Deg(double porosity)
        {
            return perkins1988ConstantDeg - perkins1988CoefficientDeg * porosity;
        }

        /// <summary>
        /// Linear in the non-clay fraction: clay 0.3 gives 20.5 + 10.5 = 31°.
        /// </summary>
        public static double CalculateFrictionAngleVClaySandstonesDeg(double vClay)
        {
            return sandstoneConstantDeg + sandstoneCoefficientDeg * (1.0 - vClay);
        }

        /// <summary>
        /// Linear in velocity: 100 µs/ft (≈ 3.048 km/s) gives about 23.3°; zero slowness gives NaN.
        /// </summary>
        public static double CalculateFrictionAngleHorsrudDeg(double sonicSlownessMicrosecondsPerFoot)
        {
            double velocityInKmPerSec = GetVelocityInKmPerSecFromSlowness(sonicSlownessMicrosecondsPerFoot);
            return horsrudCoefficientDeg * velocityInKmPerSec - horsrudConstantDeg;
        }

        #endregion
        #region IRockPropertiesCalculationEngine Members

        /// <summary>
        /// The per-model fields are filled first so the selector below can read this call's values;
        /// if the chosen model's own flag is off, the selector copies whatever that field already
        /// holds.
        /// </summary>
        public void RunCalculations(GeomechanicsData data)
        {
            if (data.EnableFrictionAngleHorsrud)
            {
                data.FrictionAngleHorsrudDeg = CalculateFrictionAngleHorsrudDeg(data.SonicUsPerFt);
            }

            if (data.EnableFrictionAnglePorosityPerkins1988)
            {
                data.FrictionAnglePhiPerkins1988Deg = CalculateFrictionAnglePorosityPerkins1988Deg(data.Porosity);
            }

            if (data.EnableFrictionAnglePorosityWeingarten1995)
            {
                data.FrictionAnglePhiWeingarten1995Deg = CalculateFrictionAnglePorosityWeingarten1995Deg(data.Porosity);
            }

            if (data.EnableFrictionAngleSonicLal)
            {
                data.FrictionAngleSonicLalDeg = CalculateFrictionAngleDtLalDeg(data.SonicUsPerFt);
            }

            if (data.EnableFrictionAngleVClayPlumb1994)
            {
                data.FrictionAngleVClayPlumb1994Deg = CalculateFrictionAngleVClayPlumbDeg(data.VClay, data.Porosity);
            }

            if (data.EnableFrictionAngleOut)
            {
                switch (data.FrictionAngleModel)
                {
                    // These three models leave the output field unchanged.
                    case FrictionAngleModelEnumeration.Horsrud2001PorosityModel:
                    case FrictionAngleModelEnumeration.Horsrud2001DensityModel:
                    case FrictionAngleModelEnumeration.MackayZoback:
                        break;
                    case FrictionAngleModelEnumeration.Horsrud2001PorosityModel2:  // horsrud shale
                        data.FrictionAngleOutDeg = data.FrictionAngleHorsrudDeg;
                        break;
                    case FrictionAngleModelEnumeration.DtLal:
                        data.FrictionAngleOutDeg = data.FrictionAngleSonicLalDeg;
                        break;
                    case FrictionAngleModelEnumeration.VDC_Perkins:
                        data.FrictionAngleOutDeg = data.FrictionAnglePhiPerkins1988Deg;
                        break;
                    case FrictionAngleModelEnumeration.Plumb:
                        data.FrictionAngleOutDeg = data.FrictionAngleVClayPlumb1994Deg;
                        break;
                    default:
                        // Any other model sets the output to NaN.
                        data.FrictionAngleOutDeg = double.NaN;
                        break;
                }
            }
        }
        #endregion
        #region Private methods

        private static double GetVelocityInKmPerSecFromSlowness(double sonicSlownessMicrosecondsPerFoot)
        {
            // 1/slowness is feet per microsecond; dividing by feet per kilometre and multiplying
            // by a million gives km/s, so 100 µs/ft gives about 3.048.
            if (sonicSlownessMicrosecondsPerFoot != 0.0)
                return 1.0 / sonicSlownessMicrosecondsPerFoot / (feetInOneMetre * metresInOneKilometre) * microsecondsInOneSecond;
            else
                return double.NaN;
        }

        #endregion
    }
}
