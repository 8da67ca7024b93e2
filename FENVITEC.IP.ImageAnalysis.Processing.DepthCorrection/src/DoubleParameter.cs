/*
 * Holds a floating-point setting with an inclusive Min to Max range, a default and an optional
 * description. The value starts at the default, and each later assignment through Value is checked
 * by IsValid(double), which makes the setter throw ArgumentException when the value is out of
 * range. ToString shows the description and the value, and marks the value when it equals the
 * default.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
	public class DoubleParameter
	{
		private const string errInvalidValue = "Value {0} is invalid, must be between {1} and {2}";
		private double _Min;
		private double _Max;
		private double _Default;
		private double _Value;
		private string _Description;

		public double Min
		{
			get => _Min;
		}

		public double Max
		{
			get => _Max;
		}

		public double Default
		{
			get => _Default;
		}

		public string Description
		{
			get => _Description;
		}

		/// <summary>
		/// If assigned value is not valid exception will be thrown.
		/// </summary>
		public double Value
		{
			get => _Value;
			set
			{
				// Bounds are inclusive: with Min 0 and Max 1, 1.0 is stored, while 1.0001 throws
				// and leaves the old value in place.
				if (!IsValid(value))
					throw new ArgumentException(string.Format(errInvalidValue, value, _Min, _Max));
				_Value = value;
			}
		}

		public DoubleParameter(double minVal, double maxVal, double defaultVal)
		{
			_Min = minVal;
			_Max = maxVal;
			_Default = defaultVal;
			_Value = defaultVal;
		}

		public DoubleParameter(string desc, double minVal, double maxVal, double defaultVal) :
			this(minVal, maxVal, defaultVal)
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
		public bool IsValid(double value)
		{
			return value >= _Min && value <= _Max;
		}

		public override string ToString()
		{
			// This compares for exact equality. After the three-argument constructor, Description
			// is null, so the text begins with ": ".
			if (_Value == _Default)
				return String.Format("{0}: {1} (default)", _Description, _Value);
			else
				return String.Format("{0}: {1}", _Description, _Value);
		}
	}
}
