/*
 * Computes TWC strength by a generic power law on UcsPsi and by the Veeken density–sonic
 * correlation, each only when enabled. It then copies the one chosen by TwcModel into TwcPsi, or
 * NaN for an unlisted model. The generic result reflects whatever UcsPsi held when this engine
 * ran.
 */
using System;
using PRIRORA.Common.Geomechanics.Data;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.UnitConversion;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class TwcCalcs : IRockPropertiesCalculationEngine
    {
        public void RunCalculations(GeomechanicsData data)
        {
            // Generic TWC model
            if (data.EnableTwcGeneric)
                data.TwcGenericPsi = CalculateTwcGenericPsi(data.UcsPsi, data.GenericTwcA, data.GenericTwcB);

            if (data.EnableTwcVeeken)
                data.TwcVeekenPsi = CalculateTwcVeekenPsi(data.DensityGramsPerCC, data.SonicUsPerFt);

            // assign the final result to the output
            if (data.EnableTwc)
            {
                switch (data.TwcModel)
                {
                    case TwcTypes.Veeken:
                        data.TwcPsi = data.TwcVeekenPsi;
                        break;
                    case TwcTypes.Generic:
                        data.TwcPsi = data.TwcGenericPsi;
                        break;
                    default:
                        data.TwcPsi = Double.NaN;
                        break;
                }
            }
        }

        private const double GenericTwcADefault = 80.884;
        private const double GenericTwcBDefault = 0.57;

        private double CalculateTwcGenericPsi(double ucsPsi, double userGenericTwcA, double userGenericTwcB)
        {
            double a = userGenericTwcA;
            double b = userGenericTwcB;

            // Uses the caller's coefficients directly; a = 2 and b = 0.5 on 10,000 psi give 200
            // psi.
            return a * Math.Pow(ucsPsi, b);
        }

        private double CalculateTwcVeekenPsi(double density, double sonic)
        {
            if (sonic == 0)
                return Double.NaN;

            double sonicSquared = sonic * sonic;
            // Density 2.4 and 80 us/ft give 9.29e5 × 2.4 / 6400 ≈ 348.4.
            double modulusTerm = 9.29 * Math.Pow(10, 5) * (density / sonicSquared);

            // The first term recomputes modulusTerm inline; with 348.4 the sum is 411.1 + 274.3 ≈
            // 685.4, scaled by 14.5 to about 9,940.
            return ((1.18 * (9.29 * Math.Pow(10, 5) * (density / sonicSquared))) + 0.00226 * (modulusTerm * modulusTerm)) * 14.5;
        }

        public TwcCalcs()
        {
        }


    }
}
