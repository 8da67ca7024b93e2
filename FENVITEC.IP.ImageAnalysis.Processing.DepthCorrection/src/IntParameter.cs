/*
 * Holds an integer setting with an inclusive range, a default, an optional description and an
 * optional odd-only rule. The value starts at the default. Each assignment through Value is
 * checked by IsValid(int), and the setter throws ArgumentException when the check fails. ToString
 * marks the value when it equals the default.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public class IntParameter
	{
		private const string errInvalidValue = "Value {0} is invalid, must be between {1} and {2}";
		private const string errInvalidValueOddOnly = "Value {0} is invalid, must be odd and be between {1} and {2}";
		private int _Min;
		private int _Max;
		private int _Default;
		private bool _MustBeOdd;
		private int _Value;
		private string _Description;

		public int Min
		{
			get => _Min;
		}

		public int Max
		{
			get => _Max;
		}

		public int Default
		{
			get => _Default;
		}

		public bool MustBeOdd
		{
			get => _MustBeOdd;
		}

		public string Description
		{
			get => _Description;
		}

		/// <summary>
		/// If assigned value is not valid exception will be thrown.
		/// </summary>
		public int Value
		{
			get => _Value;
			set
			{
				if (!IsValid(value))
				{
					// The message is chosen by the flag, not by which test failed: with Min 3, Max
					// 15 and MustBeOdd set, both 8 and 17 get the odd-only text.
					if (_MustBeOdd)
						throw new ArgumentException(string.Format(errInvalidValueOddOnly, value, _Min, _Max));
					else
						throw new ArgumentException(string.Format(errInvalidValue, value, _Min, _Max));
				}
				_Value = value;
			}
		}

		public IntParameter(int minVal, int maxVal, int defaultVal, bool oddOnly)
		{
			_Min = minVal;
			_Max = maxVal;
			_Default = defaultVal;
			_MustBeOdd = oddOnly;
			_Value = defaultVal;
		}

		public IntParameter(string desc, int minVal, int maxVal, int defaultVal, bool oddOnly) :
			this(minVal, maxVal, defaultVal, oddOnly)
		{
			_Description = desc;
		}

		/// <summary>
		/// Check if current value is valid
		/// </summary>
		public bool IsValid()
		{
			return IsValid(_Value);
		}

		/// <summary>
		/// Check if passed in value is valid
		/// </summary>
		public bool IsValid(int value)
		{
			// In C# the result of % keeps the sign of the dividend, so -3 % 2 is -1. Negative
			// values therefore never pass while MustBeOdd is set.
			return value >= _Min && value <= _Max && (!_MustBeOdd || value % 2 == 1);
		}

		public override string ToString()
		{
			if (_Value == _Default)
				return String.Format("{0}: {1} (default)", _Description, _Value);
			else
				return String.Format("{0}: {1}", _Description, _Value);
		}
	}
}
