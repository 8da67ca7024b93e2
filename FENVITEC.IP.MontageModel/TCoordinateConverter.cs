using System;
using System.Drawing;

namespace FENVITEC.IP.MontageModel
{
    /// <summary>
    /// Conversions between the model's millimetres and device pixels at a resolution in dots per
    /// inch, optionally at a zoom factor.
    /// </summary>
    public static class TCoordinateConverter
    {
        public const float MMPerInch = 25.4f;

        public static Point MM_To_Pixel(float dpiX, float dpiY, PointF mm)
        {
            return MM_To_PixelWithZoom(dpiX, dpiY, mm.X, mm.Y, 1f);
        }

        public static Point MM_To_PixelWithZoom(float dpiX, float dpiY, float x, float y, float zoom)
        {
            return new Point((int)Math.Round(x * dpiX * zoom / MMPerInch), (int)Math.Round(y * dpiY * zoom / MMPerInch));
        }

        public static PointF Pixel_To_MMWithZoom(float dpiX, float dpiY, float x, float y, float zoom)
        {
            return new PointF(x * MMPerInch / (dpiX * zoom), y * MMPerInch / (dpiY * zoom));
        }

        public static double MM_To_Inch(float mm)
        {
            return mm / MMPerInch;
        }
    }
}
