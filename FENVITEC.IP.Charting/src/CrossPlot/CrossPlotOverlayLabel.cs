/*
 * Text that an overlay draws at a data-unit position, with its own color and rotation.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    using System.Drawing;
    using Borland.Vcl;

    public class CrossPlotOverlayLabel
    {
        public PointF Pos { get; set; }

        public TColor Color { get; set; }

        public float Rotation { get; set; }

        public string Text { get; set; }
    }
}
