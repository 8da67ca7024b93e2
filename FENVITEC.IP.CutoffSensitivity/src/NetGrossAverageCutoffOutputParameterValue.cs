/*
 * Computes a net-to-gross ratio for one cutoff value by summing net and gross thickness over every
 * well passed in, then dividing the sums in Calculate, so thicker wells weigh more.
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
	class NetGrossAverageCutoffOutputParameterValue : CutoffOutputParameterValue
	{
		float _cumNet;
		float _cumGross;

		public NetGrossAverageCutoffOutputParameterValue(string paramName, float cutoffValue)
			: base(paramName, cutoffValue)
		{
			_cumNet = 0;
			_cumGross = 0;
		}
		public override void GetCalculationParameters(ICutoff cutoffInterp, bool allZones, IZone zone, int repIdx, int crvIdx)
		{
			if (allZones)
			{
				_cumNet += cutoffInterp.TotalNetHThickness[repIdx];
				_cumGross += cutoffInterp.TotalGrossThickness[repIdx];
			}
			else
			{
				// The zonal net parameter is looked up at repIdx - 1, so repIdx must be at least 1
				// here; gross always reads parameter 19.
				var paramNum = AppConstants.Cutoff.NetIntervalParameterNumber[repIdx - 1];
				_cumNet += zone.FindParameter(paramNum).NumericValue;
				paramNum = 19;
				_cumGross += zone.FindParameter(paramNum).NumericValue;
			}
		}
		public override void Calculate()
		{
			// A zero or negative gross total yields -999.
			if (_cumGross > 0)
				_value = _cumNet / _cumGross;
			else
				_value = -999;
			_isCalculated = true;
		}
	}
}
