/*
 * Display unit that holds decimal degrees but prints them as degrees and decimal minutes.
 * Conversions are identities, and it is flagged as not usable for input. GetDM splits a value into
 * whole degrees and minutes, and both ToString overloads format from that split.
 */
using System;

namespace FENVITEC.IP.Units
{
    [Serializable]
    public class DegreesMinutes : Unit
    {
        internal DegreesMinutes()
            : base()
        { ;}

        internal DegreesMinutes(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.DegreesMinutes; }

        public override string Name { get { return "degrees (DM)"; } }
        public override String Description { get { return "Angle in degrees and minutes"; } }
        public override String Symbol { get { return "dm"; } }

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
        /// The seconds argument is ignored, e.g. (10, 30, 15) gives 10.5.
        /// </summary>
        public Double ConvertFrom(Double degrees, Double minutes, Double seconds)
        {
            Double totalDegrees = degrees;
            totalDegrees += minutes * (1 / 60.0);
            return totalDegrees;
        }

        public Int32 GetDegrees(Double value)
        {
            // Floors, so -10.5 would give -11; GetDM passes an absolute value instead.
            return (Int32)Math.Floor(value);
        }

        public Double GetMinutes(Double value)
        {
            Int32 degrees = 0;
            Double minutes = 0;
            this.GetDM(value, ref degrees, ref minutes);
            return minutes;
        }

        public void GetDM(Double value, ref Int32 degrees, ref Double minutes)
        {
            // The sign is dropped from both parts: -10.5 and 10.5 each give 10 degrees and 30
            // minutes.
            degrees = GetDegrees(Math.Abs(value));
            minutes = Math.Abs((Math.Abs(value) - degrees) * 60);
        }

        public override string ToString(double value)
        {
            return ToString(value, new NumericFormat(0, 2));
        }

        public override string ToString(double value, NumericFormat format)
        {
            // Degrees are printed whole with the caller's leading zeroes and minutes with the
            // caller's decimal places; the ° and ' marks are added whatever IncludeSymbols says.
            NumericFormat wholeFormat = new NumericFormat(0, format.LeadingZeroes);
            NumericFormat minutesFormat = new NumericFormat(format.DecimalPlaces, 2);

            Int32 degrees = 0;
            Double minutes = 0;
            this.GetDM(value, ref degrees, ref minutes);

            return NumericFormatter.Format(degrees, wholeFormat) + "° " + NumericFormatter.Format(minutes, minutesFormat) + "'";
        }
    }
}
