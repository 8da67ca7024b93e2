/*
 * Declares the shared base for 3D post-stack accessors. It exposes a factory, inline and crossline
 * labels, and a full and a data extent along each of those two axes.
 */
using IxteVio.Data.Bulk.Shapes;

namespace IxteVio.Data.Bulk.Seismic
{
    /// <summary>
    /// Core accessor interface for 3D surface data.
    /// </summary>
    public interface IPostStack3dAccessor : IPostStackAccessor
    {
        IPostStack3dFactory Factory { get; }
        string InlineLabel { get; }
        string CrosslineLabel { get; }

        IRangeExtent InlineExtent { get; }
        IRangeExtent InlineDataExtent { get; }
        
        IRangeExtent CrosslineExtent { get; }
        IRangeExtent CrosslineDataExtent { get; }
    }
}
