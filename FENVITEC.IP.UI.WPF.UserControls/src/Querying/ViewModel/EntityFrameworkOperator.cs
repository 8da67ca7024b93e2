/*
 * Pairs a display name with a SQL fragment format that holds a {0} placeholder, and fills that
 * placeholder with user text. FormatOperand chooses how to do this from the format itself:
 * unquoted formats get a parsed invariant-culture number, and quoted ones get the text with its
 * quotes doubled.
 */
using System;
using System.Globalization;
using Microsoft.Practices.Prism.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class EntityFrameworkOperator 
    {
        private string _name;
        private string _sqlFormat;
        public EntityFrameworkOperator(string name, string sqlFormat)
        {
            _name = name;
            _sqlFormat = sqlFormat;
        }

        public string Name
        {
            get { return _name; }
        }

        public string SQLFormat
        {
            get { return _sqlFormat; }
        }

        public string FormatOperand(string operand)
        {
            // For example, " 1.5e2 " under "> {0}" becomes "> 150", and "it's" under "= '{0}'"
            // becomes "= 'it''s'".
            if (operand != null && this.SQLFormat.IndexOf('\'') < 0)
            {
                return String.Format(this.SQLFormat, FormatNumericOperand(operand));
            }
            // A null operand skips number parsing, and String.Format writes it as empty text.
            return String.Format(this.SQLFormat, operand == null ? null : operand.Replace("'", "''"));
        }

        // Operands placed without quotes must be plain numbers
        private static string FormatNumericOperand(string operand)
        {
            decimal value;
            if (!Decimal.TryParse(operand.Trim(), NumberStyles.Number | NumberStyles.AllowExponent,
                                  CultureInfo.InvariantCulture, out value))
            {
                throw new FormatException("The value '" + operand + "' is not a valid number.");
            }
            return value.ToString(CultureInfo.InvariantCulture);
        }

       public override string ToString()
        {
            return Name;
        }
    }
}
