using System.Drawing;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>
    /// The images of tools depth-matched to a reference tool, which the spectra plots draw in
    /// place of rendering the tool. No depth-matching module is part of this program, so no tool
    /// has a matched image and the plots render the tool itself.
    /// </summary>
    public class ImageToolDepthMatch
    {
        public static readonly ImageToolDepthMatch Instance = new ImageToolDepthMatch();

        /// <summary>The tool's matched image over the depths, at the size; null when there is none.</summary>
        public Bitmap GetImageToolBitmap(ITool tool, Rectangle size, double topDepth, double bottomDepth, bool staticImage, bool dynamicImage)
        {
            return null;
        }
    }
}
