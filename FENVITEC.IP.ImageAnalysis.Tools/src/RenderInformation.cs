/*
 * Plain per-depth rendering values: reference azimuth, image width in pixels, padding, pixel
 * scales and the largest depth shift.
 */
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class RenderInformation
    {
        public double ReferenceAzimuthDegrees;
        public int ImageWidthAtThisDepth;
        public double ImagePadding;
        public double PixelsPerInch;
        public double PixelsPerDegree;
        public double MaxDepthShift;
    }
}
