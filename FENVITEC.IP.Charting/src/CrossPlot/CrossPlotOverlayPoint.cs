/*
 * A vertex of an overlay line in axis data units; Render reads PointType, where "-" means no
 * marker and "TICK" means a tick without text.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    public class CrossPlotOverlayPoint
    {
        public float X { get; set; }

        public float Y { get; set; }

        public string PointType { get; set; }

        public CrossPlotOverlayPoint(float x, float y)
        {
            X = x;
            Y = y;
        }

        public CrossPlotOverlayPoint()
        {   
        }
    }
}
