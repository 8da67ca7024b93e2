/*
 * Wraps AForge's grayscale conversion as the filter registered under FilterType.Greyscale.
 */
using System;
using AForge.Imaging.Filters;
using AForge.Imaging;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.Filtering
{
    ///<summary>
    /// Greyscale
    ///</summary>
    [Serializable()]
    public class GreyscaleFilter : AForgeFilterBase
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GreyscaleFilter()
            : base(FilterType.Greyscale,
                "Greyscale",
                "Converts image to greyscale")
        {
        }

        public override AForge.Imaging.Filters.IFilter GetFilter()
        {
            // Returns the library's shared BT.709 instance, which weighs red, green and blue by
            // 0.2125, 0.7154 and 0.0721, so pure red 255 becomes about 54.
            return Grayscale.CommonAlgorithms.BT709;
        }
    }
}
