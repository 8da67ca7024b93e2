/*
 * Groups the data points that share one horizontal band of the image, derives the band's top from
 * its centre and height, and tracks a state used by renderers. Its width is the horizontal span of
 * its points. The width is computed lazily once enough points exist, and the row's DataPointList
 * invalidates it whenever the points change.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    public class PointRow : IDisposable
    {
                private int top;
        private int height;
        /// <summary>
        /// int.MinValue marks the width as not yet known.
        /// </summary>
        private int width = int.MinValue;
        private int midPointY;
        private DataPointList points;
        private PointStream stream;
        private PointRowState state;

        public PointRow(PointStream stream, int midPointY, int height)
        {
            this.stream = stream;
            this.height = height;
            this.midPointY = midPointY;
            // Bands taller than one pixel are centred on midPointY. Centre 10 with height 5 gives
            // top floor(7.5) = 7, and height 4 gives top 8.
            if (height > 1)
            {
                this.top = (int)Math.Floor(midPointY - height / 2.0);
            }
            else
            {
                this.top = midPointY;
            }

            points = new DataPointList(this);
        }

        public int MidPointY
        {
            get { return midPointY; }
        }

        public int Top
        {
            get { return top; }
        }

        public int Height
        {
            get { return height; }
        }

        public int Width
        {
            get
            {
                // Width is computed only once the row holds at least ExpectedPointsPerRow points;
                // before that it reads int.MinValue.
                if (width == int.MinValue && Points.Count >= stream.ExpectedPointsPerRow)
                {
                    width = CalculateWidth();
                }
                return width;
            }
        }

        public DataPointList Points
        {
            get { return points; }
        }

        public PointStream Stream
        {
            get { return stream; }
        }

        public PointRowState State
        {
            get { return state; }
            set { state = value; }
        }

        internal void Sort()
        {
            if (points != null)
            {
                // Orders the points left to right by X.
                points.Sort(this.SortPoints);
            }
        }

        private int SortPoints(DataPoint point1, DataPoint point2)
        {
            return point1.Area.X.CompareTo(point2.Area.X);
        }

        public override string ToString()
        {
            string width = "???";
            if (this.Width != int.MinValue)
            {
                width = Width.ToString();
            }
            return "Y=" + midPointY.ToString() +
                ",Width=" + width.ToString() +
                ",Height=" + Height.ToString() +
                ",Points=" + Points.Count.ToString() +
                ",State=" + this.State;
        }

        internal void ResetWidth()
        {
            width = int.MinValue;
        }

        /// <summary>
        /// Returns the span from the leftmost Left to the rightmost exclusive Right, gaps included.
        /// Points covering [0, 4) and [8, 12) give 12.
        /// </summary>
        private int CalculateWidth()
        {
            int minLeft = int.MaxValue;
            int maxRight = int.MinValue;

            foreach (DataPoint dataPoint in this.Points)
            {
                if (dataPoint.Area.Left < minLeft)
                {
                    minLeft = dataPoint.Area.Left;
                }
                if (dataPoint.Area.Right > maxRight)
                {
                    maxRight = dataPoint.Area.Right;
                }
            }

            return maxRight - minLeft;
        }

        /// <summary>
        /// Returns the row and all its points to pending so a renderer draws them again.
        /// </summary>
        public void Reset()
        {
            this.State = PointRowState.Pending;
            foreach (DataPoint point in this.Points)
            {
                point.Reset();
            }
        }

        /// <summary>
        /// Disposes each point, which only clears that point's row reference, then drops the list,
        /// so Points is null afterwards.
        /// </summary>
        public void Dispose()
        {
            stream = null;
            if (points != null)
            {
                foreach (DataPoint point in points)
                {
                    if (point != null)
                    {
                        point.Dispose();
                    }
                }
                points = null;
            }
        }
    }
}
