/*
 * Converts between integer pixel points and floating chart coordinates, in both directions.
 */
namespace FENVITEC.IP.Charting.DataSelection
{
    using System.Drawing;

    public interface ICoordinateSystem
    {
        PointF PointToChart(Point pixelPoint);
        Point  ChartToPoint(PointF chartPoint);
    }
}
