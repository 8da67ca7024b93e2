using System.Text;

namespace FENVITEC.IP.Units
{
	/// <summary>
	/// Represents a number formatting request
	/// </summary>
	public class NumericFormatter
	{

		/// <summary>
        /// Presents number to string using the default format
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string Format(double value)
		{
            return value.ToString();
		}

        /// <summary>
        /// Presents number to string using the specified format
        /// NumericFormat structure, leading zeroes and decimal places etc. can be specified
        /// e.g. NumericFormat(5,2) will give something with 5 zeroes on the left, 2 decimal places e.g. 00005.21        
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string Format(double value, NumericFormat format)
        {
            // Only strictly positive values get a plus sign; zero gets none, and negatives keep
            // their own minus from string.Format.
            if (format.IncludeSign)
            {
                string s = "";
                if (value > 0)
                {
                    s = "+";
                }

                return s + string.Format(BuildNumberFormat(format.LeadingZeroes, format.DecimalPlaces), value);
            }

            return string.Format(BuildNumberFormat(format.LeadingZeroes, format.DecimalPlaces), value);
        }

		/// <summary>
        /// Generates number formatting strings like {0:-0.00}
        /// </summary>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <returns></returns>
        public static string BuildNumberFormat(int major, int minor)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{0:");
            // Zero digits before the point set the minimum width, so 5 and 2 give {0:00000.00},
            // which turns 5.21 into 00005.21.
            sb.Append("".PadRight(major, '0'));

            // With zero or negative minor no point is appended, so the value is rounded to a whole
            // number.
            if (minor > 0)
            {
                sb.Append(".");
                sb.Append("".PadRight(minor, '0'));
            }

            sb.Append("}");

            return sb.ToString();
        }


	}
}
