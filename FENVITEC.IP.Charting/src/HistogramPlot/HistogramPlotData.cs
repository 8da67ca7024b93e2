/*
 * Holds one data set of histogram content (lines and single values) with an offset and a tool
 * angle, plus a collection of such data sets. AddLine, AddValue and Clear raise two change flags.
 * The collection reports dirty while any data set is dirty, and its setter clears them all.
 * GetRotatedOffset turns the offset by the tool angle and caches the result until either input
 * changes. After construction or Clear, the collection holds exactly one empty data set.
 */
namespace FENVITEC.IP.Charting.HistogramPlot {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    
    public class HistogramPlotData {
        #region Members
        
        /// <summary>
        /// Raised by every add and by Clear; only cleared from outside, for example by the
        /// collection's Dirty setter.
        /// </summary>
        bool dirty;
        /// <summary>
        /// Cleared separately from dirty: the collection's Dirty setter leaves this flag set.
        /// </summary>
        bool statsDirty;
        
        double offsetAngleDegrees = 0;
        double rotationAngle = 0;
        
        List<HistogramPlotLine> lines = new List<HistogramPlotLine>();
        List<SingleHistogramPlotValue> values = new List<SingleHistogramPlotValue>();
        PointF offset = PointF.Empty;
        PointF rotatedOffset = PointF.Empty;
        PointF rotationBasis = PointF.Empty;
        #endregion
        
        public HistogramPlotData() {}
        
        public HistogramPlotData(PointF offset) : this() { 
            this.Offset = offset;
        }
        
        public int DataCount {
            get { return lines.Count + values.Count; }
        }

        internal bool Dirty {
            get { return dirty; }
            set { dirty = value; }
        }

        internal bool StatsDirty {
            get { return statsDirty; }
            set { statsDirty = value; }
        }
        
        /// <summary>
        /// Returns the live list: items added through it do not raise the dirty flags, which only
        /// AddLine sets.
        /// </summary>
        public List<HistogramPlotLine> Lines {
            get { return lines; }
        }
        
        public List<SingleHistogramPlotValue> Values {
            get { return values; }
        }
        
        public PointF Offset {
            get { return offset; }
            set { offset = value; }
        }
        
        public double ToolAngleDegrees {
            get { return offsetAngleDegrees; }
            set { offsetAngleDegrees = value; }
        }

        public void AddLine(HistogramPlotLine line) {
            lines.Add(line);
            dirty = true;
            statsDirty = true;
        }
        
        public void AddValue(SingleHistogramPlotValue value) {
            values.Add(value);
            dirty = true;
            statsDirty = true;
        }

        /// <summary>
        /// StatsDirty is set here as well, as in AddLine and AddValue.
        /// </summary>
        public void Clear() {
            lines.Clear();
            values.Clear();
            // The tool angle is kept; only the offset goes back to empty.
            offset = PointF.Empty;
            dirty = true;
            statsDirty = true;
        }
        
        public PointF GetRotatedOffset() {
            // An empty offset returns empty directly and leaves the cached rotation untouched.
            if(this.Offset != PointF.Empty) {
                // rotationBasis and rotationAngle hold the inputs of the last rotation, so
                // unchanged inputs reuse rotatedOffset.
                if(offset != rotationBasis || this.ToolAngleDegrees != rotationAngle) {
                    rotationBasis = this.Offset;
                    rotationAngle = ToolAngleDegrees;
                    // Atan2 takes X first, so the angle is measured from the Y axis toward X, in 0
                    // to 360 degrees. Example: offset (1, 0) gives 90 and hyp 1; a tool angle of
                    // 90 makes ang2 180 and the result (0, -1), up to float rounding.
                    double offsetToolAngleDegrees = RadiansToDegrees(Math.Atan2(offset.X, offset.Y));
                    double hyp = Math.Sqrt(offset.X * offset.X + offset.Y * offset.Y);
                    double ang2 = (offsetToolAngleDegrees + ToolAngleDegrees) % 360;
                    float Xpr = Convert.ToSingle(hyp * Math.Sin(DegreesToRadians(ang2)));
                    float Ypr = Convert.ToSingle(hyp * Math.Cos(DegreesToRadians(ang2)));
                    rotatedOffset = new PointF(Xpr, Ypr);
                }
                return rotatedOffset;
                
            }
            return PointF.Empty;
        }
        
        public static double DegreesToRadians(double degrees) {
            return (Math.PI * (degrees / 180));
        }
        
        public static double RadiansToDegrees(double radians) {
            // Atan2's negative results are shifted by a full turn, so the degrees fall in [0,
            // 360).
            if(radians < 0) {
                radians += (2 * Math.PI);
            }
            return radians * (180 / Math.PI);
        }
    }
    
    public class HistogramPlotDataCollection : List<HistogramPlotData> {
        public HistogramPlotDataCollection() {
            Clear();
        }

        public int DataCount {
            get {
                int count = 0;
                foreach(HistogramPlotData data in this) {
                    count += data.DataCount;
                }
                return count;
            }
        }

        internal bool Dirty {
            get {
                foreach(HistogramPlotData data in this) {
                    if(data.Dirty) {
                        return true;
                    }
                }
                return false;
            }
            // The assigned value is ignored: any assignment clears the dirty flag of every data
            // set.
            set {
                foreach(HistogramPlotData data in this) {
                    data.Dirty = false;
                }
            }
        }

        public new void Clear() {
            base.Clear();
            this.Add(new HistogramPlotData());
            // Marks the new data set dirty, so Dirty reads true right after Clear.
            this[0].Clear();
        }
    }
}
