/*
 * Builds point lists for a Mohr-Coulomb plot: a Mohr stress half-circle between two principal
 * stresses, and straight failure lines for intact rock or for planes of weakness. Each method
 * returns a new list of PrecisePoint with normal stress on x and shear stress on y. The
 * planes-of-weakness line reads Inputs.CohesionMethodOfPoW, so Inputs must be set first.
 */
using System;
using System.Collections.Generic;
using PRIRORA.Common.WellboreStability.Data.Enums;
using PRIRORA.Common.WellboreStability.Data.Interfaces;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Calculates plot values for a Mohr-Coulomb plot
    /// </summary>
    public class PoWMohrCoulombData : ISingleDepthData
    {
        private const double DEGREES_TO_RADIANS = Math.PI / 180;

        /// <summary>
        /// Inputs to the calculations.
        /// </summary>
        public SingleDepthWellboreInputData Inputs { get; set; }

        /// <summary>
        /// Used for the creation of the Mohr-Coulomb circle.
        /// </summary>
        public List<PrecisePoint> CalculateMohrCoulombValues(double stress1, double stress2)
        {
            // NaN in either stress gives an empty list rather than a circle of NaN points.
            if (double.IsNaN(stress1) || double.IsNaN(stress2)) return new List<PrecisePoint>();
            var mohrCoulombPoints = new List<PrecisePoint>();
            // Sweeps the plane angle from 0 to 90 degrees in 1-degree steps, giving 91 points;
            // 2·alpha covers 0 to 180, so the points trace a half circle from (stress2, 0) to
            // (stress1, 0). Example: stress1 3000 and stress2 1000 give (2000, 1000) at 45
            // degrees.
            for (int i = 0; i <= 90; i++)
            {
                double alpha = i * DEGREES_TO_RADIANS;
                double cosAlpha = Math.Cos(alpha);
                double sinAlpha = Math.Sin(alpha);
                double sin2Alpha = Math.Sin(alpha * 2);
                double normalEffectiveStress = (stress2 * (cosAlpha * cosAlpha)) + (stress1 * (sinAlpha * sinAlpha));
                double shearStress = 0.5 * (stress1 - stress2) * sin2Alpha;
                mohrCoulombPoints.Add(new PrecisePoint(normalEffectiveStress, shearStress));
            }
            return mohrCoulombPoints;
        }

        /// <summary>
        /// Calculates the failure line for an isotropic rock.
        /// </summary>
        public List<PrecisePoint> CalculateFailureLineIsotropicRock(double endPointEffStress, double ucs, double ucsCalibrationMultiplier, double frictionAngle)
        {
            ucs = ucs * ucsCalibrationMultiplier;
            var failureLinePoints = new List<PrecisePoint>();
            // Cohesion from UCS: a UCS of 5000 with a 30 degree friction angle gives 5000 / (2 ·
            // tan 60) ≈ 1443.
            double outp = ucs / (2 * Math.Tan((45 + (frictionAngle / 2)) * DEGREES_TO_RADIANS)); // cohesion t0
            // Mohr-Coulomb strength at the end point; with endPointEffStress 2000, the example
            // above gives 1443 + 2000 · tan 30 ≈ 2598.
            double outp2 = outp + (endPointEffStress * (Math.Tan(frictionAngle * DEGREES_TO_RADIANS)));   // cohesion,tn

            // The line is drawn from its two end points only, at zero and at endPointEffStress.
            failureLinePoints.Add(new PrecisePoint(0, outp));
            failureLinePoints.Add(new PrecisePoint(endPointEffStress, outp2));
            return failureLinePoints;
        }

        /// <summary>
        /// Calculates the failure line for planes of weakness rock.
        /// </summary>
        public List<PrecisePoint> CalculateFailureLinePlanesOfWeaknessRock(double userDefinedCohesion,
                                                                           double endPointEffStress,
                                                                           double PoWFrictionAngle,
                                                                           double ucs,
                                                                           double ucsCalibrationMultiplier,
                                                                           double ucsReductionFactor)
        {
            ucs = ucs * ucsCalibrationMultiplier;
            var failureLinePoints = new List<PrecisePoint>();
            // With any other cohesion method neither branch runs, and the list is returned empty.
            if (Inputs.CohesionMethodOfPoW == PoWCohesionTypes.UserDefinedCohesion)
            {
                double outputValue = userDefinedCohesion + (endPointEffStress * (Math.Tan(PoWFrictionAngle * DEGREES_TO_RADIANS)));

                failureLinePoints.Add(new PrecisePoint(0, userDefinedCohesion));
                failureLinePoints.Add(new PrecisePoint(endPointEffStress, outputValue));
            }
            else if (Inputs.CohesionMethodOfPoW == PoWCohesionTypes.UCSReductionFactor)  // Using UCS reduction factor
            {
                // Calculations
                double cohesionCalculated = ucs * ucsReductionFactor;
                // Same cohesion conversion as the isotropic line, applied to the reduced UCS (ucs
                // times the reduction factor).
                double cohesionValue = cohesionCalculated / (2 * Math.Tan((45 + (PoWFrictionAngle / 2)) * DEGREES_TO_RADIANS));
                double outputValue = cohesionValue + (endPointEffStress * (Math.Tan(PoWFrictionAngle * DEGREES_TO_RADIANS)));

                failureLinePoints.Add(new PrecisePoint(0, cohesionValue));
                failureLinePoints.Add(new PrecisePoint(endPointEffStress, outputValue));
            }
            return failureLinePoints;
        }
    }
}
