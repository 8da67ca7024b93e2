/*
 * Declares a bulk extent described by a start, an increment and an end scalar value.
 */
using IxteVio.Data.Bulk.Seismic;

namespace IxteVio.Data.Bulk
{
    public interface IRangeExtent : IBulkExtent
    {
        ScalarData StartValue { get; }
        ScalarData Increment { get; }
        ScalarData EndValue { get; }
    }
}
