/*
 * Enumerations for data-point rendering: the progress states of points and point rows, open or
 * closed point streams, and drawing modes from blocks to curves.
 */
namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    public enum DataPointState
    {
        Pending,

        Finished,

        Unknown
    }

    public enum PointStreamState
    {
        Open,

        Closed
    }

    public enum PointRowState
    {
        Pending,

        Ready,

        Finished,

        Unknown
    }

    public enum DataPointRenderingTypes
    {
        Block,

        LinearInterpolation,

        ExtendedLinearInterpolation,

        Curve
    }
}
