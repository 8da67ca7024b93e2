namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
    public static class ColorMapFactory
    {
        /// <summary>
        /// Builds the mapper for the requested scale type. samplesPerRow and the percentiles are
        /// used only by the Histogram type, and histogramMethod only by the Static and
        /// histogram (FastHistogram, Rainbow, Even, DynamicHistogramRefresh) types. Any other type value yields null, so callers must check the result.
        /// </summary>
        public static MapBase CreateColourMapper(ColorMappingTypes type, int samplesPerRow, int minScalePercentile, int maxScalePercentile, FastHistogramMethods histogramMethod)
        {
            switch (type)
            {
                case ColorMappingTypes.Dynamic:
                    {
                        return new mu3DynamicMap();
                    }
                case ColorMappingTypes.Mu2Z:
                    {
                        return new mu2ZDynamicMap();
                    }
                case ColorMappingTypes.Mu2:
                    {
                        return new mu2DynamicMap();
                    }
                case ColorMappingTypes.MidP:
                    {
                        return new midPDynamicMap();
                    }
                case ColorMappingTypes.MidZ:
                    {
                        return new midZDynamicMap();
                    }
                case ColorMappingTypes.Linear:
                    {
                        return new LinearDynamicMap();
                    }
                case ColorMappingTypes.Histogram:
                    {
                        return new HistogramDynamicMap(samplesPerRow, minScalePercentile, maxScalePercentile);
                    }
                // Static maps through a sorted lookup, so unknown values snap to the nearest
                // stored key instead of missing.
                case ColorMappingTypes.Static:
                    {
                        return new FastHistogramBinMap(histogramMethod);
                    }
                case ColorMappingTypes.FastHistogram:
                case ColorMappingTypes.Rainbow:
                case ColorMappingTypes.Even:
                case ColorMappingTypes.DynamicHistogramRefresh:
                    {
                        // Uses a hash lookup, so only values that were added exactly get a palette
                        // bin.
                        return new FastHistogramDynamicMap(histogramMethod);
                    }
                default:
                    {
                        return null;
                    }
            }
        }
    }
}
