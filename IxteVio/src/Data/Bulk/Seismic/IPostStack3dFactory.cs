/*
 * Builds inline and crossline extents from float values. Each can be built from a start, end and
 * increment, or from a start, increment and count.
 */
using IxteVio.Unit;

namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStack3dFactory : IPostStackFactory
    {
        IRangeExtent CreateInlineExtent(float start, float end, float increment);
        IRangeExtent CreateInlineExtent(float start, float increment, int numInlines);
        IRangeExtent CreateCrosslineExtent(float start, float end, float increment);
        IRangeExtent CreateCrosslineExtent(float start, float increment, int numCrosslines);
    }
}
