/*
 * When enabled, computes tensile strength T0Psi as A × UCS^B from the coefficients on
 * GeomechanicsData, reading UcsPsi as left by whichever engine last set it.
 */
using System;
using PRIRORA.Common.Geomechanics.Data;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.UnitConversion;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public class T0Calcs : IRockPropertiesCalculationEngine
    {
        public void RunCalculations(GeomechanicsData data)
        {
            if (data.EnableT0)
            {
                data.T0Psi = CalculateT0Psi(data.UcsPsi, data.T0CoefficientA, data.T0CoefficientB);
            }
        }


        #region TO
        private double CalculateT0Psi(double ucsPsi, double t0A, double t0B)
        {
            // A = 0.1 and B = 1 turn 10,000 psi into 1,000 psi.
            return t0A * Math.Pow(ucsPsi, t0B);
        }
        #endregion


    }
}
