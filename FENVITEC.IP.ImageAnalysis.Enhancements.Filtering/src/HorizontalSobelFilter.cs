using System;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.Filtering
{
    ///<summary>
    /// Horizontal Sobel
    /// Emphasize edges on the image
    /// Uses Sobel operator
    /// Reduced Intensity
    ///</summary>
    [Serializable()]
    public class HorizontalSobelFilter : AForgeFilterBase
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public HorizontalSobelFilter()
            : base(FilterType.HorizontalSobel,
                "Horizontal Sobel",
                "Detect horizontal edges, using Sobel operator")
        {
        }

        /// <summary>
        /// The kernel takes the top row minus the bottom row, with the middle column weighted
        /// twice, so it responds to changes across y, which shows horizontal edges.
        /// </summary>
        public override AForge.Imaging.Filters.IFilter GetFilter()
        {
            int[,] kernel = new int[,] {
					{  1,  2,  1 },
					{  0,  0,  0 },
					{ -1, -2, -1 } };

            return new AForge.Imaging.Filters.Convolution(kernel);
        }
    }
}
