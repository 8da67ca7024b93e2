/*
 * Turns well curve samples into styled ternary chart points, and writes overlay area names back
 * into a text curve on each well. Plot sets the axis titles from the first well setting, then, for
 * each valid and shown well, builds an iterator over the A, B, C and optional Z curves. It plots
 * either each visible zone or the whole zone interval through PlotData, which filters samples by
 * depth tolerance, zone and discriminators and tallies every outcome into the one TernaryPointInfo
 * for that Plot call. DefineDataPoint normalises the values against each curve's range, rescales
 * A, B and C to sum to TotalProportion, and styles the point from the Z value.
 * CreateTextCurveFromOverlay reads the chart's points back and stores, at each point's depth, the
 * Text of the first overlay polygon that contains it.
 */
namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
    public static class TernaryPlotHelper
    {
        private const string AxisUnits = "(%)";
        private const int HelpId = 2920;
        /// <summary>
        /// Target sum for the three proportions passed to CalculateProportions, so a plotted
        /// point's A, B and C fractions add up to 1.
        /// </summary>
        private const int TotalProportion = 1;
        /// <summary>
        /// Bounds for Z scaling: Size mode grows points from ZCurveMinimumSize up to PointSize, and
        /// Transparency mode moves alpha from 25 up to 128.
        /// </summary>
        private const int ZCurveMinimumSize = 1;
        private const int ZCurveMinimumAlpha = 25;
        private const int ZCurveMaximumAlpha = 128;
        private const string DefaultOutputCurveName = "TernaryAreas";

        /// <summary>
        /// Uses the trimmed PlotLabel when one is set. It falls back to "Ternary Plot" when there
        /// are no wells, or just one well that fails IsValid(false); in every other case it uses
        /// settings.ToString(), even when several wells are all invalid.
        /// </summary>
        public static string PlotTitle(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings settings)
        {
            if (!string.IsNullOrEmpty(settings.General.PlotLabel))
            {
                return settings.General.PlotLabel.Trim();
            }
            // && binds tighter than ||, so the last test reads "exactly one well and that well is
            // invalid".
            if (settings.Well == null || settings.Well.Count == 0 || settings.Well.Count == 1 && !settings.Well[0].IsValid(false))
            {
                return "Ternary Plot";
            }
            return settings.ToString();
        }

        /// <summary>
        /// pointInfo is always a new instance, even when nothing is plotted. It collects the
        /// outcome of every sample considered, across all wells and zones in this call.
        /// </summary>
        public static void Plot(PRIRORA.Common.Charting.Ternary.TernaryChart ternaryChart, FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings settings, bool ignoreTransparency, out TernaryPointInfo pointInfo)
        {
            pointInfo = new TernaryPointInfo();
            if (settings != null && settings.Well != null && settings.Well.Count > 0)
            {
                FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings plotWellSettings = settings.Well[0];
                // Axis titles always come from the first well setting, whether or not that well is
                // valid or shown.
                ternaryChart.AxisA.AxisTitle = AxisLabel(settings.General.AxisALabel, plotWellSettings.ACurve);
                ternaryChart.AxisB.AxisTitle = AxisLabel(settings.General.AxisBLabel, plotWellSettings.BCurve);
                ternaryChart.AxisC.AxisTitle = AxisLabel(settings.General.AxisCLabel, plotWellSettings.CCurve);
                foreach (FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings current in settings.Well)
                {
                    // Wells that fail IsValid(false) or have ShowData off are skipped completely
                    // and add nothing to pointInfo.
                    if (current.IsValid(false) && current.ShowData)
                    {
                        FENVITEC.IP.API.ICurveDataIterator curveDataIterator = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.InitializeIteratorForPlot(current);
                        if (curveDataIterator != null)
                        {
                            // One iterator serves every zone of a well. PlotData repositions it
                            // with MoveToDepth for each range, so zones need not be visited in
                            // depth order.
                            curveDataIterator.Reset();
                            // The tolerance is in the well's depth units. It widens the range
                            // checks in PlotData and is also handed to the zone discriminator.
                            double irregularSampleToleranceInWellsUnits = IPSettings.Units.IPSettings.UISettings.Retrieve<IPSettings.TMiscellaneousSettings>().GetIrregularSampleToleranceInWellsUnits(current.Well.DefaultCurveSet.DepthCurve.Units, current.Well.IsTODWell);
                            // In Zone colour mode, each visible zone is plotted separately so its
                            // points take the zone colour. A well with no zone set plots nothing
                            // in this mode.
                            if (settings.General.PointColourMode == FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotPointColourMode.Zone)
                            {
                                if (!(current.Zones.ZoneSet == null))
                                {
                                    // Built once per well from the visible zones only, then reused
                                    // for every zone pass of that well.
                                    FENVITEC.IP.Services.Interfaces.ZoneDiscriminator.IZoneDiscriminator zoneDiscriminator = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.SetupZoneDiscriminator(current, irregularSampleToleranceInWellsUnits);
                                    foreach (FENVITEC.IP.API.IZone current2 in current.Zones.ZoneSet.Zones)
                                    {
                                        if (current.Zones.VisibleZones.Contains(current2.ZoneIndex))
                                        {
                                            FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.PlotData(ternaryChart, pointInfo, curveDataIterator, settings, current, ignoreTransparency, current2, current2.TopDepth, current2.BottomDepth, zoneDiscriminator, irregularSampleToleranceInWellsUnits);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In the other colour modes there is a single pass over the Zones
                                // top-to-bottom interval with no zone. Colours therefore come from
                                // the well settings, and no zone discrimination applies.
                                FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.PlotData(ternaryChart, pointInfo, curveDataIterator, settings, current, ignoreTransparency, null, current.Zones.TopDepth, current.Zones.BottomDepth, null, irregularSampleToleranceInWellsUnits);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth comes from the A curve's own curve set. When A is an array curve (YDimension &gt;
        /// 1), it is passed along with its YDimension as arrayIndexForFirstArrayEntry (for example,
        /// 4 for a four-column array). Otherwise a null curve and 1 are passed.
        /// </summary>
        private static FENVITEC.IP.Services.Interfaces.ZoneDiscriminator.IZoneDiscriminator SetupZoneDiscriminator(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings wellSettings, double depthTolerance)
        {
            System.Collections.Generic.List<FENVITEC.IP.API.IZone> list = new System.Collections.Generic.List<FENVITEC.IP.API.IZone>();
            foreach (FENVITEC.IP.API.IZone current in wellSettings.Zones.ZoneSet.Zones)
            {
                if (wellSettings.Zones.VisibleZones.Contains(current.ZoneIndex))
                {
                    list.Add(current);
                }
            }
            FENVITEC.IP.API.ICurve depthCurve = wellSettings.ACurve.Curve.CurveSet.DepthCurve;
            FENVITEC.IP.API.ICurve curve = null;
            int arrayIndexForFirstArrayEntry = 1;
            if (wellSettings.ACurve.Curve.YDimension > 1)
            {
                curve = wellSettings.ACurve.Curve;
                arrayIndexForFirstArrayEntry = curve.YDimension;
            }
            return FENVITEC.IP.Services.Services.Instance.GetService<FENVITEC.IP.Services.Interfaces.ZoneDiscriminator.IZoneDiscriminatorFactory>().CreateZoneDiscriminator(depthCurve, curve, list, depthTolerance, arrayIndexForFirstArrayEntry);
        }

        /// <summary>
        /// Scans the samples from topDepth to bottomDepth and records one outcome per sample that
        /// passes the depth and zone filters. Example: a zone from 1000 to 1200 against a depth
        /// curve spanning 1300 to 2000 returns at once, because 1200 &lt; 1300.
        /// </summary>
        private static void PlotData(PRIRORA.Common.Charting.Ternary.TernaryChart ternaryChart, FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfo pointInfo, FENVITEC.IP.API.ICurveDataIterator dataIterator, FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings settings, FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings wellSettings, bool ignoreTransparency, FENVITEC.IP.API.IZone zone, double topDepth, double bottomDepth, FENVITEC.IP.Services.Interfaces.ZoneDiscriminator.IZoneDiscriminator zoneDiscriminator, double depthTolerance)
        {
            if (wellSettings.Well.DefaultCurveSet.DepthCurve == null || topDepth > wellSettings.Well.DefaultCurveSet.DepthCurve.BottomDepth || bottomDepth < wellSettings.Well.DefaultCurveSet.DepthCurve.TopDepth)
            {
                return;
            }
            // MoveToDepth is followed by a do-while, so the sample found at topDepth is examined
            // before the first MoveNext.
            dataIterator.MoveToDepth(topDepth, false);
            do
            {
                // Example: with a tolerance of 0.1 and topDepth 1000, a sample at 999.95 passes,
                // because 999.95 + 0.1 >= 1000.
                if (dataIterator.Depth + depthTolerance >= topDepth && dataIterator.Depth - depthTolerance <= bottomDepth)
                {
                    // The zone discriminator applies only when both a zone and a discriminator are
                    // supplied; it tests the sample index and array index. Samples it rejects are
                    // not recorded at all.
                    if (zoneDiscriminator == null || zone == null || zoneDiscriminator.CheckDiscriminator(zone, dataIterator.Index, dataIterator.ArrayIndex))
                    {
                        FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Unknown;
                        // The well-level discriminators decide whether a point is attempted. A
                        // sample that fails them is counted as Discriminated, and no point is
                        // added.
                        if (wellSettings.Discriminators.CheckDiscriminators(wellSettings.Well, dataIterator.Depth, 1, dataIterator.ArrayIndex, dataIterator.ReferenceCurve.CurveSet, true))
                        {
                            FENVITEC.IP.Charting.TernaryPlot.Classes.TernaryPlotPoint plotPointTriplet = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.DefineDataPoint(wellSettings, dataIterator, settings.General.ClipZ, ignoreTransparency, zone, out pointInfoType);
                            if (plotPointTriplet != null)
                            {
                                ternaryChart.AddPointData(plotPointTriplet);
                            }
                        }
                        else
                        {
                            pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Discriminated;
                        }
                        // Every sample that reaches here is counted once, as Plotted, Null,
                        // Outlier, Unknown or Discriminated.
                        pointInfo.RecordPoint(pointInfoType);
                        // A sample below bottomDepth that was still within tolerance has just been
                        // counted, but it ends this pass so no further samples past the bottom are
                        // taken.
                        if (dataIterator.Depth > bottomDepth)
                        {
                            return;
                        }
                    }
                }
            }
            while (dataIterator.MoveNext() && dataIterator.Depth - depthTolerance <= bottomDepth);
        }

        /// <summary>
        /// Returns the trimmed explicit label if one is given. Otherwise it returns the curve's
        /// full name plus the units text, so a curve named VSH gives "VSH (%)". If neither is
        /// available it returns null.
        /// </summary>
        private static string AxisLabel(string settingsLabel, FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotCurveSettings curveSettings)
        {
            if (!string.IsNullOrEmpty(settingsLabel))
            {
                return settingsLabel.Trim();
            }
            if (curveSettings.Curve != null && !string.IsNullOrEmpty(curveSettings.Curve.FullName))
            {
                return curveSettings.Curve.FullName.Trim() + " " + AxisUnits;
            }
            return null;
        }

        /// <summary>
        /// Reads A, B and C at the iterator's current depth and array index. Z is read only when
        /// IsValid(true) holds; otherwise -999.0 is passed and useZ is false, so Z plays no part.
        /// </summary>
        public static FENVITEC.IP.Charting.TernaryPlot.Classes.TernaryPlotPoint DefineDataPoint(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings settings, FENVITEC.IP.API.ICurveDataIterator dataIterator, bool clipZ, bool ignoreTransparency, FENVITEC.IP.API.IZone zone, out FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType pointInfoType)
        {
            if (settings == null || !settings.IsValid(false))
            {
                pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Unknown;
                return null;
            }
            double arrayValueByCurveIndex = dataIterator.ArrayValueByCurve[settings.ACurve.Curve, 1, dataIterator.ArrayIndex];
            double arrayValueByCurveIndex2 = dataIterator.ArrayValueByCurve[settings.BCurve.Curve, 1, dataIterator.ArrayIndex];
            double arrayValueByCurveIndex3 = dataIterator.ArrayValueByCurve[settings.CCurve.Curve, 1, dataIterator.ArrayIndex];
            bool flag = settings.IsValid(true);
            double z = flag ? dataIterator.ArrayValueByCurve[settings.ZCurve.Curve, 1, dataIterator.ArrayIndex] : -999.0;
            return FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.DefineDataPoint(settings, dataIterator.Depth, arrayValueByCurveIndex, arrayValueByCurveIndex2, arrayValueByCurveIndex3, z, flag, clipZ, ignoreTransparency, zone, out pointInfoType);
        }

        /// <summary>
        /// The checks run in order and each one sets pointInfoType: Unknown for invalid settings,
        /// Null for a null raw value, Outlier for a value the normalisation rejects, Unknown for
        /// failed proportions or an unhandled Z format, and Plotted otherwise.
        /// </summary>
        public static FENVITEC.IP.Charting.TernaryPlot.Classes.TernaryPlotPoint DefineDataPoint(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings settings, double depth, double a, double b, double c, double z, bool useZ, bool clipZ, bool ignoreTransparency, FENVITEC.IP.API.IZone zone, out FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType pointInfoType)
        {
            if (settings == null || !settings.IsValid(useZ))
            {
                pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Unknown;
                return null;
            }
            if (FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(a) || FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(b) || FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(c) || (useZ && FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(z)))
            {
                pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Null;
                return null;
            }
            // A, B and C are normalised with out-of-range rejection, so any value outside its
            // curve's range makes the point an Outlier. Z follows clipZ: true drops out-of-range Z
            // samples, and false pins them to 0 or 1. Z is normalised even when unused, but only
            // checked when useZ is true.
            double normalisedValue = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.GetNormalisedValue(settings.ACurve, a, true);
            double normalisedValue2 = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.GetNormalisedValue(settings.BCurve, b, true);
            double normalisedValue3 = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.GetNormalisedValue(settings.CCurve, c, true);
            double normalisedValue4 = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.GetNormalisedValue(settings.ZCurve, z, clipZ);
            if (FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(normalisedValue) || FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(normalisedValue2) || FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(normalisedValue3) || (useZ && FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(normalisedValue4)))
            {
                pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Outlier;
                return null;
            }
            // Each normalised value is divided by their sum. For example, 0.5, 0.5, 0.5 becomes
            // 1/3 each, and 0.2, 0.3, 0.5 stays unchanged. If all three are zero, each also gets
            // 1/3.
            System.Collections.Generic.List<double> proportions = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.CalculateProportions(TotalProportion, new double[]
            {
                normalisedValue,
                normalisedValue2,
                normalisedValue3
            });
            if (proportions == null || proportions.Count != 3)
            {
                pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Unknown;
                return null;
            }
            // The point keeps the well's database number and the depth, which
            // CreateTextCurveFromOverlay later uses to write back to the matching well and depth.
            FENVITEC.IP.Charting.TernaryPlot.Classes.TernaryPlotPoint ternaryPlotPoint = new FENVITEC.IP.Charting.TernaryPlot.Classes.TernaryPlotPoint(settings.WellDatabaseNumber, depth, proportions[0], proportions[1], proportions[2]);
            ternaryPlotPoint.PointShape = settings.PointSymbol;
            if (useZ)
            {
                switch (settings.ZCurvePointFormat)
                {
                    // Palette mode takes its colour from the palette, never from the zone.
                    case FENVITEC.IP.Charting.TernaryPlot.Settings.ZCurvePointFormatEnum.Palette:
                    {
                        if (settings.Palette != null && settings.Palette.Length != 0)
                        {
                            // The normalised Z is truncated to a palette index. For example, Z =
                            // 0.5 with 256 entries gives (int)(0.5 * 255) = 127. If the index
                            // falls outside the palette, PointColor is left unassigned.
                            int num = (int)(normalisedValue4 * (settings.Palette.Length - 1));
                            if (num >= 0 && num < settings.Palette.Length)
                            {
                                ternaryPlotPoint.PointColor = PaletteHelper.GetColourFromPaletteValue(settings.Palette[num]);
                            }
                        }
                        else
                        {
                            ternaryPlotPoint.PointColor = settings.PointColor;
                        }
                        ternaryPlotPoint.Size = settings.PointSize;
                        break;
                    }
                    case FENVITEC.IP.Charting.TernaryPlot.Settings.ZCurvePointFormatEnum.Size:
                    {
                        ternaryPlotPoint.PointColor = ((zone != null) ? zone.Color : settings.PointColor);
                        // Example: with PointSize 9 and Z = 0.5, the size is 1 + (int)(0.5 * 8) =
                        // 5. Z = 0 gives 1, and Z = 1 gives 9.
                        ternaryPlotPoint.Size = ZCurveMinimumSize + (int)(normalisedValue4 * (settings.PointSize - ZCurveMinimumSize));
                        break;
                    }
                    case FENVITEC.IP.Charting.TernaryPlot.Settings.ZCurvePointFormatEnum.Transparency:
                    {
                        System.Drawing.Color color = (zone != null) ? zone.Color : settings.PointColor;
                        // When ignoreTransparency is set, the colour is rebuilt fully opaque, so
                        // any alpha already in the base colour is dropped as well.
                        if (ignoreTransparency)
                        {
                            ternaryPlotPoint.PointColor = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
                        }
                        else
                        {
                            // Example: Z = 0.5 gives 25 + (int)(0.5 * 103) = 76. Z = 0 gives 25
                            // and Z = 1 gives 128.
                            int alpha = ZCurveMinimumAlpha + (int)(normalisedValue4 * (ZCurveMaximumAlpha - ZCurveMinimumAlpha));
                            ternaryPlotPoint.PointColor = System.Drawing.Color.FromArgb(alpha, color.R, color.G, color.B);
                        }
                        ternaryPlotPoint.Size = settings.PointSize;
                        break;
                    }
                    default:
                        // A Z format not handled above produces no point at all, rather than an
                        // unstyled one.
                        pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Unknown;
                        return null;
                }
            }
            else
            {
                // Without Z, the point uses the zone colour in zone passes and the configured
                // colour otherwise, at the configured size.
                ternaryPlotPoint.PointColor = ((zone != null) ? zone.Color : settings.PointColor);
                ternaryPlotPoint.Size = settings.PointSize;
            }
            pointInfoType = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPointInfoType.Plotted;
            return ternaryPlotPoint;
        }

        /// <summary>
        /// Maps a value into 0..1, with Minimum going to 0 and Maximum to 1. For min 0 and max 50,
        /// 20 gives 0.4; for min 50 and max 0, 20 gives (20 - 50) / -50 = 0.6. It returns -999.0
        /// for null settings, null input, or out-of-range values when ignoreOutOfRangeValues is
        /// true.
        /// </summary>
        public static double GetNormalisedValue(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotCurveSettings curveSettings, double value, bool ignoreOutOfRangeValues)
        {
            if (curveSettings == null || FENVITEC.IP.Measurements.NumericMeasurement.IsNullValueDouble(value))
            {
                return -999.0;
            }
            // True when the scale runs backwards. Out-of-range values are then pinned to the
            // opposite ends: below the range gives 1, and above it gives 0.
            bool flag = curveSettings.Minimum > curveSettings.Maximum;
            if (value < System.Math.Min(curveSettings.Minimum, curveSettings.Maximum))
            {
                if (!ignoreOutOfRangeValues)
                {
                    return flag ? 1.0 : 0.0;
                }
                return -999.0;
            }
            else
            {
                if (value > System.Math.Max(curveSettings.Minimum, curveSettings.Maximum))
                {
                    if (!ignoreOutOfRangeValues)
                    {
                        return flag ? 0.0 : 1.0;
                    }
                    return -999.0;
                }
                double num = curveSettings.Maximum - curveSettings.Minimum;
                // A zero-width range, where Minimum equals Maximum, maps every in-range value to 0
                // instead of dividing by zero.
                if (num == 0.0)
                {
                    return 0.0;
                }
                return (value - curveSettings.Minimum) / num;
            }
        }

        /// <summary>
        /// Scales values in 0..1 so they sum to k. It returns null when k &lt;= 0 or any value lies
        /// outside 0..1, and returns an empty list for no values, since both loops are then
        /// skipped.
        /// </summary>
        public static System.Collections.Generic.List<double> CalculateProportions(double k, params double[] values)
        {
            if (k <= 0.0)
            {
                return null;
            }
            double num = 0.0;
            int i = 0;
            while (i < values.Length)
            {
                double num2 = values[i];
                if (num2 < 0.0 || num2 > 1.0)
                {
                    return null;
                }
                num += num2;
                i++;
            }
            System.Collections.Generic.List<double> list = new System.Collections.Generic.List<double>();
            for (int j = 0; j < values.Length; j++)
            {
                double num3 = values[j];
                list.Add((num == 0.0) ? (k / values.Length) : (k * num3 / num));
            }
            return list;
        }

        /// <summary>
        /// The A curve is added first and drives the iteration. An array A curve becomes the array
        /// reference, so array columns are stepped through; otherwise A's curve set sets the depth
        /// steps. B, C and, when configured, Z are read at those positions.
        /// </summary>
        private static FENVITEC.IP.API.ICurveDataIterator InitializeIteratorForPlot(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings settings)
        {
            if (settings == null || !settings.IsValid(false))
            {
                return null;
            }
            FENVITEC.IP.API.ICurveDataIterator curveDataIterator = settings.Well.GetCurveDataIterator();
            curveDataIterator.Add(settings.ACurve.Curve);
            if (settings.ACurve.Curve.YDimension > 1)
            {
                curveDataIterator.SetArrayReferenceCurve(settings.ACurve.Curve);
            }
            else
            {
                curveDataIterator.SetReferenceCurveSet(settings.ACurve.Curve);
            }
            curveDataIterator.Add(settings.BCurve.Curve);
            curveDataIterator.Add(settings.CCurve.Curve);
            if (settings.IsValid(true))
            {
                curveDataIterator.Add(settings.ZCurve.Curve);
            }
            return curveDataIterator;
        }

        /// <summary>
        /// The output curve drives the iteration here. MoveToDepth therefore lands on the output
        /// curve's depth samples, and the source curves are read alongside.
        /// </summary>
        private static FENVITEC.IP.API.ICurveDataIterator InitializeIteratorForOutputCurve(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings settings, FENVITEC.IP.API.ICurve outputCurve)
        {
            if (settings == null || !settings.IsValid(false))
            {
                return null;
            }
            FENVITEC.IP.API.ICurveDataIterator curveDataIterator = settings.Well.GetCurveDataIterator();
            curveDataIterator.Add(outputCurve);
            curveDataIterator.SetReferenceCurveSet(outputCurve);
            curveDataIterator.Add(settings.ACurve.Curve);
            curveDataIterator.Add(settings.BCurve.Curve);
            curveDataIterator.Add(settings.CCurve.Curve);
            if (settings.IsValid(true))
            {
                curveDataIterator.Add(settings.ZCurve.Curve);
            }
            return curveDataIterator;
        }

        /// <summary>
        /// The clipboard always gets a coloured background, and other outputs get one only when
        /// ColouredBackground is on; otherwise the background is white. A missing config value
        /// counts as true and gives the light blue; an explicit false gives the system control
        /// colour.
        /// </summary>
        public static System.Drawing.Color GetBackGroundColor(FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotOutputType outputType, FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotOutputSettings outputSettings)
        {
            if (outputType == FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotOutputType.ClipBoard || outputSettings.ColouredBackground)
            {
                bool flag;
                string s = FENVITEC.IP.Services.Services.Instance.GetService<FENVITEC.IP.API.Services.IConfigSettingsService>().ReadSetting("BckgrndColourHistCross4", false);
                if (s == "")
                {
                    flag = true;
                }
                else
                {
                    // bool.TryParse leaves flag false on text it cannot parse, so such a setting
                    // falls back to SystemColors.Control.
                    bool.TryParse(s, out flag);
                }
                if (flag)
                {
                    return System.Drawing.Color.FromArgb(228, 238, 247);
                }
                return System.Drawing.SystemColors.Control;
            }
            else
            {
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Overlay polygons are converted to screen space once and shared by all wells. Each well
        /// with a well object gets its output curve written, an audit event sent and a window
        /// refresh published.
        /// </summary>
        public static void CreateTextCurveFromOverlay(PRIRORA.Common.Charting.Ternary.TernaryChart ternaryChart, FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings settings)
        {
            System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.PointF>> list = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.ConvertOverlayToScreenPoints(ternaryChart, settings);
            foreach (FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings current in settings.Well)
            {
                if (!(current.Well == null))
                {
                    FENVITEC.IP.API.ICurve curve = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.FindOrCreateOutputCurve(current);
                    if (curve == null)
                    {
                        // This returns rather than continuing, so wells after one with no usable
                        // output curve are not written.
                        return;
                    }
                    FENVITEC.IP.API.ICurveDataIterator curveDataIterator = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.InitializeIteratorForOutputCurve(current, curve);
                    if (curveDataIterator != null)
                    {
                        if (current.OutputCurves.DeleteCurveDataBeforeWrite)
                        {
                            // When DeleteCurveDataBeforeWrite is off, only depths that have chart
                            // points are overwritten, and the curve's other values are kept.
                            curve.NullCurve();
                        }
                        curveDataIterator.Reset();
                        foreach (PRIRORA.Common.Charting.General.PlotPointTriplet current2 in ternaryChart.DataPoints)
                        {
                            FENVITEC.IP.Charting.TernaryPlot.Classes.TernaryPlotPoint ternaryPlotPoint = current2 as FENVITEC.IP.Charting.TernaryPlot.Classes.TernaryPlotPoint;
                            // Only points whose well database number matches this well are
                            // written, so multi-well charts split their points correctly.
                            if (ternaryPlotPoint != null && ternaryPlotPoint.WellDbNumber == current.Well.DatabaseNumber)
                            {
                                curveDataIterator.MoveToDepth(ternaryPlotPoint.Depth, false);
                                // The point is converted to screen space so it can be compared
                                // with the screen-space polygons. Where areas overlap, the first
                                // one in overlay order wins.
                                PRIRORA.Common.Charting.General.ChartPolygon chartPolygon = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.WhichAreaIsPointWithin(settings.Overlay, list, ternaryChart.TernValueToScreen(current2));
                                // A point outside every area writes an empty string at its depth.
                                curveDataIterator.ValueByCurveAsString[curve] = ((chartPolygon == null) ? "" : chartPolygon.Text);
                            }
                        }
                        (curve as FENVITEC.IP.Database.Auditing.IAuditable).SendEvent(new FENVITEC.IP.API.AuditLogging.AuditEventArgs(curve, curve.DisplayName, FENVITEC.IP.API.AuditLogging.AuditEventType.CurveUpdate, "Curve updated by Ternary Plot"));
                        FENVITEC.IP.Services.Services.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>().GetEvent<FENVITEC.IP.Events.UpdateAllWindowsEvent>().Publish(new FENVITEC.IP.Events.UpdateAllWindowsEventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Produces one screen-space point list per overlay polygon, in the same order as
        /// settings.Overlay. WhichAreaIsPointWithin pairs the lists with polygons by index.
        /// </summary>
        private static System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.PointF>> ConvertOverlayToScreenPoints(PRIRORA.Common.Charting.Ternary.TernaryChart ternaryChart, FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings settings)
        {
            System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.PointF>> list = new System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.PointF>>();
            foreach (PRIRORA.Common.Charting.General.ChartPolygon current in settings.Overlay)
            {
                System.Collections.Generic.List<System.Drawing.PointF> list2 = new System.Collections.Generic.List<System.Drawing.PointF>();
                foreach (PRIRORA.Common.Charting.General.ChartValueTriplet current2 in current.Points)
                {
                    list2.Add(ternaryChart.TernValueToScreen(current2).AsPointF);
                }
                list.Add(list2);
            }
            return list;
        }

        /// <summary>
        /// Returns the first area whose screen polygon contains the point, or null if none does.
        /// areas and xyPointsPerArea must share order and length.
        /// </summary>
        private static PRIRORA.Common.Charting.General.ChartPolygon WhichAreaIsPointWithin(System.Collections.Generic.List<PRIRORA.Common.Charting.General.ChartPolygon> areas, System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.PointF>> xyPointsPerArea, PRIRORA.Common.Charting.General.FloatPoint pointToMatch)
        {
            for (int i = 0; i < areas.Count; i++)
            {
                if (PRIRORA.Common.Charting.General.GeometryHelper.PointInPolygon(pointToMatch.AsPointF, xyPointsPerArea[i]))
                {
                    return areas[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when no output curve is configured. An empty name is replaced by the
        /// default and stored back into the settings. An existing curve is used only if it holds
        /// text; otherwise a new Text curve is created in the well's default curve set.
        /// </summary>
        private static FENVITEC.IP.API.ICurve FindOrCreateOutputCurve(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings wellSettings)
        {
            if (wellSettings.OutputCurves == null || wellSettings.OutputCurves.OverlayAreaOutputCurve == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(wellSettings.OutputCurves.OverlayAreaOutputCurve.Name))
            {
                wellSettings.OutputCurves.OverlayAreaOutputCurve.Name = DefaultOutputCurveName;
            }
            // FindCurve looks the name up in this well; the result is then read back through the
            // Curve property.
            wellSettings.OutputCurves.OverlayAreaOutputCurve.FindCurve(wellSettings.Well);
            if (wellSettings.OutputCurves.OverlayAreaOutputCurve.Curve != null)
            {
                if (FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.OutputCurveIsValid(wellSettings.OutputCurves.OverlayAreaOutputCurve.Curve))
                {
                    return wellSettings.OutputCurves.OverlayAreaOutputCurve.Curve;
                }
                return null;
            }
            else
            {
                FENVITEC.IP.API.ICurve curve = wellSettings.Well.DefaultCurveSet.NewCurve(wellSettings.OutputCurves.OverlayAreaOutputCurve.Name, FENVITEC.IP.API.CurveDataType.Text, FENVITEC.IP.API.DataType.Real);
                if (curve != null)
                {
                    curve.Description = "Exported Ternary Plot overlay areas";
                    curve.Comments = "Created by Ternary Plot";
                }
                return curve;
            }
        }

        /// <summary>
        /// For a curve that is not of Text type, this shows a blocking message box naming the curve
        /// and well, then returns false.
        /// </summary>
        private static bool OutputCurveIsValid(FENVITEC.IP.API.ICurve curve)
        {
            if (curve == null)
            {
                return false;
            }
            if (curve.CurveDataType == FENVITEC.IP.API.CurveDataType.Text)
            {
                return true;
            }
            string text = string.Format("The output curve {0} for well {1} is not of type Text. Please delete existing curve or enter a new curve name", curve.DisplayName, curve.CurveSet.Well.Identity.WellName);
            System.Windows.Forms.MessageBox.Show(text, "Output curve is not of type Text", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
            return false;
        }

        /// <summary>
        /// Returns null for a null well; otherwise the name lookup is left to the well.
        /// </summary>
        public static FENVITEC.IP.API.ICurve FindCurveByName(FENVITEC.IP.API.IWell well, string curveName)
        {
            if (well != null)
            {
                return well.FindCurve(curveName);
            }
            return null;
        }

        /// <summary>
        /// Same null-well rule as FindCurveByName, but the lookup is by curve type.
        /// </summary>
        public static FENVITEC.IP.API.ICurve FindCurveByType(FENVITEC.IP.API.IWell well, string curveType)
        {
            if (well != null)
            {
                return well.FindCurveByType(curveType);
            }
            return null;
        }

        /// <summary>
        /// Reads the curve's CrossplotMinimum attribute, or 0 when the attribute is missing or not
        /// numeric.
        /// </summary>
        public static double DefaultMinimum(FENVITEC.IP.API.ICurve curve)
        {
            return FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.GetScaleAttribute(curve, "CrossplotMinimum");
        }

        /// <summary>
        /// Reads the curve's CrossplotMaximum attribute, or 0 when the attribute is missing or not
        /// numeric.
        /// </summary>
        public static double DefaultMaximum(FENVITEC.IP.API.ICurve curve)
        {
            return FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotHelper.GetScaleAttribute(curve, "CrossplotMaximum");
        }

        /// <summary>
        /// Returns null for a null well; otherwise the well's zone set manager looks the set up by
        /// name.
        /// </summary>
        public static FENVITEC.IP.API.IZoneSet FindZoneSetByName(FENVITEC.IP.API.IWell well, string zoneSetName)
        {
            if (well != null)
            {
                return well.ZoneSetManager.FindZoneSet(zoneSetName);
            }
            return null;
        }

        /// <summary>
        /// Lists the index of every zone in the set, visible or not, in the set's own order.
        /// zoneSet must not be null.
        /// </summary>
        public static System.Collections.Generic.List<int> GetAllZoneNumbers(FENVITEC.IP.API.IZoneSet zoneSet)
        {
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
            foreach (FENVITEC.IP.API.IZone current in zoneSet.Zones)
            {
                list.Add(current.ZoneIndex);
            }
            return list;
        }

        /// <summary>
        /// Opens the help topic with the fixed HelpId through the help service.
        /// </summary>
        public static void ShowHelp()
        {
            FENVITEC.IP.Services.Services.Instance.GetService<FENVITEC.IP.UI.Services.Interfaces.IShowHelp>().Display(HelpId);
        }

        /// <summary>
        /// The attribute text is parsed with double.TryParse using the current culture. A null
        /// curve, missing text or a failed parse all give 0.
        /// </summary>
        private static double GetScaleAttribute(FENVITEC.IP.API.ICurve curve, string attributeName)
        {
            if (curve != null)
            {
                string text = curve.Attribute[attributeName];
                double result;
                if (text != null && double.TryParse(text, out result))
                {
                    return result;
                }
            }
            return 0.0;
        }
    }
}
