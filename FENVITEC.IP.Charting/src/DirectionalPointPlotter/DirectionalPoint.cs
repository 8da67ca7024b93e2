using System;
using System.Drawing;
using System.Xml.Serialization;

namespace FENVITEC.IP.Charting.DirectionalPointPlotter
{
    // Ugly and horrible - we've now got a single point being drawn in a number of ways because
    // I realised a long way into implementation that we need "behind point" colouring for at
    // least some drawing modes.  Just going to draw the damn thing three times to draw the behind
    // version behind the data version.  Can't be bothered tuning them all to get exactly the right size.  C'est la vie.  Push it.  ARRRRRRR.

    public class DirectionalPoint
    {
        // PointStyle is for any suitably unimportant stuff that relates to each point (such
        // as colours and sizes) that isn't universal (such as DataDrawStyle).
        private PointStyle dataPointStyle = new PointStyle();

        /// <summary>
        /// Null unless set; only then is the point drawn a second time behind its data style.
        /// </summary>
        private PointStyle behindPointStyle;

        /// <summary>
        /// Default spacing of a quarter metre to the next point.
        /// </summary>
        private double distanceToNextPointMetres = 0.25;

        private double directionDegrees;

        private String label = "";
        private PointF position = PointF.Empty;
        /// <summary>
        /// Empty until a label place is found; FindBestPosition also returns Empty when every place
        /// has conflicts.
        /// </summary>
        private RectangleF labelPosition = RectangleF.Empty;
        private Object tag;

        private bool drawLabel = false;

        public DirectionalPoint()
        {
        }

        public RectangleF LabelPosition
        {
            get { return labelPosition; }
            set { labelPosition = value; }
        }

        public bool DrawLabel
        {
            get { return drawLabel; }
            set { drawLabel = value; }
        }

        /// <summary>
        /// True only for a non-empty label; a null Label throws here.
        /// </summary>
        public bool Labelled
        {
            get { return label.Length != 0; }
        }

        public String Label
        {
            get { return label; }
            set { label = value; }
        }

        public PointStyle BehindPointStyle
        {
            get { return behindPointStyle; }
            set { behindPointStyle = value; }
        }

        public PointStyle DataPointStyle
        {
            get { return dataPointStyle; }
            set { dataPointStyle = value; }
        }

        public double DistanceToNextPointMetres
        {
            get { return distanceToNextPointMetres; }
            set { distanceToNextPointMetres = value; }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public PointF Position
        {
            get { return position; }
            set { position = value; }
        }

        public double DirectionDegrees
        {
            get { return directionDegrees; }
            set { directionDegrees = value; }
        }
    }

    /// <summary>
    /// Per-point look: outline and fill colours, size, outline width and shape. Defaults are a
    /// 5-pixel black-outlined white circle.
    /// </summary>
    public class PointStyle
    {
        private Color lineColor = Color.Black;
        private Color fillColor = Color.White;
        private int sizePixels = 5;
        private int lineWidth = 1;
        private PointDrawingStyle shape = PointDrawingStyle.Circle;

        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }

        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        public System.Drawing.Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; }
        }

        public int SizePixels
        {
            get { return sizePixels; }
            set { sizePixels = value; }
        }

        public PointDrawingStyle Shape
        {
            get { return shape; }
            set { shape = value; }
        }
    }
}
