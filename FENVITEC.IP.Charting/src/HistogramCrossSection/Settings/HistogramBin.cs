using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

using FENVITEC.IP.API;
using FENVITEC.IP.Charting.HistogramPlot;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.Charting.HistogramCrossSection.Settings
{
    /// <summary>
    /// This class represent a HistogramPltPointas a one item collection.
    /// </summary>
    /// <seealso cref="HistogramPlotPoint" />
    public class HistogramBin : HistogramPlotPoint
    {
        #region private members

        /// <summary>
        /// A collection of values for a HistogramBin
        /// </summary>
        private List<SingleHistogramPlotValue> _values = new List<SingleHistogramPlotValue>();

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramBin"/> class.
        /// </summary>
        /// <param name="count">The count.</param>
        public HistogramBin(int count)
            : base(count)
        {
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets the collection of SingleHistogramPlotValues that make up a collective Histogram Bin.
        /// </summary>
        /// <value>The values.</value>
        public List<SingleHistogramPlotValue> Values
        {
            // The same list instance is returned every time, so callers that add to it change this
            // bin directly.
            get { return _values; }
        }

        #endregion
    }

    /// <summary>
    /// A collection of HistogramBin
    /// </summary>
    /// <seealso cref="System.Collections.Generic.List{HistogramBin}" />
    public class HistogramBins : List<HistogramBin>
    {
        #region public methods
        /// <summary>
        /// Populates the bins.
        /// </summary>
        /// <param name="plot">The plot.</param>
        /// <param name="settings">The settings.</param>
        public void PopulateBins(HistogramPlot.HistogramPlot plot, HistogramCrossSectionSettings settings)
        {
            // Clears the bins from any earlier pass, so calling this again rebuilds them instead
            // of adding to old totals.
            Clear();

            if (settings.InteractionSettings.Curve.ContainsOnlyNullSamples())
                return;

            // The range comes from the curve's statistics over the whole curve, not from the depth
            // window summed below.
            settings.HistogramPlotDrawingSettings.CurveMinimum = settings.InteractionSettings.Curve.Statistics.Minimum;
            settings.HistogramPlotDrawingSettings.CurveMaximum = settings.InteractionSettings.Curve.Statistics.Maximum;

            ICurve cCurve = settings.InteractionSettings.Curve;
            int dimesion = 1;
            if (cCurve != null)
            {
                dimesion = cCurve.XDimension;
            }
            // One bin per column of the curve; if the curve is null the count stays at one.
            settings.NumberOfBins = dimesion;

            var values = new List<SingleHistogramPlotValue>();
            // Samples equal to this value, within 1E-05, are skipped and count toward neither
            // Value nor Count.
            const int ipNullValue = -999;

            for (double i = 0; i < settings.NumberOfBins; ++i)
            {
                // values is always empty here, so each bin starts with Value 0, Count 0 and an
                // empty Values list.
                var hb = new HistogramBin(values.Count);
                hb.Values.AddRange(values);
                Add(hb);
            }

            ICurveDataIterator iterator = settings.InteractionSettings.Curve.CurveSet.Well.GetCurveDataIterator();

            iterator.Add(settings.InteractionSettings.Curve);
            // The iterator is referenced to the curve's own curve set, so Depth steps through that
            // set's levels.
            iterator.SetReferenceCurveSet(settings.InteractionSettings.Curve.CurveSet);

            while (iterator.MoveNext())
            {
                // Both window ends are inclusive, so a sample lying exactly on TopDepth or
                // BottomDepth is counted.
                if ((iterator.Depth >= settings.InteractionSettings.TopDepth) &&
                    (iterator.Depth <= settings.InteractionSettings.BottomDepth))
                {
                    for (int i = 0; i < settings.NumberOfBins; ++i)
                    {
                        // Column i of the sample is read at index i + 1, so bin 0 takes index 1
                        // and the last bin takes index NumberOfBins.
                        double value = iterator.ArrayValue[0, (i + 1), 1];

                        if (Math.Abs(value - ipNullValue) > 1E-05)
                        {
                            // Value holds a running sum, not an average; divide by Count for a
                            // mean, and a bin with Count 0 has no samples in the window.
                            this[i].Value += value;
                            this[i].Count++;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
