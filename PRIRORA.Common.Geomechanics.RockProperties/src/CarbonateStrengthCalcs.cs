/*
 * Estimates carbonate unconfined compressive strength with five correlations, two driven by sonic
 * slowness and three by porosity. Each one runs only when its own enable flag on the shared
 * GeomechanicsData is set. Then, if the interval is carbonate and UCS is enabled, the value of the
 * chosen CarbonateUcsModel is copied into UcsPsi. A disabled correlation leaves its field
 * untouched, so selecting it copies whatever value that field already held.
 */
using System;
using PRIRORA.Common.Geomechanics.Data;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.UnitConversion;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class CarbonateStrengthCalcs : IRockPropertiesCalculationEngine
    {
        public void RunCalculations(GeomechanicsData data)
        {
            if (data.EnableCarbonateGolurevRabinovich)
                data.UcsGolurevAndRabinovichPsi = CalculateGolurevRabinovich(data.SonicUsPerFt);

            if (data.EnableCarbonateChangLimestone1)
                data.UcsChangLimestone1Psi = CalculateChangLimestone1(data.Porosity);

            if (data.EnableCarbonateChangLimestone2)
                data.UcsChangLimestone2Psi = CalculateChangLimestone2(data.Porosity);

            if (data.EnableCarbonateMilitzerStoll)
                data.UcsMilitzerStollPsi = CalculateMilitzerStoll(data.SonicUsPerFt);

            if (data.EnableCarbonateRzhewski)
                data.UcsRzhewskiPsi = CalculateRzhewski(data.Porosity);

            // Assign the final value to the UCS target
            if (data.Lithology == LithologyTypes.Carbonate && data.EnableUcs)
            {
                // Any model value not listed below sets UcsPsi to NaN rather than keeping an older
                // value.
                switch (data.CarbonateUcsModel)
                {
                    case CarbonateUcsTypes.GolurevAndRabinovich:
                        data.UcsPsi = data.UcsGolurevAndRabinovichPsi;
                        break;
                    case CarbonateUcsTypes.ChangLimestone1:
                        data.UcsPsi = data.UcsChangLimestone1Psi;
                        break;
                    case CarbonateUcsTypes.ChangLimestone2:
                        data.UcsPsi = data.UcsChangLimestone2Psi;
                        break;
                    case CarbonateUcsTypes.MilitzerStoll:
                        data.UcsPsi = data.UcsMilitzerStollPsi;
                        break;
                    case CarbonateUcsTypes.Rzhewski:
                        data.UcsPsi = data.UcsRzhewskiPsi;
                        break;
                    default:
                        data.UcsPsi = Double.NaN;
                        break;
                }
            }

        }

        private double CalculateGolurevRabinovich(double sonic)
        {
            // Zero slowness returns NaN instead of dividing by zero; for 100 us/ft the exponent is
            // 2.44 + 1.0914, giving about 3,400.
            return sonic == 0 ? Double.NaN
            : Math.Pow(10, 2.44 + 109.14 / sonic);
        }

        private double CalculateChangLimestone1(double porosity)
        {
            // Porosity 0.1 gives 143 × e^-0.695 ≈ 71.4, and times 145.038 that is about 10,350
            // psi.
            return 143 * Math.Exp(-6.95 * porosity) * 145.038;
        }

        private double CalculateChangLimestone2(double porosity)
        {
            return 135.9 * Math.Exp(-4.8 * porosity) * 145.038;
        }

        private double CalculateMilitzerStoll(double sonic)
        {
            // No 145.038 factor is applied here; 100 us/ft gives 76.82^1.82 ≈ 2,700.
            return sonic == 0 ? Double.NaN
            : Math.Pow(7682 / sonic, 1.82);

        }
        private double CalculateRzhewski(double porosity)
        {
            // The squared term reaches zero at porosity 1/3; porosity 0.1 gives 0.7² × 40020 ≈
            // 19,610.
            var porRem = 1 - 3 * porosity;
            return 40020 * (porRem * porRem);
        }
    }
}
