/*
 * Holds a left and a right colour and builds a linear gradient brush for a given rectangle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    public interface IGradientSettings
    {
        Color LeftColour { get; set; }

        Color RightColour { get; set; }

        LinearGradientBrush Brush(RectangleF rectangle);
    }
}
