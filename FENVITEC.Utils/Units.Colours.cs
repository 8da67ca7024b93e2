using System.Drawing;
using System.Globalization;
using Borland.Vcl;

namespace FENVITEC.Utils.Units
{
    public static partial class Misc
    {
        /// <summary>The colour as saved settings write it: its value in hex after a "$" (so any value reads back).</summary>
        public static string TColToCol(TColor colour)
        {
            return "$" + ((int)colour).ToString("X8", CultureInfo.InvariantCulture);
        }

        /// <summary>The colour of a saved "$" hex value (see TColToCol) or of a colour name such as "DarkGray".</summary>
        public static TColor ColToTCol(string colour)
        {
            colour = (colour ?? "").Trim();
            if (colour.StartsWith("$"))
                return (TColor)int.Parse(colour.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return (TColor)ColorTranslator.ToWin32(Color.FromName(colour));
        }
    }
}
