/*
 * Builds integer extents for either grid axis from a start, end and increment.
 */
namespace IxteVio.Data.Bulk.Shapes
{
    public interface IGrid2dFactory : IBulkAccessFactory
    {
        IRangeExtent CreateAxis1Extent(int start, int end, int increment);
        IRangeExtent CreateAxis2Extent(int start, int end, int increment);
    }
}
