/*
 * Holds a numeric range that can change in two ways. The Min and Max setters write straight
 * through and throw once both bounds are set and Min is not below Max. AttemptedMin and
 * AttemptedMax keep in-progress input instead: an out-of-order pair is recorded as a validation
 * error through AddError, and a valid pair is committed to the real bounds through SetBoth, which
 * clears all errors. Only the attempted setters raise change notices.
 */
using System;
using System.Xml.Serialization;
using Callemex.ComponentModel;
using Callemex.Configuration;
using Callemex.Linq.Expressions;
using Callemex.Properties;

namespace Callemex.Geometry
{
	[Serializable]
	public class MinMaxPair : PropertyChangedBase
	{
		#region Fields

		private double _min;
		private double _max;
		private double _attemptedMin;
		private double _attemptedMax;

		#endregion

		#region Public

		public MinMaxPair()
		{
			// NaN marks a bound as unset, which BothSet relies on.
			_min = Double.NaN;
			_max = Double.NaN;
		} // For Serialization Only

		/// <summary>
		/// Bounds are stored without validation, and the attempted values keep their default of 0.
		/// </summary>
		public MinMaxPair(double min, double max)
		{
			_min = min;
			_max = max;
		}

		public double Min
		{
			get { return _min; }
			set
			{
				_min = value;
				// Keeps the attempted value in step, so a later AttemptedMax edit is compared
				// against this Min.
				_attemptedMin = value;
				Validate();
			}
		}

		public double Max
		{
			get { return _max; }
			set
			{
				_max = value;
				_attemptedMax = value;
				Validate();
			}
		}

		internal bool BothSet
		{
			// double.Equals treats NaN as equal to NaN, unlike ==, which would always be false
			// here.
			get { return !_min.Equals(Double.NaN) && !_max.Equals(Double.NaN); }
		}

		public bool IsValid
		{
			// Any comparison with NaN is false, so an unset bound makes the pair invalid.
			get { return (Min < Max); }
		}

		private void Validate()
		{
			if (BothSet && !IsValid)
				throw new InvalidOperationException(Resources.MinimumMustBeLessThanMaximum);
		}

		[XmlIgnore]
		public double AttemptedMin
		{
			get
			{
				return _attemptedMin;
			}
			set
			{
				_attemptedMin = value;

				// Equal bounds fail this check, matching IsValid, which needs Min <
				// Max.
				if (!ValidateAttempted())
					this.AddError(() => AttemptedMin, new ArgumentException(Resources.MinimumMustBeLessThanMaximum));
				else
					SetBoth(value, AttemptedMax);
				NotifyOfPropertyChange(() => AttemptedMin);
			}
		}

		[XmlIgnore]
		public double AttemptedMax
		{
			get { return _attemptedMax; }
			set
			{
				_attemptedMax = value;

				if (!ValidateAttempted())
					this.AddError(() => AttemptedMax, new ArgumentException(Resources.MinimumMustBeLessThanMaximum));
				else
					SetBoth(AttemptedMin, value);
				NotifyOfPropertyChange(() => AttemptedMax);
			}
		}

		/// <summary>
		/// Skips Validate and leaves the attempted values untouched. For example, AttemptedMin 5
		/// with AttemptedMax 3 records an error; then setting AttemptedMax to 8 calls SetBoth(5,
		/// 8), which also clears the error left on AttemptedMin.
		/// </summary>
		public void SetBoth(double min, double max)
		{
			_min = min;
			_max = max;
			ClearAllErrors();
		}

		#endregion

		#region Internal

		private bool ValidateAttempted()
		{
			return AttemptedMin < AttemptedMax;
		}
		#endregion
	}
}
