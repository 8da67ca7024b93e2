using System;
using System.Xml.Serialization;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

namespace FENVITEC.IP.ImageAnalysis.Data.Measurements
{
    [Serializable]
    public class Vector : OrientationAngleAzimuthBase
    {
        public Vector() : base()
        {
            //Constructor
            angle = new VerticalAngle2();
            // Replaces the base angle, so the range and format set here apply to the new
            // VerticalAngle2 and not to whatever the base constructor created.
            angle.Minimum = -90f;
            angle.Maximum = 90f;

            // Dip is shown without a sign and in whole degrees, so -45 prints as 45 with the
            // default format.
            angle.GetNumericFormat().IncludeSign = false;
            angle.GetNumericFormat().DecimalPlaces = 0;

            azimuth.GetNumericFormat().DecimalPlaces = 0;
        }

        public VerticalAngle2 Angle
        {
            // Null if a derived or deserialised instance holds an angle that is not a
            // VerticalAngle2.
            get { return angle as VerticalAngle2;  }
        }

        /// <summary>
        /// Setting the value of azimuth and angle in a single method call
        /// </summary>
        /// <param name="azimuth">in degrees</param>
        /// <param name="angle">in degrees</param>
        public void Set(double azimuth, double angle)
        {
            //Set's the values in degrees
            this.angle.Value = angle;
            // No range check here; any limits come from the angle and azimuth objects' own Value
            // setters.
            this.azimuth.Value = azimuth;
        }

        public override string ToString()
        {
            //Return the value as a string
            return ToString(azimuth.GetNumericFormat(), angle.GetNumericFormat());
        }

        public override string ToString(NumericFormat format)
        {
            //Build up the formats for the azimuth and dip angle
            NumericFormat normalisedAzimuthFormat = new NumericFormat(format.DecimalPlaces, azimuth.GetNumericFormat().LeadingZeroes, azimuth.GetNumericFormat().IncludeSign);
            // Only the decimal places come from the caller; leading zeroes and sign stay as each
            // component is configured, so azimuth and dip keep their own style.
            NumericFormat normalisedAngleFormat = new NumericFormat(format.DecimalPlaces, angle.GetNumericFormat().LeadingZeroes, angle.GetNumericFormat().IncludeSign);

            //Return the result
            return ToString(normalisedAzimuthFormat, normalisedAngleFormat);
        }

        /// <summary>
        /// Get the value as a string as
        ///             Azimuth + "/" + Dip
        ///             eg. 0/0, or 180/58, or 270/90
        /// </summary>
        /// <param name="azimuthFormat">Format to use for the azimuth component</param>
        /// <param name="angleFormat">Format to use for the angle component</param>
        public override string ToString(NumericFormat azimuthFormat, NumericFormat angleFormat)
        {
            //Return the value
            return NumericFormatter.Format(azimuth.Value, azimuthFormat) + "/" + NumericFormatter.Format(angle.Value, angleFormat);
        }
    }

    [Serializable]
    public class Deviation : Vector
    {
        public Deviation() : base()
        {
            //Constructor
            angle.Minimum = 0f;
            // Widens the inherited -90..90 range to 0..360, so a deviation angle is never negative
            // while these limits hold.
            angle.Maximum = 360f;
        }

        /// <summary>
        /// Uses the components' own formats directly, giving the same output as the Vector
        /// overload.
        /// </summary>
        public override string ToString()
        {
            //Return the decorated value
            return NumericFormatter.Format(azimuth.Value, azimuth.GetNumericFormat()) + "/" + NumericFormatter.Format(angle.Value, angle.GetNumericFormat());
        }
    }

    [Serializable]
    public class Rake : OrientationAngleBase
    {
        public Rake() : base()
        {
            //Constructor
            angle = new CustomisableAngle();
            // Rake covers the full signed circle, unlike the dip of a Vector.
            angle.Minimum = -180f;
            angle.Maximum = 180f;

            // Signed, three-digit, whole-degree output, e.g. 5 prints as +005 and -90 as -090.
            angle.GetNumericFormat().LeadingZeroes = 3;
            angle.GetNumericFormat().DecimalPlaces = 0;
            angle.GetNumericFormat().IncludeSign = true;
        }

        public override string ToString()
        {
            //Return the value as a string
            return ToString(angle.GetNumericFormat());
        }

        public override string ToString(NumericFormat format)
        {
            //Build up the formats for the rake angle
            NumericFormat normalisedAngleFormat = new NumericFormat(format.DecimalPlaces, angle.GetNumericFormat().LeadingZeroes, angle.GetNumericFormat().IncludeSign);

            //Return the result
            return NumericFormatter.Format(angle.Value, normalisedAngleFormat);
        }
    }
}
