/*
 * Holds the data behind a segmented plot: a collection of SegmentedPlotData that sums their counts
 * and tracks their dirty flags, point values that can carry a tag and source object, and read-only
 * lines joining two points with a colour and width, optionally labelled.
 */
using System.Collections.Generic;
using System.Drawing;

namespace FENVITEC.IP.Charting.SegmentedPlot
{
    public class SegmentedPlotDataCollection : List<SegmentedPlotData> 
    {
        /// <summary>
        /// Calling Clear here means a new collection starts with one empty SegmentedPlotData, not
        /// zero members.
        /// </summary>
        public SegmentedPlotDataCollection()
        {
            Clear();
        }
        /// <summary>
        /// Sums the counts of all members; for example, members holding 3 and 5 points give 8.
        /// </summary>
        public int DataCount
        {
            get
            {
                int result = 0;
                foreach (SegmentedPlotData data in this)
                {
                    result += data.DataCount;
                }
                return result;
            }
        }

        internal bool Dirty
        {

            // True as soon as any single member is dirty.
            get
            {
                foreach (SegmentedPlotData data in this)
                {
                    if (data.Dirty)
                    {
                        return true;
                    }
                }
                return false;
            }
            // The assigned value is ignored, so any assignment, even true, clears every member's
            // flag.
            set
            {
                foreach (SegmentedPlotData data in this)
                {
                    data.Dirty = false;
                }
            }
        }


        /// <summary>
        /// This hides List.Clear, so it runs only when called through this type; a call through a
        /// List&lt;SegmentedPlotData&gt; reference empties the list without re-adding the default
        /// member.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            this.Add(new SegmentedPlotData());
            this[0].Clear();
        }

    }

    public class SegmentedPlotValue : SegmentedPlotPoint
    {
        public SegmentedPlotValue(double value)
            : base(value)
        {
        }
    }

    public class SingleSegmentedPlotValue : SegmentedPlotValue
    {
        public SingleSegmentedPlotValue(double value): base(value)
        {
            Source = null;
            Tag = null;
        }
        public object Tag
        {

            get;
            set;
        }
        public object Source
        {

            get;
            set;
        }

        /// <summary>
        /// The copy shares the same Tag object and leaves Source null.
        /// </summary>
        public SingleSegmentedPlotValue Clone()
        {
            return new SingleSegmentedPlotValue(Value) { Tag = this.Tag };
        }

    }


    /// <summary>
    /// Fields are set once in the constructor and exposed only through getters, so a line cannot
    /// change after creation.
    /// </summary>
    public class SegmentedPlotLine
    {
        private SegmentedPlotPoint from;
        private SegmentedPlotPoint to;
        private Color color;
        private int lineWidth;

        public SegmentedPlotLine(SegmentedPlotPoint from, SegmentedPlotPoint to, Color color, int lineWidth)
        {
            this.from = from;
            this.to = to;
            this.color = color;
            this.lineWidth = lineWidth;
        }
        public SegmentedPlotPoint To { get { return to; } }
        public SegmentedPlotPoint From { get { return from; } }
        public Color Color { get { return color; } }
        public int LineWidth { get { return lineWidth; } }
    }

    public class SegmentedPlotLabelledLine : SegmentedPlotLine
    {
        private string label;
        private int calloutLinePixelLength;

        public SegmentedPlotLabelledLine(string label, int calloutLinePixelLength,
           SegmentedPlotPoint from, SegmentedPlotPoint to, Color color, int lineWidth)
            :base(from, to, color, lineWidth) 
        {
            this.label = label;
            this.calloutLinePixelLength = calloutLinePixelLength;
        }
        public string Label{ get{ return label;}}
        public int CalloutLinePixelLength { get { return calloutLinePixelLength; } }

    }
}
