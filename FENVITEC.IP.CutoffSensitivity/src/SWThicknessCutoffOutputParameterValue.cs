/*
 * Averages, over wells, a porosity height average times one minus a curve's average for one cutoff
 * value. Each GetCalculationParameters call locates the first used porosity curve, reads both
 * values from totals for all zones or from the zone's parameters, and adds one term. Calculate
 * divides by the call count.
 */
using System;
using System.Linq;
using System.Security.Permissions;
using FENVITEC.IP.Services.Interfaces.Cutoff;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using RC = FENVITEC.IP.Resources.Curveviewdb;
using FENVITEC.IP.API;

namespace FENVITEC.IP.CutoffSensitivity
{
	[Serializable]
	class SWThicknessCutoffOutputParameterValue : CutoffOutputParameterValue
	{
		float _cumParamThickness;
		int _numWells;

		public SWThicknessCutoffOutputParameterValue(string paramName, float cutoffValue)
			: base(paramName, cutoffValue)
		{
			_cumParamThickness = 0;
			_numWells = 0;
		}
		public override void GetCalculationParameters(ICutoff cutoffInterp, bool allZones, IZone zone, int repIdx, int crvIdx)
		{
			try
			{
				int phiParameterNumber = -1;
				int i = 0;
				foreach (var inputCurveDef in cutoffInterp.InputCurveDefinitions)
				{
					if (inputCurveDef.IsUsed == true && inputCurveDef.PhiCurve)
					{
						phiParameterNumber = inputCurveDef.ZonalCurveHeightAverageParameterNumber[repIdx];
						break;
					}
					i++;
				}
				// Throws before anything is added, so the well count stays unchanged when no used
				// porosity curve exists.
				if (i == cutoffInterp.InputCurveDefinitions.Count)
					throw new ApplicationException("A Porosity curve needs to be set up for use in the Sw calculation");
				float thicknessParamValue, paramValue;
				if (allZones)
				{
					thicknessParamValue = cutoffInterp.InputCurveDefinitions[i + 1].TotalCurveHeightAverage[repIdx];
					paramValue = cutoffInterp.InputCurveDefinitions[crvIdx].TotalCurveAverage[repIdx];
				}
				else
				{
					thicknessParamValue = zone.FindParameter(phiParameterNumber).NumericValue;
					int paramNum = cutoffInterp.InputCurveDefinitions[crvIdx].ZonalCurveAverageParameterNumber[repIdx];
					paramValue = zone.FindParameter(paramNum).NumericValue;
				}
				// Example: a thickness of 10 and a curve average of 0.3 add 10 * 0.7 = 7.
				_cumParamThickness += thicknessParamValue * (1 - paramValue);
				_numWells++;
			}
			catch { throw; }
		}
		public override void Calculate()
		{
			// With no wells, the value becomes -999.
			if (_numWells > 0)
				_value = _cumParamThickness / _numWells;
			else
				_value = -999;
			_isCalculated = true;
		}
	}
}
