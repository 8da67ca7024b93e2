/*
 * A named overlay polyline whose points are kept in insertion order in an ArrayList, with a pen
 * width (1 by default) and a color. The indexer checks bounds itself and throws
 * IndexOutOfRangeException; NewPoint appends an empty point and returns it for the caller to fill.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;

    public class CrossPlotOverlayLine
    {
        public string Name { get; set; }

        public int LineWidth { get; set; }

        public TColor Color { get; set; }

        public int PointCount { get { return FPoints.Count; } }

        [IndexerName("Point")]
        public CrossPlotOverlayPoint this[int index]
        {
            get
            {
                if (index < 0 || index >= FPoints.Count)
                    throw new IndexOutOfRangeException("No Overlay Point at this index");
                return FPoints[index] as CrossPlotOverlayPoint;
            }
            set
            {
                if (index < 0 || index >= FPoints.Count)
                    throw new IndexOutOfRangeException("No Overlay Point at this index");
                FPoints[index] = value;
            }
        }

        public CrossPlotOverlayLine()
        {
            FPoints = new ArrayList();
            LineWidth = 1;
        }

        public CrossPlotOverlayPoint NewPoint()
        {
            CrossPlotOverlayPoint retval = new CrossPlotOverlayPoint();
            FPoints.Add(retval);
            return retval;
        }

        /// <summary>
        /// Relies on ArrayList.RemoveAt, which throws ArgumentOutOfRangeException for a bad index.
        /// </summary>
        public void RemovePoint(int index)
        { 
            FPoints.RemoveAt(index);
        }

        /// <summary>
        /// Has no effect when the point is not in the line.
        /// </summary>
        public void RemovePoint(CrossPlotOverlayPoint pt)
        {
            FPoints.Remove(pt);
        }

        private readonly ArrayList FPoints;
    }
}
