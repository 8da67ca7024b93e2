/*
 * Chooses the drawing strategy for a point stream. Linear, extended linear and curve types get
 * their own renderers, and every other type falls back to block rendering.
 */
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    public class DataPointRendererFactory
    {
        public static DataPointRenderer CreateRenderer(DataPointRenderingTypes type, PointStream dataStream, ToolDrawingSettings settings, Tool tool, double minValue, double maxValue)
        {
            switch (type)
            {
                case DataPointRenderingTypes.LinearInterpolation:
                    return new LinearInterpolationRenderer(dataStream, settings, tool, minValue, maxValue);
                case DataPointRenderingTypes.ExtendedLinearInterpolation:
                    return new ExtendedLinearInterpolationRenderer(dataStream, settings, tool, minValue, maxValue);
                case DataPointRenderingTypes.Curve:
                    return new CurveRenderer(dataStream, settings, tool, minValue, maxValue);
                // Any value not listed above produces a BlockRenderer rather than an error.
                default:
                    return new BlockRenderer(dataStream, settings, tool, minValue, maxValue);
            }
        }

    }
}
