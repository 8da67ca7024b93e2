/*
 * Averages net thickness across wells for one cutoff value. Each GetCalculationParameters call
 * adds one well's net thickness, taken from the interpretation's totals for all zones or from the
 * zone's stored parameter, and Calculate divides by the number of calls.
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
	class NetAverageCutoffOutputParameterValue : CutoffOutputParameterValue
	{
		float _cumParam;
		int _numWells;

		public NetAverageCutoffOutputParameterValue(string paramName, float cutoffValue)
			: base(paramName, cutoffValue)
		{
			_cumParam = 0;
			_numWells = 0;
		}
		public override void GetCalculationParameters(ICutoff cutoffInterp, bool allZones, IZone zone, int repIdx, int crvIdx)
		{
			if (allZones)
			{
				_cumParam += cutoffInterp.TotalNetHThickness[repIdx];
			}
			else
			{
				var paramNum = AppConstants.Cutoff.NetIntervalParameterNumber[repIdx - 1];
				_cumParam += zone.FindParameter(paramNum).NumericValue;
			}
			_numWells++;
		}
		public override void Calculate()
		{
			// With no wells added, the value becomes -999, which FormatValue shows as "---".
			if (_numWells > 0)
				_value = _cumParam / _numWells;
			else
				_value = -999;
			_isCalculated = true;
		}
	}
}
