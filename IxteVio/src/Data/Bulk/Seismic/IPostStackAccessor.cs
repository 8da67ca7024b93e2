/*
 * Base for post-stack accessors: a settable Z extent plus a read-only Z data extent.
 */
namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStackAccessor : IBulkAccessor
    {
        IRangeExtent ZExtent { get; set; }
        IRangeExtent ZDataExtent { get; }
    }
}
