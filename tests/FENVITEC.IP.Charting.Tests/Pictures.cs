/*
 * Counts pixels of a bitmap for the picture checks in the charting tests, visiting every pixel
 * with GetPixel: one helper counts any ink and the other counts pixels near a given colour.
 */
using System.Drawing;

namespace FENVITEC.IP.Charting.Tests
{
    public static class Pictures
    {
        /// <summary>The pixels of the picture that are neither white nor transparent.</summary>
        public static int InkedPixels(Bitmap picture)
        {
            int inked = 0;
            for (int y = 0; y < picture.Height; y++)
            {
                for (int x = 0; x < picture.Width; x++)
                {
                    Color c = picture.GetPixel(x, y);
                    // Near-white counts as blank: a pixel is inked only when it has some alpha and
                    // at least one channel is below 250, so (250, 250, 250) is blank and (249,
                    // 255, 255) is inked.
                    if (c.A > 0 && (c.R < 250 || c.G < 250 || c.B < 250))
                        inked++;
                }
            }
            return inked;
        }

        /// <summary>The pixels of the picture close to the colour.</summary>
        public static int PixelsOf(Bitmap picture, Color colour)
        {
            int count = 0;
            for (int y = 0; y < picture.Height; y++)
            {
                for (int x = 0; x < picture.Width; x++)
                {
                    Color c = picture.GetPixel(x, y);
                    // Each channel must be within 23 of the target and alpha must be above 128;
                    // for red (255, 0, 0), the pixel (235, 20, 10) counts but (230, 0, 0) does
                    // not.
                    if (c.A > 128 && System.Math.Abs(c.R - colour.R) < 24 && System.Math.Abs(c.G - colour.G) < 24 && System.Math.Abs(c.B - colour.B) < 24)
                        count++;
                }
            }
            return count;
        }
    }
}
