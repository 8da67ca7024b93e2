using System;

using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Statistics
{
	// Terzaghi stress weighting values used to account for sampling bias.

	/// <summary>
	/// Terzaghi stress weighting values used to account for sampling bias.
	/// </summary>
	public class TerzaghiWeighter
	{
		/// <summary>
		/// Three ways of applying weights are described by Terzaghi, majorly dependent on the weighting
		/// angle don't exceed 85 degrees so this class implements the 85 degree correction to weighting
		/// </summary>
		public enum LimitMode {
			/// <summary>
			/// This mode limits the maximum angle between a feature and a fracture to 85 degrees.
			/// The factor correction will be no more than 11.49.
			/// </summary>
			Angle,
			/// <summary>
			/// This mode limits the maximum factor correction to the specified value (15 by default)
			/// allowing a maximum fracture/feature correction angle of just over 86 degrees.
			/// </summary>
			Factor,
			/// <summary>The names the fracture analysis (051, 052) uses for the modes above.</summary>
			ByAngle = Angle,
			MaxAngle = Angle,
			ByFactor = Factor
			// Mode, 'Angle', limits the maximum angle between the feature and fracture to the specified maximum
			// angle, which is 85 degrees by default (some of the Terzaghi correction modes will fail for
			// feature/fracture angles near 90 degrees). The maximum factor correction is that which results
			// from the feature perpendicular to the fractures (ugh, confusing statement ... parallel to
			// buttresses in Terzaghi talk) at the limiting angle --in the 85 degrees case the max factor
			// correction is 11.49.
		}

		/// <summary>
		/// The default mode is Factor, so the default constructor leaves both angle fields at 0.
		/// </summary>
		public const LimitMode DefaultLimitingMode = LimitMode.Factor;
		public const double DefaultMaxAngle_deg = 85;
		public const double DefaultMaxFactor = 15;
		
		private LimitMode _LimitingMode;
		private double _MaxAngle_deg;
		private double _MaxAngle_rad;
		private double _MaxFactor;
		/// <summary>
		/// Instance field initialisers run before any constructor body, so this value is ready when
		/// the default constructor reads it.
		/// </summary>
		private double DefaultMaxAngle_rad = Angle.ConvertDegreesToRadians(DefaultMaxAngle_deg);		// i.e. DefaultAngle * PI / 180


		#region "constructors/properties"
		public TerzaghiWeighter()
		{
			_LimitingMode = DefaultLimitingMode;
			// Only the fields for the chosen mode are set. The fields for the other mode stay 0.
			if (_LimitingMode == LimitMode.Factor)
			{
				_MaxFactor = DefaultMaxFactor;
			}
			else
			{
				_MaxAngle_deg = DefaultMaxAngle_deg;
				_MaxAngle_rad = DefaultMaxAngle_rad;
			}
		}

		public TerzaghiWeighter(Angle maxAngle)
		{
			// check
			if (maxAngle.Value >= 90)
				throw new System.ArgumentException("Terzaghi weighting max angle must be less than 90 degees");
			// set
			_LimitingMode = LimitMode.Angle;
			// The angle value is taken to be in degrees, matching the check against 90 above.
			_MaxAngle_deg = maxAngle.Value;
			_MaxAngle_rad = maxAngle.ValueAsRadians;
		}

		public TerzaghiWeighter(double maxFact)
		{
			_LimitingMode = LimitMode.Factor;
			// maxFact is stored without checking its range.
			_MaxFactor = maxFact;
		}

		public TerzaghiWeighter(LimitMode limitMode, double maxAngle_deg, double maxFact)
		{
			_LimitingMode = limitMode;

			// The argument for the mode that is not selected is ignored.
			switch (limitMode) {
				case LimitMode.Angle:
					_MaxAngle_deg = maxAngle_deg;
					_MaxAngle_rad = Angle.ConvertDegreesToRadians(maxAngle_deg);
					break;
				case LimitMode.Factor:
					_MaxFactor = maxFact;
					break;
			}
		}

		public LimitMode LimitingMode
		{
			get { return _LimitingMode; }
		}

		public double MaxFactor
		{
			get { return _MaxFactor; }
		}

		public double MaxAngle_deg
		{
			get { return _MaxAngle_deg; }
		}

		public double MaxAngle_rad
		{
			get { return _MaxAngle_rad; }
		}

		#endregion // "constructors/properties"


		public double GetWeightingFactor(OrientationAngleAzimuthBase borehole, OrientationAngleAzimuthBase surfacePole)
		{
			// Need angles in raw radians
			double borI = borehole.Angle.ValueAsRadians, borD = borehole.Azimuth.ValueAsRadians, surfI = surfacePole.Angle.ValueAsRadians, surfD = surfacePole.Azimuth.ValueAsRadians;
			double weightAngle, cosine;
			// This is the absolute dot product of two unit vectors, with Angle measured from the
			// horizontal, so it lies between 0 and 1. Parallel vectors give 1 and a weight of 1.
			double factor = Math.Abs(Math.Cos(surfD - borD) * Math.Cos(surfI) * Math.Cos(borI) + Math.Sin(surfI) * Math.Sin(borI));

			double weight;
			if (_LimitingMode == LimitMode.Angle)
			{
				// Limiting the angle caps the weight. At 85°, the factor is cos 85° ≈ 0.0872 and
				// the weight is ≈ 11.47.
				weightAngle = Math.Acos(factor);
				if (weightAngle > _MaxAngle_rad)
				{
					weightAngle = _MaxAngle_rad;
					factor = Math.Cos(weightAngle);
				}
				weight = 1 / factor;
			}
			else
			{
				// A zero factor takes the cap directly instead of dividing. For example, a factor
				// of 0.05 gives 20, which is capped to the default of 15.
				if (factor == 0)
				{
					weight = MaxFactor;
				} else
				{
					weight = 1 / factor;
					if (weight > _MaxFactor)
					{
						weight = _MaxFactor;
					}
				}
			}

			return weight;
		}
	}
}
