/*
 * Estimates sandstone UCS with eight correlations fed by neutron porosity, effective porosity,
 * sonic slowness, clay volume and static Young's modulus. Each is computed only when its enable
 * flag is set and is written to its own field on GeomechanicsData. For sand intervals with UCS
 * enabled, the field of the selected SandUcsModel is then copied into UcsPsi. The selected
 * correlation must therefore also be enabled, or a value left from earlier is used.
 */
using System;
using System.Linq.Expressions;
using System.Security;
using PRIRORA.Common.Geomechanics.Data;
using FENVITEC.IP.Core.UnitConversion;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class SandStrengthCalcs : IRockPropertiesCalculationEngine
    {
        public void RunCalculations(GeomechanicsData data)
        {
            // The two neutron variants use the same formulas as the porosity variants, only with
            // Neutron as input.
            if (data.EnableSandSardaNphi)
                data.UcsSardaNphiPsi = CalculateSardaNphiPsi(data.Neutron);

            if (data.EnableSandFormelNphi)
                data.UcsFormelNphiPsi = CalculateFormelNphiPsi(data.Neutron);

            if (data.EnableSandSardaPhi)
                data.UcsSardaPhiPsi = CalculateSardaPhiPsi(data.Porosity);

            if (data.EnableSandFormelPhi)
                data.UcsFormelPhiPsi = CalculateFormelPhiPsi(data.Porosity);

            if (data.EnableSandFormelDt)
                data.UcsFormelDtPsi = CalculateFormelDTPsi(data.SonicUsPerFt);

            if (data.EnableSandModifiedVernik)
                data.UcsModifiedVernikPsi = CalculateModifiedVernikPsi(data.Porosity, data.VClay);

            if (data.EnableSandVernik)
                data.UcsVernikPsi = CalculateVernikPsi(data.Porosity);

            if (data.EnableSandCoatesDenoo)
                data.UcsCoatesAndDenooPsi = CalculateCoatesDenooPsi(data.StaticYoungsPsi, data.VClay);

            // Assign the final value to the UCS target
            if (data.Lithology == LithologyTypes.Sand && data.EnableUcs)
            {
                // An unlisted model value sets UcsPsi to NaN.
                switch (data.SandUcsModel)
                {
                    case SandUcsTypes.SardaNphi:
                        data.UcsPsi = data.UcsSardaNphiPsi;
                        break;
                    case SandUcsTypes.SardaPhi:
                        data.UcsPsi = data.UcsSardaPhiPsi;
                        break;
                    case SandUcsTypes.FormelNphi:
                        data.UcsPsi = data.UcsFormelNphiPsi;
                        break;
                    case SandUcsTypes.FormelPhi:
                        data.UcsPsi = data.UcsFormelPhiPsi;
                        break;
                    case SandUcsTypes.FormelDt:
                        data.UcsPsi = data.UcsFormelDtPsi;
                        break;
                    case SandUcsTypes.Vernik:
                        data.UcsPsi = data.UcsVernikPsi;
                        break;
                    case SandUcsTypes.ModifiedVernik:
                        data.UcsPsi = data.UcsModifiedVernikPsi;
                        break;
                    case SandUcsTypes.CoatesAndDenoo:
                        data.UcsPsi = data.UcsCoatesAndDenooPsi;
                        break;
                    default:
                        data.UcsPsi = Double.NaN;
                        break;
                }
            }
        }

        #region Sand Ucs
        private double CalculateVernikPsi(double porosity)
        {
            // Porosity 0.2 gives 277 × e^-2 ≈ 37.5, and times 145.038 that is about 5,440 psi.
            return 277 * Math.Exp(-10 * porosity) * 145.038;
        }
        private double CalculateModifiedVernikPsi(double porosity, double clayVolume)
        {
            var remPor = 1 - 2.7 * porosity;
            // Clay 0.2 and porosity 0.2 give 213.2 × 0.46² ≈ 45.1, about 6,540 psi; the squared
            // term is zero at porosity 1/2.7.
            return (254 - 204 * clayVolume) * (remPor * remPor) * 145.038;
        }
        private double CalculateFormelDTPsi(double sonic)
        {
            // Quadratic in slowness; 100 us/ft gives 140 − 210 + 83 = 13, about 1,885 psi.
            return (140 - 2.1 * sonic + 0.0083 * sonic * sonic) * 145.038;
        }
        private double CalculateFormelPhiPsi(double porosity)
        {
            // Porosity 0.1 gives 43 − 14 + 0.63 = 29.63, about 4,300 psi.
            return (43 - 140 * porosity + 63 * porosity * porosity) * 145.038;
        }
        private double CalculateSardaPhiPsi(double porosity)
        {
            // Porosity 0.1 gives 111.5 × e^-1.16 ≈ 34.95, about 5,070 psi.
            return 111.5 * Math.Exp(-11.6 * porosity) * 145.038;
        }
        private double CalculateFormelNphiPsi(double neutronPorosity)
        {
            return (43 - 140 * neutronPorosity + 63 * neutronPorosity * neutronPorosity) * 145.038;
        }
        private double CalculateSardaNphiPsi(double neutronPorosity)
        {
            return 111.5 * Math.Exp(-11.6 * neutronPorosity) * 145.038;
        }
        private double CalculateCoatesDenooPsi(double youngsModulusPsi, double clayVolume)
        {
            // Linear blend of 0.45% of modulus at zero clay and 0.8% at full clay, with no 145.038
            // factor; 1,000,000 psi at clay 0.5 gives 6,250 psi.
            return (youngsModulusPsi * (0.008 * clayVolume + 0.0045 * (1 - clayVolume)));
        }

        #endregion
    }
}
