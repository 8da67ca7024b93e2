using System.Drawing;

namespace FENVITEC.IP.Charting.DataSelection
{
    /// <summary>The coordinates of a control that has none of its own: chart coordinates are its pixels.</summary>
    public class ControlCoordinateSystem : ICoordinateSystem
    {
        public PointF PointToChart(Point pixelPoint)
        {
            return new PointF(pixelPoint.X, pixelPoint.Y);
        }

        public Point ChartToPoint(PointF chartPoint)
        {
            return Point.Round(chartPoint);
        }
    }
}
