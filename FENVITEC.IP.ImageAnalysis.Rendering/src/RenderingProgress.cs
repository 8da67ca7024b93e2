/*
 * Carries a render's result or intermediate step back to the caller: an identifier, the bitmap,
 * image information built from depth data, elapsed milliseconds and one raw value per pixel.
 */
using System;
using System.Drawing;

using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class RenderingProgress
    {
        public Guid ID = Guid.Empty;
        public Bitmap Bitmap;
        public ImageInformation ImageInformation;
        public long MillisecondsTaken;
        public double[] rawDataValueList;

        /// <summary>
        /// Constructor
        /// </summary>
        public RenderingProgress(Guid ID, Bitmap bitmap)
        {
            this.ID = ID;
            Bitmap = bitmap;
        }

        /// <summary>
        /// The depth array is wrapped in a new ImageInformation, and the milliseconds are widened
        /// to long.
        /// </summary>
        public RenderingProgress(Guid ID, Bitmap bitmap, DepthInformation[] depthInformation, int milliSeconds, double[] rawDataValues)
        {
            this.ID = ID;
            Bitmap = bitmap;
            ImageInformation = new ImageInformation(depthInformation);
            MillisecondsTaken = milliSeconds;
            rawDataValueList = rawDataValues;
        }
    }


}
