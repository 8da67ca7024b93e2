/*
 * Feeds pad-based tool readings into colour-mapping histograms, either one shared map or one map
 * per pad or per button, keyed by pad ID or by pad ID plus the button's text. The constructor
 * creates the per-pad or per-button maps; the add and remove overrides then read the current
 * sample row from settings.Iterator and push or pull each button's value. The range-based
 * overrides walk the range's stage arms, record currentDepth from the bitmap row and route each
 * value through ProcessButtonForDynamicMapNew, while the parameterless overrides walk every arm of
 * the tool and update the maps directly. Values of -999 are skipped and, with logarithmic scaling,
 * each value becomes log10(value + histogramScaleAddition) before use.
 */
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using System.Collections.Generic;
using System.Drawing.Imaging;
using FENVITEC.IP.ImageAnalysis.Tools;
using System;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class PadBasedDynamicMapPopulator : DynamicMapPopulator
    {
        /// <summary>
        /// When a population type is set, settings.Tool must be a PadBasedTool, since the as cast
        /// is used without a null check; the keys added here must match those built later for adds
        /// and removes.
        /// </summary>
        public PadBasedDynamicMapPopulator(DynamicMapPopulatorSettings settings)
            : base(settings)
        {
            //Build out the dynamic map dependant on the population method
            if (settings.histogramPopulationType != HistogramPopulationMethods.None)
            {
                PadBasedTool tool = settings.Tool as PadBasedTool;

                foreach (Arm arm in tool.Arms)
                {
                    foreach (DefinedPad pad in arm.Pads)
                    {
                        if (settings.histogramPopulationType == HistogramPopulationMethods.PerPad)
                        {
                            settings.DynamicMapDictionary.Add(pad.ID, ColorMapFactory.CreateColourMapper(settings.Normalization, 0, 1, 99, settings.histogramMethod));
                        }
                        else if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                        {
                            foreach (Button b in pad.Buttons)
                            {
                                // Same key format that ProcessDynamicMapForDepth and the
                                // parameterless overrides build, so their lookups find these maps.
                                string keyString = pad.ID + " " + b.ToString();
                                settings.DynamicMapDictionary.Add(keyString, ColorMapFactory.CreateColourMapper(settings.Normalization, 0, 1, 99, settings.histogramMethod));
                            }
                        }
                    }
                }
            }
        }

        override protected void AddValuesToDynamicMapForDepth(IProcessingRange range, Int32 bitmapRowIndex)
        {
            // A minimum of 0 means every valid value is added, whatever the map's count.
            ProcessDynamicMapForDepth(range, bitmapRowIndex, DynamicMapAction.Add, 0);
        }

        override protected void RemoveValuesFromDynamicMapForDepth(IProcessingRange range, Int32 bitmapRowIndex)
        {
            // Minimum of 3: removal happens only while the shared DynamicMap holds more than 3
            // values, so nothing is removed at a count of 3 and removal proceeds at 4.
            ProcessDynamicMapForDepth(range, bitmapRowIndex, DynamicMapAction.Remove, 3);
        }

        private void ProcessDynamicMapForDepth(IProcessingRange range, Int32 bitmapRowIndex, DynamicMapPopulator.DynamicMapAction action, ulong minimumValues)
        {
            PadBasedTool padBasedTool = settings.Tool as PadBasedTool;
            // Records the row's depth in the inherited currentDepth; the values themselves come
            // from wherever settings.Iterator already points.
            currentDepth = settings.IndexHelper.CalculateDepthForYPosition(bitmapRowIndex);

            // Only the arms of the range's stage are visited, not every arm of the tool.
            foreach (Arm arm in range.Stage.Arms)
            {
                foreach (Pad pad in arm.Pads)
                {
                    if (pad.Ignore)
                        continue;

                    ICurve curve = null;
                    Double[] curveData = null;

                    // Each pad is assumed to be a DefinedPad; the as cast yields null otherwise.
                    foreach (ButtonCollection buttonCollection in (pad as DefinedPad).ButtonCollections)
                    {
                        // Curve data is read again only when the source curve changes between
                        // consecutive collections, so collections sharing a curve reuse one array.
                        if (buttonCollection.Buttons[0].Source.Curve != curve)
                        {
                            curve = buttonCollection.Buttons[0].Source.Curve;
                            curveData = settings.Iterator.XValuesByCurve[curve, settings.Iterator.ArrayIndex];
                        }

                        foreach (Button b in buttonCollection.Buttons)
                        {
                            // With population type None the key stays empty and goes unused,
                            // because the helper then writes to the shared DynamicMap.
                            String keyString = "";

                            if (settings.histogramPopulationType == HistogramPopulationMethods.PerPad)
                            {
                                keyString = (pad as DefinedPad).ID;
                            }
                            else if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                            {
                                keyString = (pad as DefinedPad).ID + " " + b.ToString(); 
                            }

                            // SourceIndex is 1-based: source index 1 reads curveData[0].
                            double value = curveData[b.SourceIndex - 1];

                            ProcessButtonForDynamicMapNew(value, action, minimumValues, keyString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the range overload, this visits every arm of the tool, applies no minimum count
        /// and does not update currentDepth.
        /// </summary>
        protected override void AddValuesToDynamicMapForDepth()
        {
            PadBasedTool padBasedTool = settings.Tool as PadBasedTool;

            foreach (Arm arm in padBasedTool.Arms)
            {
                foreach (Pad pad in arm.Pads)
                {
                   
                    if (pad.Ignore)
                        continue;

                    ICurve curve = null;
                    Double[] curveData = null;

                    foreach (ButtonCollection buttonCollection in (pad as DefinedPad).ButtonCollections)
                    {
                        if (buttonCollection.Buttons[0].Source.Curve != curve)
                        {
                            curve = buttonCollection.Buttons[0].Source.Curve;
                            curveData = settings.Iterator.XValuesByCurve[curve, settings.Iterator.ArrayIndex];
                        }

                        foreach (Button b in buttonCollection.Buttons)
                        {
                            // Same 1-based source index and per-curve array reuse as the
                            // range-based path.
                            double value = curveData[b.SourceIndex - 1];

                            if (value != -999)
                            {

                                // With histogramScaleAddition 1, a value of 99 becomes log10(100)
                                // = 2; a sum of 0 gives negative infinity and a negative sum gives
                                // NaN.
                                if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                                {
                                    value = Math.Log10(value + settings.histogramScaleAddition);
                                }

                                // The key must already exist from the constructor; null entries
                                // are passed over.
                                if (settings.histogramPopulationType == HistogramPopulationMethods.PerPad)
                                {
                                    MapBase map = null;

                                    map = settings.DynamicMapDictionary[(pad as DefinedPad).ID];

                                    if (map != null)
                                    {
                                        map.Add(value);
                                    }
                                }
                                else if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                                {
                                    MapBase map = null;
                                    String keyString = (pad as DefinedPad).ID + " " + b.ToString();
                                    map = settings.DynamicMapDictionary[keyString];

                                    if (map != null)
                                    {
                                        map.Add(value);
                                    }
                                }
                                else
                                {
                                    // Any population type other than PerPad and PerButton,
                                    // including None, feeds the single shared map.
                                    settings.DynamicMap.Add(value);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the parameterless add, computing identical values and keys so each removal
        /// targets what that add inserted; no minimum count applies here.
        /// </summary>
        protected override void RemoveValuesFromDynamicMapForDepth()
        {
            PadBasedTool padBasedTool = settings.Tool as PadBasedTool;

            foreach (Arm arm in padBasedTool.Arms)
            {
                foreach (Pad pad in arm.Pads)
                {
                    if (pad.Ignore)
                        continue;

                    ICurve curve = null;
                    Double[] curveData = null;

                    foreach (ButtonCollection buttonCollection in (pad as DefinedPad).ButtonCollections)
                    {
                        if (buttonCollection.Buttons[0].Source.Curve != curve)
                        {
                            curve = buttonCollection.Buttons[0].Source.Curve;
                            curveData = settings.Iterator.XValuesByCurve[curve, settings.Iterator.ArrayIndex];
                        }

                        foreach (Button b in buttonCollection.Buttons)
                        {
                            double value = curveData[b.SourceIndex - 1];

                            if (value != -999)
                            {
                                if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                                {
                                    value = Math.Log10(value + settings.histogramScaleAddition);
                                }

                                if (settings.histogramPopulationType == HistogramPopulationMethods.PerPad)
                                {
                                    MapBase map = null;

                                    map = settings.DynamicMapDictionary[(pad as DefinedPad).ID];

                                    if (map != null)
                                    {
                                        map.Remove(value);
                                    }
                                }
                                else if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                                {
                                    MapBase map = null;
                                    String keyString = (pad as DefinedPad).ID + " " + b.ToString();
                                    map = settings.DynamicMapDictionary[keyString];

                                    if (map != null)
                                    {
                                        map.Remove(value);
                                    }
                                }
                                else
                                {
                                    settings.DynamicMap.Remove(value);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the range-based add and remove: skips -999, checks the shared DynamicMap's
        /// count against minimumValues even when per-pad or per-button maps are in use, then scales
        /// and dispatches.
        /// </summary>
        private void ProcessButtonForDynamicMapNew(double value, DynamicMapPopulator.DynamicMapAction action, ulong minimumValues, string keyString)
        {
            if (value != -999)
            {
                // minimumValues is unsigned, so <= 0 means exactly 0, which turns the count check
                // off.
                if (minimumValues <= 0 || settings.DynamicMap.Count > minimumValues)
                {
                    if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                    {
                        value = Math.Log10(value + settings.histogramScaleAddition);
                    }

                    switch (action)
                    {
                        case DynamicMapAction.Add:
                            // Any type other than None looks up keyString, so the caller must have
                            // built a key present in the dictionary.
                            if (settings.histogramPopulationType != HistogramPopulationMethods.None)
                            {
                                MapBase map = null;

                                map = settings.DynamicMapDictionary[keyString];

                                if (map != null)
                                {
                                    map.Add(value);
                                }
                            }
                            else
                            {
                                settings.DynamicMap.Add(value);
                            }
                            break;

                        case DynamicMapAction.Remove:
                            if (settings.histogramPopulationType != HistogramPopulationMethods.None)
                            {
                                MapBase map = null;
                               
                                map = settings.DynamicMapDictionary[keyString];

                                if (map != null)
                                {
                                    map.Remove(value);
                                }
                            }
                            else
                            {
                                settings.DynamicMap.Remove(value);
                            }
                            break;

                    }
                }
            }
        }
        /// <summary>
        /// Variant that moves the row by the button's vertical offset before sampling and keeps
        /// only values whose shifted depth lies in the range.
        /// </summary>
        private void ProcessButtonForDynamicMap(PadBasedTool padBasedTool, IProcessingRange range, double bitmapRowIndex, Arm arm, Button button, DynamicMapPopulator.DynamicMapAction action, ulong minimumValues, String keyString)
        {
            ICurve curve = button.Source.Curve;

            if (curve != null)
            {
                double accelerometerOffset = 0;

                if (settings.AccelerometerHelper != null)
                {
                    // With an accelerometer helper the shift is taken at the iterator's current
                    // depth; otherwise it comes from the button itself, given whether stages are
                    // aligned and whether swing-arm offsets are included.
                    accelerometerOffset = settings.AccelerometerHelper.GetShiftInInches(settings.Tool as PadBasedTool, arm, button, settings.Iterator, settings.Iterator.Depth);
                }
                else
                {
                    accelerometerOffset = button.GetTotalVerticalOffsetInches(!padBasedTool.StagesAligned, settings.IncludeSwingArmOffsets);
                }

                // bitmapRowIndex is a local copy moved in place by the shift; the in-image result
                // is not consulted, and currentDepth is read as last set.
                settings.IndexHelper.ApplyDepthShift(ref bitmapRowIndex, accelerometerOffset, currentDepth, true, settings.ImageHeight, settings.WellUnit);

                // The shifted row is turned back into a depth and moved by the range's vertical
                // offset before the range test.
                Double depth = settings.IndexHelper.CalculateDepthForYPosition(bitmapRowIndex) + range.VerticalOffsetInWellUnits;

                // Values are taken only between the range's start and end depths, unless
                // EnforceDepthRange is false, which lets every depth through.
                if ((settings.DepthHelper.IsDepthAfter(depth, range.StartDepth, true) && settings.DepthHelper.IsDepthBefore(depth, range.EndDepth, true)) || EnforceDepthRange == false)
                {
                    // The sample comes from GetSampleValue with the button's SourceIndex, not from
                    // an array read through the iterator.
                    double value = GetSampleValue(curve, button.SourceIndex);

                    if (value != -999)
                    {
                        // Same minimum-count rule as ProcessButtonForDynamicMapNew: with a minimum
                        // of 3, the shared map must hold at least 4 values.
                        if (minimumValues <= 0 || settings.DynamicMap.Count > minimumValues)
                        {
                            if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                            {
                                value = Math.Log10(value + settings.histogramScaleAddition);
                            }

                            switch (action)
                            {
                                case DynamicMapAction.Add:
                                    if (settings.histogramPopulationType != HistogramPopulationMethods.None)
                                    {
                                        MapBase map = null;
                                        map = settings.DynamicMapDictionary[keyString];
                                        if (map != null)
                                        {
                                            map.Add(value);
                                        }
                                    }
                                    else
                                    {
                                        settings.DynamicMap.Add(value);
                                    }
                                    break;

                                case DynamicMapAction.Remove:

                                    if (settings.histogramPopulationType != HistogramPopulationMethods.None)
                                    {
                                        MapBase map = null;
                                        map = settings.DynamicMapDictionary[keyString];

                                        if (map != null)
                                        {
                                            map.Remove(value);
                                        }
                                    }
                                    else
                                    {
                                        settings.DynamicMap.Remove(value);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}
