/*
 * Keeps a list of polar plot series that, after Clear (which the constructor calls), starts with
 * one empty series, and derives totals and a value range from all of them. Dirty and StatsDirty
 * are not stored here: each reads as true when any series has its flag set. MinimumValue and
 * MaximumValue hold cached results and rebuild them through CalculateMinMaxValues when a series
 * reports StatsDirty or a cached value equals double.MaxValue. The rebuild then clears every
 * series' StatsDirty flag, so later reads reuse the cache until a series changes.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public class PolarPlotDataCollection : List<PolarPlotData>
    {
        /// <summary>
        /// Cached range; these starting values are reused by Clear and are kept by
        /// CalculateMinMaxValues when no values are found.
        /// </summary>
        private double   minimumValue    = double.MinValue;
        private double   maximumValue    = double.MaxValue;
          
        public PolarPlotDataCollection()
        {
            this.Clear();
        }

        /// <summary>
        /// Sums the per-series counts on each read; nothing is cached.
        /// </summary>
        public int DataCount
        {
            get
            {
                int dataCount = 0;

                foreach (PolarPlotData seriesData in this)
                    dataCount += seriesData.DataCount;

                return dataCount;
            }
        }

        public double MinimumValue
        {
            get
            {
                if (this.minimumValue == double.MaxValue ||
                    this.StatsDirty == true)
                    this.CalculateMinMaxValues();

                return this.minimumValue;
            }
        }

        public double MaximumValue
        {
            get
            {
                // maximumValue starts at double.MaxValue, so the first read always triggers a
                // rebuild.
                if (this.maximumValue == double.MaxValue ||
                    this.StatsDirty == true)
                    this.CalculateMinMaxValues();

                return this.maximumValue;
            }
        }

        //=====================================================
        //Dirty [get/set] Property
        //-----------------------------------------------------
        //The Dirty Flag indicates that the collection has changed
        //and needs to be redrawn
        //=====================================================
        internal bool Dirty
        {
            get
            {
                foreach (PolarPlotData seriesData in this)
                    if (seriesData.Dirty == true)
                        return true;

                return false;
            }

            // Pushes the same value to every series currently in the list.
            set
            {
                foreach (PolarPlotData seriesData in this)
                    seriesData.Dirty = value;
            }
        }

        //=====================================================
        //StatsDirty [get/set] Property
        //-----------------------------------------------------
        //The StatsDirty Flag indicates that
        //the min and max values have to be recalculated
        //=====================================================
        internal bool StatsDirty
        {
            get
            {
                foreach (PolarPlotData seriesData in this)
                    if (seriesData.StatsDirty == true)
                        return true;

                return false;
            }

            set
            {
                foreach (PolarPlotData seriesData in this)
                    seriesData.StatsDirty = false;
            }
        }

        /// <summary>
        /// Hides List.Clear through "new", so a call made through a List&lt;PolarPlotData&gt;
        /// reference runs the base version and skips the empty series and the cache reset.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            // After this, this[0] always exists.
            this.Add(new PolarPlotData());
            this[0].Clear();
            this.minimumValue = double.MinValue;
            this.maximumValue = double.MaxValue;
        }


        /// <summary>
        /// Gathers every radius-like value from all series, sorts them, and takes the first and
        /// last as the range.
        /// </summary>
        private void CalculateMinMaxValues()
        {
            List<double> values = new List<double>();
            foreach (PolarPlotData data in this)
            {
                foreach (PolarPlotCircle circle in data.Circles)
                    values.Add(circle.Value);

                foreach (PolarPlotLine line in data.Lines)
                {
                    values.Add(line.From.Value);
                    values.Add(line.To.Value);
                }

                foreach (ComplexPolarPlotCurvedPointLine line in data.ComplexPointLines)
                    foreach (PolarPlotValue val in line.Values)
                        values.Add(val.Value);

                foreach (SimplePolarPlotPointClosedSplinedLine line in data.SimplePointLines)
                    foreach (PolarPlotPoint point in line.Values)
                        values.Add(point.Value);

                foreach (PolarPlotValue val in data.Values)
                    values.Add(val.Value);

                foreach (PolarPlotMapDataset map in data.MapDatasets)
                {
                    values.Add(map.ValueMin);
                    values.Add(map.ValueMax);
                }

                // Adds the larger of the outer and inner radius plus the larger absolute offset;
                // outer 10, inner 5, OffsetX -3, OffsetY 2 gives max(13, 8) = 13.
                foreach (PolarPlotRing ring in data.Rings)
                    values.Add(Math.Max(ring.OuterCircle.Value + Math.Max(Math.Abs(ring.OffsetX), Math.Abs(ring.OffsetY)),
                    ring.InnerCircle.Value + Math.Max(Math.Abs(ring.OffsetX), Math.Abs(ring.OffsetY))));
            }

            values.Sort();

            // With no values, the previous cached range is kept.
            if (values.Count > 0)
            {
                this.minimumValue = values[0];
                this.maximumValue = values[values.Count - 1];
            }

            this.StatsDirty = false;
        }        
    }
}
