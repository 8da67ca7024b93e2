using System;
using PRIRORA.Common.Geomechanics.Data;
using FENVITEC.IP.Core.UnitConversion;


namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class ShaleStrengthCalcs : IRockPropertiesCalculationEngine
    {
        /// <summary>
        /// Computes every enabled shale UCS correlation at one depth, then selects one into UcsPsi
        /// only for shale depths with UCS output on.
        /// </summary>
        public void RunCalculations(GeomechanicsData data)
        {
            if (data.EnableShaleChangGom)
                data.UcsChangGomPsi = CalculateChangGomPsi(data.SonicUsPerFt);

            if (data.EnableShaleChangGlobal)
                data.UcsChangGlobalPsi = CalculateChangGlobalPsi(data.SonicUsPerFt);

            if (data.EnableShaleChangHighPhi)
                data.UcsChangHighPhiPsi = CalculateChangHighPhiPsi(data.Porosity);

            if (data.EnableShaleLashkaripourDusseault)
                data.UcsLashkaripourDusseaultPsi = CalculateLashkaripourDusseaultPsi(data.Porosity);

            if (data.EnableShaleLalUcs)
                data.UcsLalPsi = CalculateLalUcsPsi(data.SonicUsPerFt);

            if (data.EnableShaleHorsrudDt)
                data.UcsHorsrudDtPsi = CalculateHorsrudDtPsi(data.SonicUsPerFt);

            if (data.EnableShaleHorsrudPhi)
                data.UcsHorsrudPhiPsi = CalculateHorsrudPhiPsi(data.Porosity);

            if (data.EnableShaleHorsrudYoungs)
                data.UcsHorsrudYoungsPsi = CalculateHorsrudYoungsPsi(data.StaticYoungsPsi);

            // Assign the final value to the UCS target
            if (data.Lithology == LithologyTypes.Shale && data.EnableUcs)
            {
                // ChangGom is routed to the pre-Pliocene method. A model with no case gives NaN.
                switch (data.ShaleUcsModel)
                {
                    case ShaleUcsTypes.ChangGom:
                        data.UcsPsi = data.UcsChangGomPsi;
                        break;
                    case ShaleUcsTypes.ChangGlobal:
                        data.UcsPsi = data.UcsChangGlobalPsi;
                        break;
                    case ShaleUcsTypes.ChangHighPhi:
                        data.UcsPsi = data.UcsChangHighPhiPsi;
                        break;
                    case ShaleUcsTypes.LashkaripourAndDusseault:
                        data.UcsPsi = data.UcsLashkaripourDusseaultPsi;
                        break;
                    case ShaleUcsTypes.Lal:
                        data.UcsPsi = data.UcsLalPsi;
                        break;
                    case ShaleUcsTypes.HorsrudDt:
                        data.UcsPsi = data.UcsHorsrudDtPsi;
                        break;
                    case ShaleUcsTypes.HorsrudPhi:
                        data.UcsPsi = data.UcsHorsrudPhiPsi;
                        break;
                    case ShaleUcsTypes.HorsrudYoungs:
                        data.UcsPsi = data.UcsHorsrudYoungsPsi;
                        break;
                    default:
                        data.UcsPsi = Double.NaN;
                        break;
                }
            }
        }


        #region Shale Ucs

        /// <summary>
        /// Chang et al's model for Gulf of Mexico Plioce and younger
        /// </summary>
        /// <param name="sonic"></param>
        /// <returns></returns>
        private double CalculateChangGomPlioceneAndYoungerPsi(double sonic)
        {
            // 304.8/sonic turns microseconds per foot into km/s, so zero is rejected before
            // dividing.
            if (sonic == 0)
                return Double.NaN;

            // Example: sonic 100 gives ratio 3.048, and 0.5 × 28.3 ≈ 14.2 MPa ≈ 2050 psi.
            var ratio = 304.8 / sonic;
            return 0.5 * (ratio * ratio * ratio) * 145.038;
        }

        /// <summary>
        /// Chang's pre-PLiocene GOM Shale
        /// </summary>
        /// <param name="sonic"></param>
        /// <returns></returns>
        private double CalculateChangGomPsi(double sonic)
        {
            return sonic == 0 ? Double.NaN
            : 0.43 * Math.Pow((304.8 / sonic), 3.2) * 145.038;
        }

        /// <summary>
        /// Chang et al's generic correlation for Sonic Data
        /// </summary>
        /// <param name="sonic"></param>
        /// <returns></returns>
        private double CalculateChangGlobalPsi(double sonic)
        {
            return sonic == 0 ? Double.NaN
            : 1.35 * Math.Pow((304.8 / sonic), 2.6) * 145.038;
        }

        /// <summary>
        /// Chang et al's Correlation for High Porosity Shales
        /// </summary>
        /// <param name="porosity"></param>
        /// <returns></returns>
        private double CalculateChangHighPhiPsi(double porosity)
        {
            // A negative exponent makes zero porosity return infinity, and small porosities give
            // very large values.
            return 0.286 * Math.Pow(porosity, -1.762) * 145.038;
        }


        /// <summary>
        /// Lashkaripour and Dusseault UCS correlation for shales
        /// </summary>
        /// <param name="porosity"></param>
        /// <returns></returns>
        private double CalculateLashkaripourDusseaultPsi(double porosity)
        {
            // Like the Chang high-porosity form, this is unbounded as porosity approaches zero.
            return 1.001 * Math.Pow(porosity, -1.143) * 145.038;
        }

        /// <summary>
        /// Note that InterpBase 1.31 and earlier used the following which was shown to be in error
        /// db2 = 10.0 * ((304.8 / dsCalcs.Sonic(i) - 1) * 145.04)
        /// </summary>
        /// <param name="sonic"></param>
        /// <returns></returns>
        private double CalculateLalUcsPsi(double sonic)
        {
            // Velocity is in km/s, so this goes negative once sonic exceeds 304.8 microseconds per
            // foot.
            return sonic == 0 ? Double.NaN
            : 10.0 * (304.8 / sonic - 1) * 145.038;
        }

        /// <summary>
        /// Horsrud DT Shale
        /// </summary>
        /// <param name="sonic"></param>
        /// <returns></returns>
        private double CalculateHorsrudDtPsi(double sonic)
        {
            return sonic == 0 ? Double.NaN
            : 0.77 * Math.Pow((304.8 / sonic), 2.93) * 145.038;
        }

        /// <summary>
        /// Horsrud Phi Shale
        /// </summary>
        /// <param name="porosity"></param>
        /// <returns></returns>
        private double CalculateHorsrudPhiPsi(double porosity)
        {
            // Zero porosity gives infinity because of the negative exponent.
            return 2.922 * Math.Pow(porosity, -0.96) * 145.038;
        }

        /// <summary>
        /// Horsrud Youngs Shale
        /// </summary>
        /// <param name="youngsModulus"></param>
        /// <returns></returns>
        private double CalculateHorsrudYoungsPsi(double youngsModulus)
        {
            // The modulus is used as given and no psi factor is applied, unlike the porosity and
            // sonic forms.
            return 0.0232 * Math.Pow(youngsModulus, 0.91);
        }

        #endregion
    }
}
