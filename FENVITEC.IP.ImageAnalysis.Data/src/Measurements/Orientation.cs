/*
 * Models feature orientations as an angle paired with an azimuth, with an optional confidence from
 * 0 to 1. Normalise folds an angle that falls outside its allowed range back into that range,
 * turning the azimuth by 180 for each fold. PlanarOrientation normalises before storing and
 * derives an upward pole. AxialOrientation takes and prints the pair with the azimuth first. Clone
 * makes a deep copy by serialising the object to memory and reading it back.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Units;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace FENVITEC.IP.ImageAnalysis.Data.Measurements
{
    /// <summary>
    /// A measurement of the orientation of a geological feature
    /// </summary>
	[Serializable]
	public abstract class Orientation : Measurement
	{
		public abstract string ToString(NumericFormat format);

		/// <summary>
		/// Null means no confidence has been given.
		/// </summary>
		protected double? confidence = null;

		public Orientation()
		{
		}

		public double? Confidence
		{
			get
			{
				return this.confidence;
			}
			set
			{
				// && binds tighter than ||, so null passes and any other value must lie within 0
				// to 1 inclusive.
				if (value >= 0.0 && value <= 1.0 || value == null)
				{
					this.confidence = value;
				}
				else
				{
					throw new DataException("Confidence (" + value.ToString() + ") out of range. Value must be ≥ 0.0 and ≤ 1.0");
				}
			}
		}

		public void RemoveConfidence()
		{
			this.confidence = null;
		}

		#region normalisation
		/// <summary>
		/// Makes angular values conform to the range of the angle,
		/// changing the azimuth by 180 for each fold of the angle
		/// </summary>
		/// <param name="angle"></param>
		/// <param name="angleValue"></param>
		/// <param name="azimuthValue"></param>
		internal static void Normalise(Angle angle, ref double angleValue, ref double azimuthValue)
		{
			// Example with a range of 0 to 90. An angle of 100 gives a fold of 10, so the angle
			// becomes 80 and the azimuth gains 180. An angle of -10 becomes 10, also with 180
			// added. For 200, the fold of 110 is reduced by the Maximum to 20, giving 70 with a
			// single 180 added. The azimuth is never wrapped here, so 300 becomes 480.
			if (angleValue < angle.Minimum || angleValue > angle.Maximum)
			{
				if (angleValue < angle.Minimum)
				{
					double tempAngle = Math.Abs(angle.Minimum - angleValue);
					while (tempAngle > angle.Maximum)
					{
						tempAngle = tempAngle - angle.Maximum;
					}
					angleValue = angle.Minimum + tempAngle;
					azimuthValue = azimuthValue + 180;
				}
				while (angleValue > angle.Maximum)
				{
					double tempAngle = Math.Abs(angleValue - angle.Maximum);
					while (tempAngle > angle.Maximum)
					{
						tempAngle = tempAngle - angle.Maximum;
					}
					angleValue = angle.Maximum - tempAngle;
					azimuthValue = azimuthValue + 180;
				}
			}
		}
		#endregion

		#region ToString
		/// <summary>
		/// The second NumericFormat argument is the count of leading zeroes, so this prints with
		/// none.
		/// </summary>
		public virtual string ToString(byte decimalPlaces)
		{
			return ToString(new NumericFormat(decimalPlaces, 0));
		}
		#endregion	
	}

	/// <summary>
	/// Class to store Dip type measures with an angle value
	/// </summary>
	[Serializable]
	public abstract class OrientationAngleBase : Orientation
    {
		/// <summary>
		/// This is left unassigned here, so each concrete subclass must set it before ToString or
		/// Set is used. PlanarOrientation does so in its constructor.
		/// </summary>
		protected CustomisableAngle angle;

		public CustomisableAngle Angle
		{
			get
			{
				return this.angle;
			}
		}
    }

	/// <summary>
	/// Class to store Dip type measures with an angle and azimuth value
	/// </summary>
	[Serializable]
	public abstract class OrientationAngleAzimuthBase : OrientationAngleBase, ICloneable
    {                
		protected Azimuth azimuth = new Azimuth();

		public Azimuth Azimuth
		{
			get
			{
				return this.azimuth;
			}
		}

		public override string ToString()
		{
			// Each part is printed with its own stored format.
			return this.ToString(angle.GetNumericFormat(), azimuth.GetNumericFormat());
		}

		public override string ToString(NumericFormat format)
		{
			// The caller's format supplies only the decimal places; each part keeps its own
			// leading-zero setting.
			NumericFormat angleFormat = new NumericFormat(format.DecimalPlaces, this.angle.GetNumericFormat().LeadingZeroes);
			NumericFormat azimuthFormat = new NumericFormat(format.DecimalPlaces, this.azimuth.GetNumericFormat().LeadingZeroes);
			return this.ToString(angleFormat, azimuthFormat);
		}

		public virtual string ToString(NumericFormat angleFormat, NumericFormat azimuthFormat)
		{
			// The output is the angle, a slash, then the azimuth, for example "45/120".
			return NumericFormatter.Format(angle.Value, angleFormat) + "/" + NumericFormatter.Format(azimuth.Value, azimuthFormat);
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// The deep copy needs every object reachable from this one to be serialisable. The Simple
		/// assembly style lets the stored type names match without full version data.
		/// </summary>
		public OrientationAngleAzimuthBase Clone()
		{
			using (MemoryStream memStream = new MemoryStream())
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				binaryFormatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
				binaryFormatter.Serialize(memStream, this);
				memStream.Position = 0;
				Object newObject = binaryFormatter.Deserialize(memStream);
				OrientationAngleAzimuthBase orientation = newObject as OrientationAngleAzimuthBase;
				return orientation;
			}
		}
	}

	[Serializable]
    public class PlanarOrientation : OrientationAngleAzimuthBase
    {
		public PlanarOrientation()
		{
			// The angle is created here, and AxialOrientation relies on it through base
			// construction.
			this.angle = new VerticalAngle1();
            this.angle.GetNumericFormat().DecimalPlaces = 0;
			this.azimuth.GetNumericFormat().DecimalPlaces = 0;
		}

		/// <summary>
		/// This hides the base Angle with a typed view of the same field; it gives null if the
		/// field holds another angle type.
		/// </summary>
		public VerticalAngle1 Angle
		{
			get
			{
				return this.angle as VerticalAngle1;
			}
		}

        public void Set(double angle, double azimuth)
        {
			// Normalising first means that an out-of-range angle flips the azimuth instead of
			// being stored as given.
			Normalise(this.angle, ref angle, ref azimuth);
            this.angle.Value = angle;
            this.azimuth.Value = azimuth;
        }

		/// <summary>
		/// Gets a vector representing the pole to the plane. 
		/// Always pointing upwards. Defined by the right hand rule.
		/// </summary>
		public Vector Pole
		{
			get
			{
				// The pole is 90 minus the plane angle, with the azimuth turned by 180 and kept
				// below 360. For example, 30/40 gives 60/220, and 30/250 gives 60/70.
				Vector pole = new Vector();
				pole.Angle.Value = 90 - Angle.Value;
				if (Azimuth.Value < 180)
				{
					pole.Azimuth.Value = Azimuth.Value + 180;
				}
				else
				{
					pole.Azimuth.Value = Azimuth.Value - 180;
				}
				return pole;
			}
		}
    }

	[Serializable]
	public class AxialOrientation : PlanarOrientation
    {		
		public AxialOrientation()
        {
            // The angle already exists, because the PlanarOrientation constructor runs first.
            this.angle.GetNumericFormat().DecimalPlaces = 0;
			this.azimuth.GetNumericFormat().DecimalPlaces = 0;
        }

		/// <summary>
		/// Normalises the values and stores in the internal angle and azimuth fields
		/// </summary>
		/// <param name="angle"></param>
		/// <param name="azimuth"></param>
		public void Set(double azimuth, double angle)
		{
			// The arguments arrive azimuth first, the reverse of PlanarOrientation.Set, but the
			// same normalisation applies.
			Normalise(this.angle, ref angle, ref azimuth);
			this.angle.Value = angle;
			this.azimuth.Value = azimuth;
		}

		public override string ToString()
		{
			// This resolves to the azimuth-first overload below, so the text reads azimuth/angle.
			return this.ToString(azimuth.GetNumericFormat(), angle.GetNumericFormat());
		}

		public override string ToString(NumericFormat format)
		{
			NumericFormat azimuthFormat = new NumericFormat(format.DecimalPlaces, this.azimuth.GetNumericFormat().LeadingZeroes);
			NumericFormat angleFormat = new NumericFormat(format.DecimalPlaces, this.angle.GetNumericFormat().LeadingZeroes);
			return this.ToString(azimuthFormat, angleFormat);
		}

		/// <summary>
		/// This is not an override. A call to the two-format overload through an
		/// OrientationAngleAzimuthBase reference runs the base version, which prints the angle
		/// first.
		/// </summary>
		public string ToString(NumericFormat azimuthFormat, NumericFormat angleFormat)
		{
			return NumericFormatter.Format(this.azimuth.Value, azimuthFormat) + "/" + NumericFormatter.Format(this.angle.Value, angleFormat);
		}
    }
}
