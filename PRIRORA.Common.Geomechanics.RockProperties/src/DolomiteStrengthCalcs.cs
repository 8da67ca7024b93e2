/*
 * Computes the Chang dolomite UCS from static Young's modulus when enabled. For dolomite intervals
 * with UCS enabled it copies that value into UcsPsi, or NaN when another model is selected.
 */
using System;
using PRIRORA.Common.Geomechanics.Data;
using FENVITEC.IP.Core.UnitConversion;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class DolomiteStrengthCalcs : IRockPropertiesCalculationEngine
    {
        public void RunCalculations(GeomechanicsData data)
        {
            if (data.EnableDolomiteChangDolomite)
                data.UcsChangDolomitePsi = CalculateChangDolomite(data.StaticYoungsPsi);

            // assign the final result to the output
            if (data.Lithology == LithologyTypes.Dolomite && data.EnableUcs)
            {
                if (data.DolomiteUcsModel == DolomiteUcsTypes.ChangDolomite)
                    data.UcsPsi = data.UcsChangDolomitePsi;
                else
                    data.UcsPsi = double.NaN;
            }
        }

        private double CalculateChangDolomite(double youngsModulusPsi)
        {
            // Modulus is used in psi with no 145.038 factor; 1,000,000 psi gives 64 × 10^2.04 ≈
            // 7,020.
            return (64 * Math.Pow(youngsModulusPsi, 0.34));
        }
    }
}
