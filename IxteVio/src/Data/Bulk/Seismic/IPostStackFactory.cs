/*
 * Builds Z extents carrying a unit, either from a min, max and delta, or from a start, delta and
 * value count.
 */
using IxteVio.Unit;

namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStackFactory : IBulkAccessFactory
    {
        IRangeExtent CreateZExtent(float min, float max, float delta, IUnit unit);
        IRangeExtent CreateZExtent(float start, float delta, int numValues, IUnit unit);
    }
}
