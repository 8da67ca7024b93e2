// Stand-in for AForge.Imaging (not served by any registry here): the filter interfaces that the suite calls.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    /// <summary>An image filter that returns a new, filtered image and leaves the source as it is.</summary>
    public interface IFilter
    {
        Bitmap Apply(Bitmap image);
    }

    /// <summary>Which source pixel formats a filter accepts, each mapped to the format it produces.</summary>
    public interface IFilterInformation
    {
        Dictionary<PixelFormat, PixelFormat> FormatTransalations { get; }
    }
}
