/*
 * Holds the shared state that a dynamic map populator reads and writes: the maps, tool, curve
 * iterator, depth and index helpers, render direction, depth gain and offset, and the clip and
 * histogram options. Validate checks that the required references and the image height have been
 * set. CreateIndexHelper must run again whenever Direction, DepthGain, DepthOffset, Iterator or
 * DepthHelper changes, because the IndexHelper receives their current values when it is
 * constructed. Dispose releases every map and drops the helper references.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class DynamicMapPopulatorSettings : IDisposable
    {
        public const int MinScalePercentile = 1;
        public const int MaxScalePercentile = 99;

        /// <summary>
        /// Keyed maps used by the populator's GetValue when the population type is not NoDivision.
        /// </summary>
        public Dictionary<string, MapBase> DynamicMapDictionary = new Dictionary<string, MapBase>();
        public MapBase DynamicMap;
        public Tool Tool;
        public ICurveDataIterator Iterator;
        public DepthHelper DepthHelper;
        public IndexHelper IndexHelper;
        public AccelerometerHelper AccelerometerHelper;
        public RenderDirection Direction = RenderDirection.Forwards;
        public double DepthGain = 1.0;
        public double DepthOffset = 0.0;
        /// <summary>
        /// int.MinValue is the "not set" marker that Validate rejects.
        /// </summary>
        public int ImageHeight = int.MinValue;
        public bool IncludeSwingArmOffsets;
        public bool RenderAverages;
        public Unit WellUnit;
        public PaletteSettings.NormalizationMode NormalizationMode = PaletteSettings.NormalizationMode.Percentile;
        public bool Clip = true;
        /// <summary>
        /// The populator applies these limits only in Value normalisation mode.
        /// </summary>
        public double ClipMin, ClipMax;
        public FastHistogramMethods histogramMethod = FastHistogramMethods.FourTenthsNonModVoidCorrI;
        public HistogramPopulationMethods histogramPopulationType;
        public ColorMappingTypes Normalization = ColorMappingTypes.DynamicHistogramRefresh;
        public HistogramScaleMethods histogramScale;
        public double histogramScaleAddition = 1;

        internal void Validate()
        {
            if (DynamicMap == null) { throw new Exception("DynamicMap is null"); }
            if (Tool == null) { throw new Exception("Tool is null"); }
            if (Iterator == null) { throw new Exception("Iterator is null"); }
            if (DepthHelper == null) { throw new Exception("DepthHelper is null"); }
            if (ImageHeight == int.MinValue) { throw new Exception("ImageHeight is not set"); }
            if (WellUnit == null) { throw new Exception("WellUnit is null"); }
        }

        internal void CreateIndexHelper()
        {
            IndexHelper = new IndexHelper(Iterator, null, DepthHelper, Direction, DepthGain, DepthOffset, null);
        }

        /// <summary>
        /// DepthGain and DepthOffset are passed by ref, so the results land in these fields; the
        /// index helper itself is not rebuilt here.
        /// </summary>
        internal void CalculateGainAndOffset(double topDepth, double bottomDepth, int imageHeight, int topRowIndex)
        {
            IndexHelper.CalculateDepthGainAndOffset(imageHeight, topRowIndex, topDepth, bottomDepth, ref DepthGain, ref DepthOffset);
        }

        #region IDisposable Members

        /// <summary>
        /// After this, DynamicMapDictionary is null, so the settings and any populator that holds
        /// them must not be used again.
        /// </summary>
        public void Dispose()
        {
            // DynamicMap may never have been set.
            if (DynamicMap != null) { DynamicMap.Dispose(); }
            if (DynamicMapDictionary != null && DynamicMapDictionary.Count > 0)
            {
                foreach (var item in DynamicMapDictionary)
                {
                    item.Value.Dispose();
                }
                
            }
            DynamicMapDictionary = null;
            Tool = null;
            Iterator = null;
            DepthHelper = null;
            IndexHelper = null;
            AccelerometerHelper = null;
        }

        #endregion
    }
}
