/*
 * Builds and fills the set of equal-width angular bins for a rose plot from one well curve.
 * PopulateBins first rebuilds the bins through CreateBins, then walks the curve with a data
 * iterator. Each sample passes through depth, value, discriminator, zone and point-limit checks in
 * that order. A sample that passes becomes one or two azimuths according to the rose style, and
 * each azimuth is added to the bin that contains it. Counts of null, out-of-range and
 * discriminated samples from the last run are exposed through properties.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Charting.RosePlotCurve.Settings
{
    public class RosePlotBins : List<RosePlotBin>
    {
        /// <summary>
        /// These counters are filled by the checks in PopulateBins. Because the checks
        /// short-circuit, a sample is counted only if it reaches that check and fails it.
        /// </summary>
        private int nullValues;
        private int excludedValues;
        private int discriminatedValues;

        #region Data calculation functions

        private void ResetStats()
        {
            nullValues = 0;
            excludedValues = 0;
            discriminatedValues = 0;
        }

        /// <summary>
        /// Accepts depths from top to bottom with a 0.00001 tolerance. Miniplots exclude the bottom
        /// depth itself, making the range half-open, while other chart modes include it.
        /// </summary>
        private bool IsDepthInsideRange(double topDepth, double bottomDepth, double thisDepth, bool isMiniplot)
        {
            if (thisDepth >= (topDepth - 0.00001) && (isMiniplot ? (thisDepth < bottomDepth - 0.00001) : thisDepth <= (bottomDepth + 0.00001)))
                return true;

            return false;
        }

        /// <summary>
        /// Only values from 0 to 360 inclusive are accepted; -999 is counted as null and any other
        /// value as excluded.
        /// </summary>
        private bool IsValueInsideRange(double value)
        {
            if (value >= 0 && value <= 360)
            {
                return true;
            }
            else
            {
                if (value == -999)
                {
                    ++nullValues;
                }
                else
                {
                    ++excludedValues;
                }

                return false;
            }
        }

        private bool CheckDiscriminator(IRosePlotCurveSettings settings, double depth)
        {
            if (settings.CurveDiscriminator.CheckDiscriminators(settings.Well, depth, 1, 1, settings.InteractionSettings.Curve.CurveSet, false))
            {
                return true;
            }
            else
            {
                ++discriminatedValues;
                return false;
            }
        }

        /// <summary>
        /// Restricts samples only in ByZones mode, where a depth must fall in a zone whose index is
        /// in DisplayedZones. With no zone set, every sample is rejected in that mode. Rejections
        /// here are not counted.
        /// </summary>
        private bool CheckZoneDiscriminator(IRosePlotCurveSettings settings, double depth)
        {
            if (settings.InteractionSettings.Mode != RosePlotCurveInteractionSettings.OperationMode.ByZones)
                return true;

            if (settings.ZoneSet != null && settings.ZoneSet.GetZoneAtDepth(depth) != null && settings.DisplayedZones.Contains(settings.ZoneSet.GetZoneAtDepth(depth).ZoneIndex))
                return true;

            return false;
        }

        /// <summary>
        /// In normal chart mode with free scrolling, stops accepting samples once the visible
        /// population reaches MaxNumberDataLevelsDisplayed; other modes have no limit.
        /// </summary>
        private bool CheckPointLimit(IRosePlotCurveSettings settings)
        {
            if (settings.ChartMode != AppConstants.Logplot.ChartMode.NORMAL)
                return true;

            if (settings.InteractionSettings.Mode != RosePlotCurveInteractionSettings.OperationMode.FreeScroll)
                return true;

            if (this.TotalBinPopulation >= settings.InteractionSettings.MaxNumberDataLevelsDisplayed)
                return false;

            return true;
        }

        /// <summary>
        /// Falls back to the plot fill colour when there is no zone set or no zone at the depth.
        /// </summary>
        private System.Drawing.Color GetColorForZoneAtDepth(IRosePlotCurveSettings settings, double depth)
        {
            if (settings.ZoneSet != null && settings.ZoneSet.GetZoneAtDepth(depth) != null)
                return settings.ZoneSet.GetZoneAtDepth(depth).Color;

            return settings.FillColor;
        }

        /// <summary>
        /// Bins are centred on multiples of divisionWidth, so adding half a width before flooring
        /// maps each angle to its nearest centre, and the index one past the last bin wraps to 0.
        /// With 36 bins of 10: 4 gives 0, 5 gives 1, and 357 gives 36, which wraps to 0. The angle
        /// must lie in 0..360 for the index to land in range.
        /// </summary>
        private int ValueToBin(double curveValue, double firstBinEnd, double divisionWidth, int numberOfBins)
        {
            int binIndex = (int)System.Math.Floor((curveValue + firstBinEnd) / divisionWidth);
            if (binIndex >= numberOfBins)
                binIndex = binIndex - numberOfBins;
            return binIndex;
        }

        /// <summary>
        /// azimuth2 stays NaN for the AZIMUTH style, which tells PopulateBins there is no second
        /// point. STRIKE adds value+180 and ALTERNATIVE uses value-90 and value+90, each passed
        /// through Angle.NormaliseAngleInDegrees.
        /// </summary>
        private void GetRoseValues(AppConstants.Plots.RosePlot.Style style, double value, ref double azimuth, ref double azimuth2)
        {
            switch (style)
            {
                case AppConstants.Plots.RosePlot.Style.AZIMUTH:
                default:
                    azimuth = value;
                    break;
                case AppConstants.Plots.RosePlot.Style.STRIKE:
                    azimuth = value;
                    azimuth2 = Angle.NormaliseAngleInDegrees(value + 180);
                    break;
                case AppConstants.Plots.RosePlot.Style.ALTERNATIVE:
                    azimuth = Angle.NormaliseAngleInDegrees(value - 90);
                    azimuth2 = Angle.NormaliseAngleInDegrees(value + 90);
                    break;
            }
        }

        public void PopulateBins(IRosePlotCurveSettings settings)
        {
            // Counters are cleared before the early returns, so counts from an earlier run never
            // survive a run that adds nothing.
            ResetStats();

            if (settings.InteractionSettings.Curve == null)
                return;

            if (settings.InteractionSettings.Curve.ContainsOnlyNullSamples())
                return;

            // CreateBins clears and rebuilds the list, so any earlier values are discarded on
            // every call.
            double divisionWidth = CreateBins(settings);
            double firstBinEnd = divisionWidth / 2;

            SinglePolarPlotValue plotValue;

            ICurveDataIterator iterator = settings.InteractionSettings.Curve.CurveSet.Well.GetCurveDataIterator();
            iterator.Add(settings.InteractionSettings.Curve);

            // When our curve is an array curve, we need to use ReferenceArrayCurveSet since depth
            // would not be iterated correctly by SetReferenceCurveSet.
            if (settings.InteractionSettings.Curve.YDimension > 1)
                iterator.SetArrayReferenceCurve(settings.InteractionSettings.Curve);
            else
                iterator.SetReferenceCurveSet(settings.InteractionSettings.Curve);

            double topDepth = settings.InteractionSettings.TopDepth, bottomDepth = settings.InteractionSettings.BottomDepth;

            while (iterator.MoveNext())
            {
                // Order matters: && stops at the first failing check, so the value and
                // discriminator counters only see samples already inside the depth range.
                if (IsDepthInsideRange(topDepth, bottomDepth, iterator.Depth, settings.ChartMode == AppConstants.Logplot.ChartMode.MINIPLOT) &&
                    IsValueInsideRange(iterator.Current) &&
                    CheckDiscriminator(settings, iterator.Depth) &&
                    CheckZoneDiscriminator(settings, iterator.Depth) &&
                    CheckPointLimit(settings)
                )
                {
                    double azimuth = 0;
                    double azimuth2 = double.NaN;
                    GetRoseValues(settings.RoseStyle, iterator.Current, ref azimuth, ref azimuth2);

                    plotValue = new SinglePolarPlotValue(new Angle(azimuth), iterator.Depth, settings.LineColor, GetColorForZoneAtDepth(settings, iterator.Depth), 0, PointDrawingStyle.Circle);
                    this[ValueToBin(azimuth, firstBinEnd, divisionWidth, settings.NumberOfBins)].AddValue(settings, plotValue);

                    if (!double.IsNaN(azimuth2))
                    {
                        plotValue = new SinglePolarPlotValue(new Angle(azimuth2), iterator.Depth, settings.LineColor, GetColorForZoneAtDepth(settings, iterator.Depth), 0, PointDrawingStyle.Circle);
                        this[ValueToBin(azimuth2, firstBinEnd, divisionWidth, settings.NumberOfBins)].AddValue(settings, plotValue);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the division width 360 / NumberOfBins; for example, 36 bins give 10 degrees,
        /// with bins at 0, 10, 20 and so on. Without segmentation each bin gets one visible sub-bin
        /// in the fill colour. In zone mode it gets one sub-bin per zone, visible when that zone is
        /// displayed; with no zone set, a zone-mode bin has no sub-bins.
        /// </summary>
        private double CreateBins(IRosePlotCurveSettings settings)
        {
            this.Clear();
            double divisionWidth = 360.0 / System.Convert.ToDouble(settings.NumberOfBins);

            for (double i = 0; i < settings.NumberOfBins; ++i)
            {
                RosePlotBin bin = new RosePlotBin(new Angle((i) * divisionWidth), new Angle(divisionWidth));
                switch (settings.RoseSegmentationStyle)
                {
                    case AppConstants.Plots.RosePlot.BinSegmentationStyle.NONE:
                    default:
                        bin.SubBins.Add(new RosePlotSubBin(0, settings.FillColor, true));
                        break;
                    case AppConstants.Plots.RosePlot.BinSegmentationStyle.ZONE:
                        if (settings.ZoneSet == null)
                            break;

                        foreach (IZone zone in settings.ZoneSet.Zones)
                        {
                            bin.SubBins.Add(new RosePlotSubBin(zone.ZoneIndex, zone.Color, settings.DisplayedZones.Contains(zone.ZoneIndex)));
                        }

                        break;
                }

                this.Add(bin);
            }

            return divisionWidth;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the sub-bin count of the first bin, which CreateBins makes the same for every
        /// bin, or -1 when there are no bins or no sub-bins.
        /// </summary>
        public int BinSegments
        {
            get {
                if (this.Count == 0)
                    return -1;

                if (this[0].SubBins.Count == 0)
                    return -1;

                return this[0].SubBins.Count;
            }
        }

        /// <summary>
        /// Sums BinPopulation, so hidden sub-bins are left out.
        /// </summary>
        public double TotalBinPopulation
        {
            get
            {
                double totPopulation = 0;

                foreach (RosePlotBin bin in this)
                {
                    totPopulation += bin.BinPopulation;
                }

                return totPopulation;
            }
        }

        public double NullValues { get { return nullValues; } }
        public double ExcludedValues { get { return excludedValues; } }
        public double DiscriminatedValues { get { return discriminatedValues; } }

        #endregion
    }
}
