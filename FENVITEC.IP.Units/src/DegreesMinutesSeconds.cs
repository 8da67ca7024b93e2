/*
 * Display unit that holds decimal degrees but prints them as whole degrees, whole minutes and
 * decimal seconds. Conversions are identities, and it is flagged as not usable for input. GetDMS
 * does the split, and GetMinutes, GetSeconds and ToString each call it afresh.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class DegreesMinutesSeconds : Unit
    {
        internal DegreesMinutesSeconds()
            :base()
        {;}

        internal DegreesMinutesSeconds(UnitCategory category)
            : base (category)
        { type = UnitCatalogue.UnitTypes.DegreesMinutesSeconds; }

        public override string Name { get { return "degrees (DMS)"; } }
        public override String Description { get { return "Angle in degrees, minutes and seconds"; } }
        public override String Symbol { get { return "dms"; } }

        public override Boolean IsInputUnit
        {
            get { return false; }
        }

        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }

        /// <summary>
        /// Adds minutes/60 and seconds/3600, e.g. (10, 30, 36) gives 10 + 0.5 + 0.01 = 10.51.
        /// </summary>
        public Double ConvertFrom(Double degrees, Double minutes, Double seconds)
        {
            Double totalDegrees = degrees;
            totalDegrees += minutes * (1 / 60.0);
            totalDegrees += seconds * (1 / 60.0) * (1 / 60.0);
            return totalDegrees;
        }

        /// <summary>
        /// Floors, so negatives round down; GetDMS passes an absolute value.
        /// </summary>
        public Int32 GetDegrees(Double value)
        {
            return (Int32)Math.Floor(value);
        }

        public Int32 GetMinutes(Double value)
        {
            Int32 degrees = 0;
            Int32 minutes = 0;
            Double seconds = 0;
            GetDMS(value, ref degrees, ref minutes, ref seconds);
            return minutes;
        }

        public Double GetSeconds(Double value)
        {
            Int32 degrees = 0;
            Int32 minutes = 0;
            Double seconds = 0;
            GetDMS(value, ref degrees, ref minutes, ref seconds);
            return seconds;
        }

        public void GetDMS(Double value, ref Int32 degrees, ref Int32 minutes, ref Double seconds)
        {
            degrees = GetDegrees(Math.Abs(value));
            // Minutes are floored from the fraction: for 10.51, 0.51 × 60 = 30.6 gives 30.
            minutes = (Int32)Math.Abs(Math.Floor((Math.Abs(value) - degrees) * 60));
            // Seconds take the rest, (0.51 − 0.5) × 3600 = 36, which floating-point rounding may
            // leave slightly off 36. The input's sign is lost in all three parts.
            seconds = Math.Abs((Math.Abs(value) - degrees - (minutes / 60.0)) * 3600);
        }

        public override string ToString(double value)
        {
            return ToString(value, new NumericFormat(0, 2));
        }

        public override string ToString(double value, NumericFormat format)
        {
            NumericFormat wholeFormat = new NumericFormat(0, format.LeadingZeroes);
            // Minutes print with no decimals; only seconds use the caller's DecimalPlaces.
            NumericFormat minDegFormat = new NumericFormat(0, 2);
            NumericFormat secondFormat = new NumericFormat(format.DecimalPlaces, 2);

            Int32 degrees = 0;
            Int32 minutes = 0;
            Double seconds = 0;
            GetDMS(value, ref degrees, ref minutes, ref seconds);

            // The °, ' and " marks are appended whatever IncludeSymbols says.
            return NumericFormatter.Format(degrees, wholeFormat) + "° " + NumericFormatter.Format(minutes, minDegFormat) + "' " + NumericFormatter.Format(seconds, secondFormat) + "\"";
        }
    }
}
