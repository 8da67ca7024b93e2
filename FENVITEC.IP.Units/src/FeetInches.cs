/*
 * Converts lengths between metres, the internal unit, and feet, and prints a feet value as feet
 * and inches with sixteenth fractions. GetFI splits a value by flooring its absolute value into
 * whole feet and scaling the remainder by 12. ToString builds on GetFI and matches the fractional
 * inch against a table. DecimalFeet reuses the same conversions but is the selectable input unit
 * and prints plain decimal feet.
 */
using System;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Imperial length unit
    /// </summary>
    [Serializable]
    public class FeetInches : Unit
    {
        internal FeetInches(UnitCategory category) : base(category)
        {
            this.type = UnitCatalogue.UnitTypes.FeetInches;
        }

        public override string Name
        {
            get { return "feet-inches"; }
        }

        public override string Description
        {
            get { return "Length in feet and inches"; }
        }

        public override string Symbol
        {
            get { return "ft"; }
        }

        /// <summary>
        /// Kept out of the input-unit listings; DecimalFeet supplies the selectable form.
        /// </summary>
        public override bool IsInputUnit
        {
            get{ return false; }
        }

        /// <summary>
        /// Convert from internal unit
        /// </summary>
        /// <param name="value">Value in internal unit</param>
        /// <returns>Converted value</returns>
        public override double FromBase(double value)
        {
            return value * 3.28083989501313d;
        }

        /// <summary>
        /// Convert to internal unit
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Converted value in internal unit</returns>
        public override double ToBase(double value)
        {
            return value * 0.3048d;
        }

        
        /// <summary>
        /// Conver value in two parts into internal unit.
        /// Useful for when we have value in feet/inches form
        /// </summary>
        /// <param name="feet"></param>
        /// <param name="inches"></param>
        public double ConvertFrom(double feet, double inches)
        {
           // Inches are folded into decimal feet first: 5 ft 6 in becomes 5.5 ft, which ToBase
           // turns into 1.6764 m.
           return ToBase(feet + (inches / 12d));
        }

        public int GetFeet(double value)
        {
            // Floor rounds down, so a negative argument moves away from zero (-1.5 gives -2);
            // GetFI avoids this by passing the absolute value.
            double abs = Math.Floor(value);

            return (int)(abs);
        }

        public double GetInches(double value)
        {
            int f = 0;
            double i = 0;

            this.GetFI(value, ref f, ref i);

            return i;
        }

        public void GetFI(double value, ref int feet, ref double inches)
        {
            feet = this.GetFeet(Math.Abs(value));
            // Neither part carries the sign of value: -5.5 gives 5 feet and 6 inches.
            inches = Math.Abs((Math.Abs(value) - feet) * 12d);
        }

        public override string ToString(double value)
        {
            return this.ToString(value, new NumericFormat(0, 1));
        }

        /// <summary>
        /// value is read as feet. For 5.7916667, GetFI gives 5 feet and 9.5 inches, the 0.5 matches
        /// 8/16, and the result is the formatted 5 followed by ' 9 ½".
        /// </summary>
        public override string ToString(double value, NumericFormat format)
        {
            NumericFormat frm = new NumericFormat(0, format.LeadingZeroes);
            NumericFormat frmInchs = new NumericFormat(format.DecimalPlaces, format.LeadingZeroes);

            int feet = 0;
            double inches = 0d;

            this.GetFI(value, ref feet, ref inches);



            double decPart = inches - Math.Floor(inches);

            string sixteenths = "";
            int j = 0;
            foreach (double i in this.sixteenthsDecimals)
            {
                // The 0.001 tolerance absorbs rounding from the multiply by 12. A fraction of zero
                // is not in the table, so whole inches go to the plain formatted branch.
                if (Math.Abs(i - decPart) < 0.001)
                {
                    sixteenths = this.sixteenthsStrings[j];
                    break;
                }
                j++;
            }

            if (sixteenths.Trim() != "")
            {
                return NumericFormatter.Format(feet, frm) + "' " + Math.Floor(inches).ToString() + " " + sixteenths + "\"";
            }
            else
            {
                return NumericFormatter.Format(feet, frm) + "' " + NumericFormatter.Format(inches, frmInchs) + "\"";
            }


        }

        /// <summary>
        /// Matched to sixteenthsStrings by index, so both arrays must keep the same length and
        /// order.
        /// </summary>
        private double[] sixteenthsDecimals = { 1d / 16d, 2d / 16d, 3d / 16d, 4d / 16d, 5d / 16d, 6d / 16d, 7d / 16d, 8d / 16d, 9d / 16d, 10d / 16d, 11d / 16d, 12d / 16d, 13d / 16d, 14d / 16d, 15d / 16d };
        private string[] sixteenthsStrings = { "1/16", "1/8", "3/16", "¼", "5/16", "3/8", "7/16", "½", "9/16", "5/8", "11/16", "¾", "13/16", "7/8", "15/16" };
    }



    /// <summary>
    /// Supporting class for FeetInches that disciminates so listing in the input units dropdown
    /// </summary>
    [Serializable]
    public class DecimalFeet : FeetInches
    {
        internal DecimalFeet(UnitCategory category) : base(category)
		{
			// Replaces the FeetInches type set by the base constructor, so this instance reports
			// itself as the Feet type.
			type = UnitCatalogue.UnitTypes.Feet;
		}
		
		public override string Name {
			get{ return "feet"; }
		}
		
		public override string Description {
			get{ return "Length in decimal feet"; }
		}
		
        public override string Symbol {
            get { return "ft"; }
        }
        
        public override bool IsInputUnit
        {
            get
            {
                return true;
            }
        }
        
        public override string ToString (double value)
        {
            return this.ToString (value, new NumericFormat(0,2));
        }
        
        public override string ToString (double value, NumericFormat format)
        {
            // Prints a single decimal number followed by the symbol, instead of splitting the
            // value into feet and inches.
            return NumericFormatter.Format(value, format) + unitSpacer + Symbol;
        }

    }
}
