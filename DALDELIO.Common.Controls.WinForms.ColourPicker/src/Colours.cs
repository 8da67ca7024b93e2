/*
 * Holds the fixed colour palette as a jagged array of six rows, each with nine named colours,
 * running from greys through dark, saturated and pale shades.
 */
using System.Drawing;

namespace DALDELIO.Common.Controls.WinForms.ColourPicker {
  /// <summary>
  /// The fixed colours of the palette, [row][column]: ColourPicker.COLOUR_ROWS - 1 rows (the last row of
  /// the grid holds the recent colours) of ColourPicker.COLOUR_COLS columns.
  /// </summary>
  internal static class Colours {
    /// <summary>
    /// Indexing is [row][column], so GRID[3][5] is Color.Blue. The field is readonly, but its row
    /// arrays are not, so any code in the assembly can replace an entry and every later reader sees
    /// the change.
    /// </summary>
    public static readonly Color[][] GRID = {
      new[] { Color.Black, Color.DimGray, Color.Gray, Color.DarkGray, Color.Silver, Color.LightGray, Color.Gainsboro, Color.WhiteSmoke, Color.White },
      new[] { Color.Maroon, Color.SaddleBrown, Color.Olive, Color.DarkGreen, Color.Teal, Color.Navy, Color.Indigo, Color.Purple, Color.DarkSlateGray },
      new[] { Color.DarkRed, Color.Chocolate, Color.DarkGoldenrod, Color.Green, Color.DarkCyan, Color.DarkBlue, Color.DarkSlateBlue, Color.DarkMagenta, Color.Brown },
      new[] { Color.Red, Color.Orange, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.BlueViolet, Color.Magenta, Color.Crimson },
      new[] { Color.LightCoral, Color.SandyBrown, Color.Khaki, Color.LightGreen, Color.PaleTurquoise, Color.CornflowerBlue, Color.MediumPurple, Color.Violet, Color.HotPink },
      new[] { Color.MistyRose, Color.PeachPuff, Color.LightYellow, Color.Honeydew, Color.LightCyan, Color.AliceBlue, Color.Lavender, Color.Thistle, Color.Pink }
    };
  }
}
