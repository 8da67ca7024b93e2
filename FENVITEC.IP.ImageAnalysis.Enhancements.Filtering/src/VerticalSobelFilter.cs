using System;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.Filtering
{
    ///<summary>
    /// Vertical Sobel
    /// Emphasize edges on the image
    /// Uses Sobel operator
    /// Reduced Intensity
    ///</summary>
    [Serializable()]
    public class VerticalSobelFilter : AForgeFilterBase
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public VerticalSobelFilter()
            : base(FilterType.VerticalSobel,
                "Vertical Sobel",
                "Detect vertical edges, using Sobel operator")
        {
        }
       
        /// <summary>
        /// The kernel takes the left column minus the right column, with the middle row weighted
        /// twice, so it responds to changes across x, which shows vertical edges.
        /// </summary>
        public override AForge.Imaging.Filters.IFilter GetFilter()
        {
            int[,] kernel = new int[,] {
					{  1, 0, -1 },
					{  2, 0, -2 },
					{  1, 0, -1 } };

            // A new Convolution is built on every call.
            return new AForge.Imaging.Filters.Convolution(kernel);
        }
    }
}
