/*
 * Builds the apparent UCS curve against angle from bedding for a rock with planes of weakness. For
 * each angle it places a uniaxial test, with sigma1 equal to the calibrated UCS and sigma3 equal
 * to 0, on the plane. It keeps the intact UCS unless the plane's Mohr-Coulomb strength falls short
 * of the shear on it.
 */
using System;
using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Enums;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Creates plot data for the UCS Anisotropy vs Azimuth Relative to Bedding plot (Plane of Weakness Failure).
    /// </summary>
    public class PoWUCSAnisotropyData : ISingleDepthData
    {
        private const double DEGREES_TO_RADIANS = Math.PI / 180;

        /// <summary>
        /// Inputs to the calculations.
        /// </summary>
        public SingleDepthWellboreInputData Inputs { get; set; }

        /// <summary>
        /// Calculates the UCS at anisotropic values.
        /// </summary>
        public List<PrecisePoint> CalculateUCSAnisotropicValues(double cohesion, double PoWFrictionAngle, double ucs, double ucsReductionFactor, double ucsCalibrationMultiplier)
        {
            // Reassign the UCS accordingly
            ucs = ucs * ucsCalibrationMultiplier;
            double sigmaOne = ucs;
            double sigmaThree = 0;

            var anisotropyPoints = new List<PrecisePoint>();

            // x runs from 0 to 90 while the plane angle beta runs from 90 to 0; at x = 0 the
            // normal stress is UCS and the shear is zero, so the point is (0, UCS) whenever the
            // strength line is positive.
            for (int i = 0; i <= 90; i++)
            {
                int e = 90 - i;
                double beta = e * DEGREES_TO_RADIANS;
                double cosBeta = Math.Cos(beta);
                double sinBeta = Math.Sin(beta);
                double normalEffectiveStress = (sigmaThree * (cosBeta * cosBeta)) + (sigmaOne * (sinBeta * sinBeta));
                double shearStress = 0.5 * (sigmaOne - sigmaThree) * Math.Sin(2 * beta);
                // In reduction-factor mode this replaces the cohesion argument on every pass;
                // Inputs must be set, or this dereference throws.
                if (Inputs.CohesionMethodOfPoW == PoWCohesionTypes.UCSReductionFactor)
                {
                    double cohesionCalculated = ucs * ucsReductionFactor;
                    cohesion = cohesionCalculated / (2 * Math.Tan(((45 + (PoWFrictionAngle / 2)) * DEGREES_TO_RADIANS)));
                }
                double OutPut = cohesion + (normalEffectiveStress * (Math.Tan(PoWFrictionAngle * DEGREES_TO_RADIANS)));
                if (OutPut > shearStress)
                {
                    anisotropyPoints.Add(new PrecisePoint(i, ucs));
                }
                else
                {
                    // Otherwise the y value is normalEffectiveStress /
                    // sin²(atan(normalEffectiveStress / strength)).
                    var OutPut2 = Math.Atan(normalEffectiveStress / OutPut);
                    var OutPut3 = Math.Sin(OutPut2);
                    var OutPut4 = normalEffectiveStress / (OutPut3 * OutPut3);
                    anisotropyPoints.Add(new PrecisePoint(i, OutPut4));
                }
            }
            return anisotropyPoints;
        }
    }
}
