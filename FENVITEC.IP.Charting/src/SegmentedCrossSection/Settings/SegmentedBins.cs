/*
 * Builds one bin per array element of the selected curve and fills each bin with the sum and count
 * of the curve's non-null samples inside the current depth window. PopulateBins clears the list,
 * records the curve's minimum and maximum in the drawing settings, and stores the bin count in the
 * settings. It then walks the curve with a data iterator and adds each in-window value to its bin.
 * The depth window comes from the interaction settings, so their Fixup must already have attached
 * the parent settings.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.SegmentedPlot;
using FENVITEC.IP.Charting.SegmentedPlot.Implementation;
using FENVITEC.IP.Charting.Implementations;
using FENVITEC.IP.Charting.Util;
using FENVITEC.IP.Charting.Util.SupportClasses;

namespace FENVITEC.IP.Charting.SegmentedCrossSection.Settings
{
    public class SegmentedBins : List<SegmentedBin>
    {
        /// <summary>
        /// This is the null marker in curve data. Values within 0.00001 of it are skipped rather
        /// than summed.
        /// </summary>
        private const Double ipNullValue = -999.0;

        public void PopulateBins(SegmentedPlot.SegmentedPlot plot, SegmentedCrossSectionSettings settings)
        {
           
            Clear();

            // If the curve has only null samples, the method returns right after Clear, so the
            // collection stays empty and NumberOfBins is left unchanged.
            if (settings.InteractionSettings.Curve.ContainsOnlyNullSamples())
            {
                return;
            }

            settings.SegmentedPlotDrawingSettings.CurveMinimum = settings.InteractionSettings.Curve.Statistics.Minimum;
            settings.SegmentedPlotDrawingSettings.CurveMaximum = settings.InteractionSettings.Curve.Statistics.Maximum;

            ICurve xCurve = settings.InteractionSettings.Curve;

            int newIterations = 1;

            if (xCurve != null)
            {
                // The bin count is the curve's XDimension, one bin per array column.
                newIterations = xCurve.XDimension;
            }
        

            settings.NumberOfBins = newIterations;

            List<SingleSegmentedPlotValue> values = new List<SingleSegmentedPlotValue>();
          

            // Each new bin starts with Value 0 and Count 0 because the list it is seeded from is
            // empty.
            for (Double idx = 0; idx < settings.NumberOfBins; idx++)
            {
                SegmentedBin bin = new SegmentedBin(values.Count);
                bin.Values.AddRange(values);
                this.Add(bin);
            }

            ICurveDataIterator iterator = settings.InteractionSettings.Curve.CurveSet.Well.GetCurveDataIterator();
            iterator.Add(settings.InteractionSettings.Curve);
            iterator.SetReferenceCurveSet(settings.InteractionSettings.Curve.CurveSet);
            while (iterator.MoveNext())
            {
                // Both depth bounds are inclusive. For example, with the window 1000 to 1002,
                // samples at 1000 and 1002 are counted but 1002.5 is not.
                if (iterator.Depth >= settings.InteractionSettings.TopDepth && iterator.Depth <= settings.InteractionSettings.BottomDepth)
                { 
                    for (Int32 idx = 0; idx < settings.NumberOfBins; idx++)
                { 
                    // Bin idx reads the element at index idx+1 of the second array dimension. For
                    // example, values 2 and -999 for one bin give Value 2 and Count 1.
                    Double value = iterator.ArrayValue[0, idx+1, 1];
                    // Do not add in nulls
                    if (Math.Abs(value - ipNullValue) > 0.00001)
                    {
                        this[idx].Value += value;
                        this[idx].Count++;
                    }
                }
            }
        }
    }
  }
}
