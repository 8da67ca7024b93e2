/*
 * Builds trace extents either from a start, end and increment, or from a start, increment and
 * trace count.
 */
namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStack2dFactory : IPostStackFactory
    {
        IRangeExtent CreateTraceRange(int start, int end, int increment);
        IRangeExtent CreateTraceExtent(int start, int increment, int numTraces);
    }
}
