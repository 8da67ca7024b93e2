/*
 * Holds one rendered sample: its pixel rectangle within a row, its centre point, the display and
 * raw values, the colour to paint and a processing state. The rectangle's vertical extent comes
 * from the owning row. Setting a NaN value marks the point null and swaps its colour for a shared
 * transparent one, and renderers skip null points.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    using FENVITEC.IP.ImageAnalysis.Rendering;
using System.Drawing;

    public class DataPoint : IDisposable
    {
        public DataPoint(PointRow row, int left, int width, double value, byte[] color)
        {
            this.row = row;
            this.area.X = left;
            this.area.Y = row.Top;
            this.area.Width = width;
            this.area.Height = row.Height;
            // The centre column rounds down: X 10 with width 5 gives floor(12.5) = 12.
            this.midPoint.X = (int)Math.Floor(this.area.X + this.area.Width / 2.0);
            this.midPoint.Y = row.MidPointY;

            this.color = color;
            // Value is assigned after the colour so that a NaN value replaces the supplied colour
            // with the transparent one.
            this.Value = value;
            this.RawValue = rawValue;
        }

        /// <summary>
        /// Fractional positions are converted by rounding left half away from zero and rounding
        /// width up, so left 2.5 and width 4.2 become 3 and 5.
        /// </summary>
        public DataPoint(PointRow row, double left, double width, double value, byte[] color)
            : this(row, Convert.ToInt32(Math.Round(left, MidpointRounding.AwayFromZero)), Convert.ToInt32(Math.Ceiling(width)), value, color)
        {

        }

        private PointRow row;
        private double value = double.NaN;
        private double rawValue = double.NaN;
        private byte[] color;
        private Rectangle area = Rectangle.Empty;
        private Point midPoint = Point.Empty;
        private DataPointState state;
        private bool isNull = true;

        /// <summary>
        /// One array is shared by every null point, so changing its bytes changes them all.
        /// </summary>
        private static byte[] transparentColour;
        static DataPoint()
        {
            transparentColour = new byte[4];
            transparentColour[0] = 255;
            transparentColour[1] = 255;
            transparentColour[2] = 255;
            transparentColour[3] = 0;
        }

        public Rectangle Area
        {
            get { return area; }
        }

        public Point MidPoint
        {
            get { return midPoint; }
        }

        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // IsNull follows every assignment, so a later non-NaN value clears it but keeps
                // the transparent colour.
                this.isNull = double.IsNaN(value);
                if (isNull)
                {
                    this.color = transparentColour;
                }
            }
        }

        public double RawValue
        {
            get { return rawValue; }
            set
            {
                this.rawValue = value;
            }
        }

        public bool IsNull
        {
            get { return isNull; }
        }

        public PointRow Row
        {
            get { return row; }
        }

        public byte[] Color
        {
            get { return color; }
        }

        public DataPointState State
        {
            get { return state; }
            set { state = value; }
        }

        public override string ToString()
        {
            return "X=" + MidPoint.X.ToString() +
                ",Y=" + MidPoint.Y.ToString() +
                ",Width=" + Area.Width.ToString() +
                ",Height=" + Area.Height.ToString() +
                ",Value=" + Value.ToString() +
                ",State=" + this.State;
        }

        /// <summary>
        /// Makes the point eligible for drawing again on the next renderer pass.
        /// </summary>
        public void Reset()
        {
            this.state = DataPointState.Pending;
        }

        /// <summary>
        /// Only the back reference is dropped, and Row returns null afterwards.
        /// </summary>
        public void Dispose()
        {
            row = null;
        }
    }
}
