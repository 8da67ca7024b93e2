/*
 * Keeps running colour-map histograms up to date for a rotational tool, whose samples are numbered
 * around the tool rather than grouped by pad and button. The constructor creates one mapper per
 * sample when the population type is PerButton. The parameterless add and remove passes read every
 * sample at the iterator's current position and send it either to that sample's mapper or to the
 * shared DynamicMap. The range-based passes shift each sample's row by an accelerometer offset,
 * check the shifted depth against the range, and then update only the shared DynamicMap. Every
 * pass drops -999 samples and applies the same optional log scaling, so a removal matches its
 * earlier addition.
 */
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using System.Collections.Generic;
using System.Drawing.Imaging;
using FENVITEC.IP.ImageAnalysis.Tools;
using System;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.API;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    /// <summary>
    /// Rotational counterpart: samples are indexed by position around the tool rather than by pad
    /// and button.
    /// </summary>
    public class RotationalDynamicMapPopulator : DynamicMapPopulator
    {
        public RotationalDynamicMapPopulator(DynamicMapPopulatorSettings settings)
            : base(settings)
        {
            //Build out the dynamic map dependant on the population method
            if (settings.histogramPopulationType != HistogramPopulationMethods.None)
            {
                RotationalTool rotationalTool = settings.Tool as RotationalTool;

                // PerPad passes the outer test but adds no entries here, and the add and remove
                // passes send PerPad values to the shared DynamicMap instead of the dictionary.
                if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                {
                    // Per-button keys are the sample index as a string, "0" up to SampleCount-1.
                    for (int i = 0; i < rotationalTool.SampleCount; i++)
                    {
                        // Each per-sample mapper is built from the settings' normalization and
                        // histogram method with the same fixed factory arguments, so all samples
                        // start from identical mappers.
                        settings.DynamicMapDictionary.Add(i.ToString(), ColorMapFactory.CreateColourMapper(settings.Normalization, 0, 1, 99, settings.histogramMethod));
                    }
                }
            }
        }

        override protected void AddValuesToDynamicMapForDepth(IProcessingRange range, Int32 bitmapRowIndex)
        {
            // A minimum of 0 means additions are never held back by the shared map's size.
            ProcessDynamicMapForDepth(range, bitmapRowIndex, DynamicMapAction.Add, 0);
        }

       /// <summary>
       /// Adds all samples at the iterator's current position, with no depth window or minimum
       /// count applied.
       /// </summary>
       protected override void AddValuesToDynamicMapForDepth()
        {
            // Assumes the configured tool is a RotationalTool; any other tool gives null here, and
            // reading SourceType then throws.
            RotationalTool rotationalTool = settings.Tool as RotationalTool;

            if (rotationalTool.SourceType == RotationalTool.SourceTypes.Curve)
            {
                // Reads array index 1 of the single source curve, and sample i maps directly to
                // curveData[i].
                Double[] curveData = settings.Iterator.XValuesByCurve[rotationalTool.Source.Curve, 1];

                for (int i = 0; i < rotationalTool.SampleCount; i++)
                {
                    double value = curveData[i];

                    if (value != -999)
                    {

                        if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                        {
                            // For example, with an addition of 1, a reading of 99 becomes 2 and a
                            // reading of 0 stays 0; the -999 test above has already run on the raw
                            // reading.
                            value = Math.Log10(value + settings.histogramScaleAddition);
                        }

                        // Every population type other than PerButton, PerPad included, goes to the
                        // shared DynamicMap.
                        if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                        {
                            MapBase map = null;

                            // The key is rebuilt from the loop index to match the keys the
                            // constructor added; an index with no entry makes the indexer throw
                            // KeyNotFoundException.
                            map = settings.DynamicMapDictionary[i.ToString()];

                            if (map != null)
                            {
                                map.Add(value);
                            }
                        }
                        else
                        {
                            settings.DynamicMap.Add(value);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < rotationalTool.SampleCount; i++)
                {
                    // In per-sample mode each sample can come from its own curve; samples with no
                    // curve are skipped.
                    ICurve curve = rotationalTool.GetSampleSource(i);
                    int curveIndex = rotationalTool.GetSampleSourceIndex(i);

                    if (curve != null)
                    {
                        // curveIndex is the sample's position within its own source curve and need
                        // not equal i, but the histogram key below still uses i.
                        Double value = GetSampleValue(curve, curveIndex);
                       
                        if (value != -999)
                        {
                            if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                            {
                                value = Math.Log10(value + settings.histogramScaleAddition);
                            }

                            if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                            {
                                MapBase map = null;

                                map = settings.DynamicMapDictionary[i.ToString()];

                                if (map != null)
                                {
                                    map.Add(value);
                                }
                            }
                            else
                            {
                                settings.DynamicMap.Add(value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must mirror the add pass exactly, including scaling, so that removals cancel earlier
        /// additions.
        /// </summary>
        protected override void RemoveValuesFromDynamicMapForDepth()
        {
            RotationalTool rotationalTool = settings.Tool as RotationalTool;

            // The branch taken and the curves read here must match the add pass at the same
            // iterator position, or the values removed will differ from the ones added.
            if (rotationalTool.SourceType == RotationalTool.SourceTypes.Curve)
            {
                Double[] curveData = settings.Iterator.XValuesByCurve[rotationalTool.Source.Curve, 1];

                for (int i = 0; i < rotationalTool.SampleCount; i++)
                {
                    double value = curveData[i];

                    if (value != -999)
                    {

                        if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                        {
                            value = Math.Log10(value + settings.histogramScaleAddition);
                        }

                        if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                        {
                            MapBase map = null;

                            map = settings.DynamicMapDictionary[i.ToString()];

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
            else
            {
                for (int i = 0; i < rotationalTool.SampleCount; i++)
                {
                    ICurve curve = rotationalTool.GetSampleSource(i);
                    int curveIndex = rotationalTool.GetSampleSourceIndex(i);

                    if (curve != null)
                    {
                        Double value = GetSampleValue(curve, curveIndex);

                        if (value != -999)
                        {
                            if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                            {
                                value = Math.Log10(value + settings.histogramScaleAddition);
                            }

                            if (settings.histogramPopulationType == HistogramPopulationMethods.PerButton)
                            {
                                MapBase map = null;

                                map = settings.DynamicMapDictionary[i.ToString()];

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
    
        override protected void RemoveValuesFromDynamicMapForDepth(IProcessingRange range, Int32 bitmapRowIndex)
        {
            // Removal is held back by a minimum of 3: while the shared DynamicMap holds 3 or fewer
            // values the sample stays in, and once it holds 4 or more the sample is removed.
            ProcessDynamicMapForDepth(range, bitmapRowIndex, DynamicMapAction.Remove, 3);
        }

        private void ProcessDynamicMapForDepth(IProcessingRange range, Int32 bitmapRowIndex, DynamicMapPopulator.DynamicMapAction action, ulong minimumValues)
        {
            RotationalTool tool = settings.Tool as RotationalTool;

            // Does nothing unless the tool has a reference curve.
            if (tool.GetReferenceCurve() != null)
            {
                // Stays 0 when no accelerometer helper is set, and ApplyDepthShift then leaves the
                // row unchanged because it shifts only for a non-zero offset.
                double accelerometerOffset = 0;

                if (settings.AccelerometerHelper != null)
                {
                    // The shift is computed once per depth and shared by every sample.
                    accelerometerOffset = settings.AccelerometerHelper.GetShiftInInches(tool, settings.Iterator.Depth);
                }

                // Each sample gets its own call, and ProcessSampleForDynamicMap reads the value at
                // curveIndex within that sample's curve, not at i.
                for (int i = 0; i < tool.SampleCount; i++)
                {
                    ICurve curve = tool.GetSampleSource(i);
                    int curveIndex = tool.GetSampleSourceIndex(i);

                        // The Int32 row becomes a fresh Double for each call, so each sample's
                        // shift starts from the unshifted row instead of building up across
                        // samples.
                        ProcessSampleForDynamicMap(bitmapRowIndex, range, curveIndex, accelerometerOffset, curve, action, minimumValues);
                }
            }
        }
        /// <summary>
        /// Always writes to the shared DynamicMap; per-button maps are not updated on this path.
        /// </summary>
        private void ProcessSampleForDynamicMap(Double bitmapRowIndex, IProcessingRange range, Int32 sampleIndex, Double accelerometerOffset, ICurve curve, DynamicMapAction action, ulong minimumValues)
        {
            // The ref shift changes only this method's copy of the row, and the bounds-check
            // result is discarded, so a row pushed outside the image still reaches the depth test
            // below.
            settings.IndexHelper.ApplyDepthShift(ref bitmapRowIndex, accelerometerOffset, currentDepth, true, settings.ImageHeight, settings.WellUnit);

            // Unlike the pad-based path, no range vertical offset is added to the depth here.
            Double depth = settings.IndexHelper.CalculateDepthForYPosition(bitmapRowIndex);

            // A sample counts only if DepthHelper places its shifted depth between the range's
            // start and end; when EnforceDepthRange is false, every sample counts.
            if ((settings.DepthHelper.IsDepthAfter(depth, range.StartDepth, true) && settings.DepthHelper.IsDepthBefore(depth, range.EndDepth, true)) || EnforceDepthRange == false)
            {
                double value = GetSampleValue(curve, sampleIndex);

                if (value != -999)
                {
                    // minimumValues is unsigned, so the <= 0 test matches only 0; the count
                    // checked is the shared map's, which is also the only map this method changes.
                    if (minimumValues <= 0 || settings.DynamicMap.Count > minimumValues)
                    {
                        if (settings.histogramScale == HistogramScaleMethods.Logarithmic)
                        {
                            value = Math.Log10(value + settings.histogramScaleAddition);
                        }

                        // Only Add and Remove are handled; any other action leaves the map
                        // unchanged.
                        switch (action)
                        {
                            case DynamicMapAction.Add:
                                settings.DynamicMap.Add(value);
                                break;

                            case DynamicMapAction.Remove:
                                settings.DynamicMap.Remove(value);
                                break;
                        }
                    }
                }
            }
        }
    }
}
