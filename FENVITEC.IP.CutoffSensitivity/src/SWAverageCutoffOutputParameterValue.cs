/*
 * Computes a thickness-weighted saturation for one cutoff value by summing hydrocarbon and
 * porosity height averages over wells, then returning one minus their ratio. Each call first finds
 * the first used porosity curve definition to get its zonal parameter number, and throws when none
 * is used.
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
	class SWAverageCutoffOutputParameterValue : CutoffOutputParameterValue
	{
		float _cumPhiThickness;
		float _cumHydrocarbonThickness;

		public SWAverageCutoffOutputParameterValue(string paramName, float cutoffValue)
			: base(paramName, cutoffValue)
		{
			_cumPhiThickness = 0;
			_cumHydrocarbonThickness = 0;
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
				// i equals the count only when the loop ended without finding a used porosity
				// curve; otherwise it is that curve's index.
				if (i == cutoffInterp.InputCurveDefinitions.Count)
					throw new ApplicationException("A Porosity curve needs to be set up for use in the Sw calculation");
				int hydrocarbonParameterNumber;
				if (allZones)
				{
					// The all-zones path reads totals from the curve at crvIdx and from the
					// definition just after the porosity curve.
					_cumHydrocarbonThickness += cutoffInterp.InputCurveDefinitions[crvIdx].TotalCurveHeightAverage[repIdx];
					_cumPhiThickness += cutoffInterp.InputCurveDefinitions[i + 1].TotalCurveHeightAverage[repIdx];
				}
				else
				{
					hydrocarbonParameterNumber = cutoffInterp.InputCurveDefinitions[crvIdx].ZonalCurveHeightAverageParameterNumber[repIdx];
					_cumHydrocarbonThickness += zone.FindParameter(hydrocarbonParameterNumber).NumericValue;
					_cumPhiThickness += zone.FindParameter(phiParameterNumber).NumericValue;
				}
			}
			catch { throw; }
		}
		public override void Calculate()
		{
			// Example: sums of 3.0 hydrocarbon and 12.0 porosity give 1 - 0.25 = 0.75; a zero
			// porosity sum gives -999.
			if (_cumPhiThickness != 0)
				_value = 1.0f - (_cumHydrocarbonThickness / _cumPhiThickness);
			else
				_value = -999;
			_isCalculated = true;
		}
	}
}
