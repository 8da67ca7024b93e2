/*
 * Turns packed integer palette values into GDI+ colours and builds a horizontal brush that blends
 * through a list of them. Red is read from the lowest byte and blue from bits 16 to 23; all
 * colours are fully opaque.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FENVITEC.Engine3D.Viewer
{
    public class PaletteHelper
    {
        public static LinearGradientBrush CreateMultiColourGradientBrush(RectangleF rectangle, int[] values)
        {
            int valueCount = values.Length;            
            // The black end colours are replaced by InterpolationColors below.
            LinearGradientBrush brush = new LinearGradientBrush(rectangle, Color.Black, Color.Black, 0.0f, false);
            ColorBlend colorBlend = new ColorBlend();
            // A blend needs at least two stops, so one value is doubled to give a solid brush.
            if (valueCount == 1) { values = new[] { values[0], values[0] }; valueCount = 2; }
           
            colorBlend.Positions = new float[valueCount];
            for (int i = 0; i < valueCount; i++)
            {
                // Stops are spaced evenly from 0 to 1: three values give 0, 0.5 and 1.
                colorBlend.Positions[i] = i / (valueCount - 1.0f);
            }

            colorBlend.Colors = new Color[valueCount];
            for (int i = 0; i < valueCount; i++)
            {
                colorBlend.Colors[i] = GetColourFromPaletteValue(values[i]);
            }

            brush.InterpolationColors = colorBlend;
            return brush;
        }

        public static Color GetColourFromPaletteValue(int value)
        {
            int alpha = 255;
            int red = 0;
            int green = 0;
            int blue = 0;

            ConvertColourToRGB(value, ref red, ref green, ref blue);

            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// Example: 0x00FF0000 gives red 0, green 0 and blue 255; 0x00008000 gives green 128.
        /// </summary>
        private static void ConvertColourToRGB(int paletteColour, ref int red, ref int green, ref int blue)
        {
            red = paletteColour % 256;
            green = (paletteColour & unchecked((int)0xFF00FF00)) / 256;
            blue = (paletteColour & 0x00FF0000) / 65536;
        }
    }
}
