/*
 * Serializable holder pairing a cutoff parameter name with an input curve index and a report
 * index. All three are set in the constructor and can be changed afterwards through the
 * properties.
 */
using System;

using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;

namespace FENVITEC.IP.CutoffSensitivity
{
	[Serializable]
	public class CutoffParameter : ICutoffParameter
	{
		private string _name;
		private int _incrvIdx;
		private int _repIdx;
		public CutoffParameter(string name, int inCrvIdx, int repIdx)
		{
			_name = name;
			_incrvIdx = inCrvIdx;
			_repIdx = repIdx;
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public int InputCurveIndex
		{
			get
			{
				return _incrvIdx;
			}
			set
			{
				_incrvIdx = value;
			}
		}

		public int ReportIndex
		{
			get
			{
				return _repIdx;
			}
			set
			{
				_repIdx = value;
			}
        }
    }
}
