/*
 * Base for the per-cutoff result of an output parameter: it stores the cutoff, the computed value,
 * the parameter name and a calculated flag. Subclasses gather input in GetCalculationParameters
 * and, in Calculate, set _value and _isCalculated. Value stays 0 until Calculate runs.
 */
using System;
using FENVITEC.IP.Services.Interfaces.Cutoff;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using FENVITEC.IP.API;

namespace FENVITEC.IP.CutoffSensitivity
{
	[Serializable]
	abstract class CutoffOutputParameterValue : ICutoffOutputParameterValue
	{
		protected float _cutoffValue;
		protected float _value;
		protected string _parameterName;
		protected bool _isCalculated;

		public CutoffOutputParameterValue(string paramName, float cutoffValue)
		{
			_parameterName = paramName;
			_cutoffValue = cutoffValue;
			_value = 0;
			_isCalculated = false;
		}

		public float CutoffValue
		{
			get
			{
				return _cutoffValue;
			}
			set
			{
				_cutoffValue = value;
			}
		}

		public float Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		public string ParameterName
		{
			get
			{
				return _parameterName;
			}
			set
			{
				_parameterName = value;
			}
		}

		public bool IsCalculated
		{
			get
			{
				return _isCalculated;
			}
			set
			{
				_isCalculated = value;
			}
		}

		public abstract void GetCalculationParameters(ICutoff cutoffInterp, bool allZones, IZone zone, int repIdx, int crvIdx);

		/// <summary>
		/// Implementations can leave -999 in _value to mark a result as missing, and the value list
		/// then skips it.
		/// </summary>
		public abstract void Calculate();
	}
}
