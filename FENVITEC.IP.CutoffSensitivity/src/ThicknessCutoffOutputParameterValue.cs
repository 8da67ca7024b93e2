/*
 * Averages, over wells, net thickness times a curve's average for one cutoff value. Each
 * GetCalculationParameters call reads both values from the interpretation's all-zones totals or
 * from the zone's stored parameters and adds their product. Calculate divides by the number of
 * calls, or sets -999 when there were none.
 */
using System;
using System.Security.Permissions;
using FENVITEC.IP.Services.Interfaces.Cutoff;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using RC = FENVITEC.IP.Resources.Curveviewdb;
using FENVITEC.IP.API;

namespace FENVITEC.IP.CutoffSensitivity
{
	[Serializable]
	class ThicknessCutoffOutputParameterValue : CutoffOutputParameterValue
	{
		float _cumParamThickness;
		int _numWells;

		public ThicknessCutoffOutputParameterValue(string paramName, float cutoffValue)
			: base(paramName, cutoffValue)
		{
			_cumParamThickness = 0;
			_numWells = 0;
		}
		public override void GetCalculationParameters(ICutoff cutoffInterp, bool allZones, IZone zone, int repIdx, int crvIdx)
		{
			float thicknessParamValue, paramValue;
			if (allZones)
			{
				thicknessParamValue = cutoffInterp.TotalNetHThickness[repIdx];
				paramValue = cutoffInterp.InputCurveDefinitions[crvIdx].TotalCurveAverage[repIdx];
			}
			else
			{
				var paramNum = AppConstants.Cutoff.NetIntervalParameterNumber[repIdx - 1];
				thicknessParamValue = zone.FindParameter(paramNum).NumericValue;
				paramNum = cutoffInterp.InputCurveDefinitions[crvIdx].ZonalCurveAverageParameterNumber[repIdx];
				paramValue = zone.FindParameter(paramNum).NumericValue;
			}
			// Example: two wells with 20 * 0.1 and 10 * 0.2 sum to 4, and Calculate then gives 2.
			_cumParamThickness += thicknessParamValue * paramValue;
			_numWells++;
		}
		public override void Calculate()
		{
			if (_numWells > 0)
				_value = _cumParamThickness / _numWells;
			else
				_value = -999;
			_isCalculated = true;
		}
	}
}
