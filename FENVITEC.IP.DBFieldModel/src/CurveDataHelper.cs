/*
 * Reads one shading curve for a completion item from the well database and turns it into
 * depth-ordered records, each holding a value and a palette colour, over a fixed depth window.
 * GetCurveDataValues first finds the first curve plot element in the requested section, then
 * builds renderer settings from the matching well curve and that element's shading settings, and
 * then samples the curve between _top and _bottom. Short windows are read sample by sample. Longer
 * ones are resampled at _maxNumPoints evenly spaced depths through a curve iterator. The records
 * are wrapped in DbCurveDepthInformationEnumerable, and static helpers report curve array sizes
 * and palette ranges to other callers such as PlotHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Image;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Charting.LogPlot;
using FENVITEC.IP.DBFieldModel.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;


namespace FENVITEC.IP.DBFieldModel
{
    #region CurveDateHelper
    /// <summary>
    /// Helper class that assists in the retrieval of curve-related data from the IP database.
    /// </summary>
    internal class CurveDataHelper
    {
        /// <summary>
        /// One depth sample; every list built in this class holds exactly one CurveDataPoint.
        /// </summary>
        internal struct CurveData
        {
            internal double Depth;
            internal IList<CurveDataPoint> CurveDataPoints;
        }

        /// <summary>
        /// Value is null when the stored sample is the -999 marker, and Colour is then null too.
        /// </summary>
        internal struct CurveDataPoint
        {
            internal double? Value;
            internal Color? Colour;
        }

        private readonly IWell _ipWell;
        private readonly ICompletionItem _completionItem;
        private readonly PlotSectionType _plotSectionType;
        /// <summary>
        /// Column of an array curve to read; zero selects the scalar read path in
        /// GetCurveDataEnumerable.
        /// </summary>
        private readonly int _xArrayIndex;
        private readonly double _top;
        private readonly double _bottom;
        /// <summary>
        /// Both the index-span threshold that selects the read path and the number of depths
        /// requested when resampling.
        /// </summary>
        private readonly int _maxNumPoints;

        internal CurveDataHelper(IWell ipWell, ICompletionItem completionItem, PlotSectionType plotSectionType, int xArrayIndex, double top, double bottom, int maxNumPoints)
        {
            _ipWell = ipWell;
            _completionItem = completionItem;
            _plotSectionType = plotSectionType;
            _xArrayIndex = xArrayIndex;
            _top = top;
            _bottom = bottom;
            _maxNumPoints = maxNumPoints;
        }

        /// <summary>
        /// Returns null when no curve element matches the section, its settings are not shading
        /// settings, or the curve is missing or has an unsupported shape.
        /// </summary>
        internal DepthInformationBaseEnumerable GetCurveDataValues()
        {
            string curveName;
            int curveId;
            IShadingPlotSettings shadingPlotSettings;
            // With no matching element, shadingPlotSettings stays null, so GetRenderSettings
            // returns null.
            GetCurveNameAndPlotSettings(_completionItem, _plotSectionType, out curveId, out curveName, out shadingPlotSettings);

            var renderSettings = GetRenderSettings(_ipWell, curveId, curveName, shadingPlotSettings, _xArrayIndex);
            return GetCurveDataValues(renderSettings);
        }

        internal DepthInformationBaseEnumerable GetCurveDataValues(SimpleShadedCurveRendererSettings renderSettings)
        {
            // Earlier lookup failures surface as a null result rather than an empty enumerable.
            if (renderSettings == null)
            {
                return null;
            }

            IEnumerable data = GetCurveDataEnumerable(renderSettings, _top, _bottom, _maxNumPoints);
            return new DbCurveDepthInformationEnumerable(data);
        }

        internal static SimpleShadedCurveRendererSettings GetRenderSettings(IWell ipWell, int curveId, string curveName,
                                                                            IShadingPlotSettings shadingPlotSettings, int xArrayIndex)
        {
            // A matching element whose PlotSettings is not an IShadingPlotSettings also stops
            // here.
            if (shadingPlotSettings == null || curveName == null)
            {
                return null;
            }

            var ipCurve = ipWell.FindCurveByNumberThenByName(curveId, curveName, true);

            if (ipCurve == null)
            {
                return null;
            }


            // Only ICurve exposes dimensions, so other curve kinds skip the shape check. Curves
            // with more than one Y entry are rejected, as are negative column indexes.
            var curve = ipCurve as ICurve;
            if (curve != null)
            {
                if (curve.YDimension > 1 || xArrayIndex < 0 || xArrayIndex > curve.XDimension)
                {
                    return null;
                }
            }

            SimpleShadedCurveRendererSettings rendererSettings = new SimpleShadedCurveRendererSettings
            {
                RenderCurve = ipCurve,
                CurveXDimension = xArrayIndex,
                Palette = shadingPlotSettings.PaletteFileName,
                PaletteMinimum = shadingPlotSettings.MinimumScaleValue,
                PaletteMaximum = shadingPlotSettings.MaximumScaleValue,
                PaletteCache = Utils.PaletteCache
            };

            return rendererSettings;
        }

        /// <summary>
        /// Scans PlotElements in order and keeps the first Curve element in the section, ignoring
        /// later duplicates. With no match, the outputs stay "", 0 and null.
        /// </summary>
        public static void GetCurveNameAndPlotSettings(ICompletionItem completionItem, PlotSectionType plotSectionType, out int curveId, out string curveName, out IShadingPlotSettings shadingPlotSettings)
        {
            curveName = "";
            curveId = 0;
            shadingPlotSettings = null;
            foreach (var element in completionItem.PlotElements)
            {
                if (element.ElementType == PlotElementType.Curve && element.Section.SectionType == plotSectionType)
                {
                    curveId = element.CurveId;
                    curveName = element.CurveName;
                    shadingPlotSettings = element.PlotSettings as IShadingPlotSettings;
                    break;
                }
            }
        }

        /// <summary>
        /// Sizes default to 1 by 1 when the element has a null name or the curve is not found.
        /// </summary>
        public static void GetPlotCurveInfo(IWell ipWell, ICompletionItem completionItem, PlotSectionType plotSectionType, out string curveName, out int xArrayLength, out int yArrayLength)
        {
            xArrayLength = 1;
            yArrayLength = 1;
            int curveId;
            IShadingPlotSettings shadingPlotSettings;
            GetCurveNameAndPlotSettings(completionItem, plotSectionType, out curveId, out curveName, out shadingPlotSettings);
            if (curveName == null)
            {
                curveName = string.Empty;
                return;
            }

            var curve = ipWell.FindCurveByNumberThenByName(curveId, curveName, true);
            if (curve == null)
            {
                return;
            }
            xArrayLength = curve.XDimension;
            yArrayLength = curve.YDimension;
        }

        /// <summary>
        /// The palette is loaded once and reused for every sample's colour.
        /// </summary>
        internal static IEnumerable GetCurveDataEnumerable(SimpleShadedCurveRendererSettings rendererSettings, double top, double bottom, int maxNumPoints)
        {
            var paletteValues = rendererSettings.PaletteCache.GetPaletteValuesFromFile(rendererSettings.Palette);
            var curve = rendererSettings.RenderCurve;

            // GetIndex maps each depth to a sample index, so the span is known before any value is
            // read.
            var startIndex = curve.CurveSet.DepthCurve.GetIndex(top);
            var endIndex = curve.CurveSet.DepthCurve.GetIndex(bottom);
            var numPointsCheaply = endIndex - startIndex;

            var curveData = new List<CurveData>();

            // Example: indexes 100 to 250 give a span of 150; with maxNumPoints 500 this branch
            // reads 151 samples, because the loop includes both ends. A span of 500 or more takes
            // the resampling branch.
            if (numPointsCheaply < maxNumPoints)
            {
                for (var i = startIndex; i <= endIndex; i++)
                {
                    // A non-zero column reads that X entry with Y index 1; zero reads the plain
                    // scalar value.
                    var val =
                        rendererSettings.CurveXDimension != 0
                            ? curve.Value(i, rendererSettings.CurveXDimension, 1, curve.CurveSet.ID)
                            : curve.Value(i, curve.CurveSet.ID);

                    var depth = curve.CurveSet.DepthCurve.Value(i, curve.CurveSet.ID);

                    var data = new CurveData
                    {
                        Depth = depth,
                        CurveDataPoints = new List<CurveDataPoint>()
                    };

                    double? value = GetNullableValue(val);
                    var colour = GetColourFromPalette(rendererSettings, paletteValues, value);

                    data.CurveDataPoints.Add(new CurveDataPoint { Value = value, Colour = colour });

                    curveData.Add(data);
                }
            }
            else
            {
                // The curve's own depth range limits which requested depths are read.
                var curveTop = curve.CurveSet.DepthCurve.TopDepth;
                var curveBottom = curve.CurveSet.DepthCurve.BottomDepth;
                // Example: top 1000, bottom 2000 and 500 points give an interval of 2. The loop
                // then requests 1000, 1002, up to 1998, and bottom itself is never requested.
                var depthInterval = (bottom - top) / maxNumPoints;

                double previousDepth = double.NaN;
                var curveIterator = curve.CurveSet.Well.GetCurveDataIterator();
                curveIterator.Add(curve);
                curveIterator.SetReferenceCurveSet(curve);

                for (var i = 0; i < maxNumPoints; i++)
                {
                    var requiredDepth = top + i * depthInterval;

                    // Depths outside the curve's range add no record, so the result can hold fewer
                    // than maxNumPoints entries.
                    var depthInCurveBound = requiredDepth >= curveTop && requiredDepth <= curveBottom;

                    if (depthInCurveBound)
                    {
                        // The iterator lands on a stored sample, so several requested depths can
                        // resolve to the same sample when data is sparse.
                        curveIterator.MoveToDepth(requiredDepth, false);

                        var depth = curveIterator.Depth;

                        // Drops a repeat of the last kept sample. previousDepth starts as NaN,
                        // which makes this test false, so the first in-range depth is always kept.
                        if (Math.Abs(depth - previousDepth) < 0.0001)
                        {
                            continue;
                        }

                        var data = new CurveData
                        {
                            Depth = depth,
                            CurveDataPoints = new List<CurveDataPoint>()
                        };

                        var val =
                            rendererSettings.CurveXDimension != 0
                                ? curveIterator.ArrayValue[0, rendererSettings.CurveXDimension, 1]
                                : curveIterator.Current;

                        double? value = GetNullableValue(val);
                        var colour = GetColourFromPalette(rendererSettings, paletteValues, value);

                        data.CurveDataPoints.Add(new CurveDataPoint { Value = value, Colour = colour });

                        curveData.Add(data);
                        // Updated only for kept records, so the test compares against the last
                        // emitted depth.
                        previousDepth = depth;
                    }
                }
            }
            return curveData;
        }

        /// <summary>
        /// Values within 0.001 of -999 become null. For example, -999.0005 becomes null, while
        /// -998.9 is kept.
        /// </summary>
        private static double? GetNullableValue(double value)
        {
            return Math.Abs(value - -999.0) > 0.001 ? (double?)value : null;
        }

        /// <summary>
        /// Maps a value linearly onto palette entries between PaletteMinimum and PaletteMaximum.
        /// </summary>
        private static Color? GetColourFromPalette(SimpleShadedCurveRendererSettings rendererSettings, IList<int> paletteValues, double? value)
        {
            if (!value.HasValue)
            {
                return null;
            }

            // Example: minimum 0, maximum 10, 256 entries and value 5 give 0.5 × 255 = 127.5,
            // which the cast truncates to 127.
            var scaledVal = ((value - rendererSettings.PaletteMinimum) /
                             (rendererSettings.PaletteMaximum - rendererSettings.PaletteMinimum)) * (paletteValues.Count - 1);
            var index = (int)scaledVal;

            // Values below the minimum clamp to the first entry, and values above the maximum
            // clamp to the last.
            if (index < 0)
            {
                index = 0;
            }
            if (index > paletteValues.Count - 1)
            {
                index = paletteValues.Count - 1;
            }
            
            return PaletteHelper.GetColourFromPaletteValue(paletteValues[index]);
        }

        /// <summary>
        /// Uses the same first-matching-element rule as GetCurveNameAndPlotSettings, after mapping
        /// the data type to a section. Types other than Thickness and MetalPercentageLoss map to
        /// Other.
        /// </summary>
        public static void GetShaderSettings(ICompletionItem completionItem, WellDiagramPlotDataType wellDiagramPlotDataType, out double min, out double max, out int[] paletteValues)
        {
            var plotSectionType =
                PlotHelper.ConvertWellDiagramPlotSectionTypeToPlotSectionType(wellDiagramPlotDataType);

            int curveId;
            string curveName;
            IShadingPlotSettings shadingPlotSettings;
            GetCurveNameAndPlotSettings(completionItem, plotSectionType, out curveId, out curveName, out shadingPlotSettings);

            min = shadingPlotSettings.MinimumScaleValue;
            max = shadingPlotSettings.MaximumScaleValue;
            paletteValues = Utils.PaletteCache.GetPaletteValuesFromFile(shadingPlotSettings.PaletteFileName);
        }
    }
    #endregion
}
