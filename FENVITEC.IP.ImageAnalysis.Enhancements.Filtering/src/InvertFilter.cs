/*
 * Wraps AForge's Invert as the filter registered under FilterType.Invert.
 */
using System;
using AForge.Imaging.Filters;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.Filtering
{
    /// <summary>
    /// Inverts the Pixels
    /// </summary>
    [Serializable()]
    public class InvertFilter : AForgeFilterBase
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public InvertFilter()
            : base(FilterType.Invert,
                "Invert",
                "Inverts all colours")
        {
        }

        public override IFilter GetFilter()
        {

            // A new instance each call; it replaces each 8-bit channel value v with 255 minus v,
            // so 200 becomes 55.
            return new Invert();
        }
    }
}
