/*
 * Computes a thickness-weighted average of one curve for one cutoff value.
 * GetCalculationParameters is called once per contribution, either from whole-interpretation
 * totals or from one zone, and adds to two running sums. Calculate then divides the curve sum by
 * the net-thickness sum. Every contribution must be added before Calculate, because the sums only
 * grow and are never reset here.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.Cutoff;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;

namespace FENVITEC.IP.CutoffSensitivity
{
	[Serializable]
	class AverageCutoffOutputParameterValue : CutoffOutputParameterValue
	{
        private float _cumParamThickness;
        private float _cumNetThickness;

		public AverageCutoffOutputParameterValue(string paramName, float cutoffValue)
			: base ( paramName, cutoffValue)
		{
			_cumNetThickness = 0;
			_cumParamThickness = 0;
		}

        public override void GetCalculationParameters(ICutoff cutoffInterp, bool allZones, IZone zone, int repIdx, int crvIdx)
        {
            if (allZones)
            {
                _cumNetThickness += cutoffInterp.TotalNetHThickness[repIdx];
                var crv = cutoffInterp.InputCurveDefinitions[crvIdx];
                _cumParamThickness += crv.TotalCurveHeightAverage[repIdx];
            }
            else
            {
                // The net-thickness parameter number is looked up at repIdx - 1, while the curve
                // parameter number below uses repIdx unshifted, so the zonal branch needs repIdx
                // of at least 1.
                int parmIdx = AppConstants.Cutoff.NetIntervalParameterNumber[repIdx - 1];
                _cumNetThickness += zone.FindParameter(parmIdx).NumericValue;
                var crv = (cutoffInterp.InputCurveDefinitions[crvIdx]);
                parmIdx = crv.ZonalCurveHeightAverageParameterNumber[repIdx];
                _cumParamThickness += zone.FindParameter(parmIdx).NumericValue;
            }
        }

        public override void Calculate()
        {
            // Zero net thickness gives the -999 marker, which the value list drops as missing;
            // otherwise, for example, a sum of 30 over a net of 10 gives 3.
            if (_cumNetThickness == 0)
                _value = -999;
            else
                _value = _cumParamThickness / _cumNetThickness;
            _isCalculated = true;
        }
    }
}
