/*
 * Declares getting and setting 2D slices at a Z quantity. The inline and crossline extents are
 * both redeclared as settable.
 */
using IxteVio.Unit;

namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStack3dSliceAccessor : IPostStack3dAccessor
    {
        new IRangeExtent InlineExtent { get; set; }
        new IRangeExtent CrosslineExtent { get; set; }

        IDataArray2d GetSlice(FloatQuantity z);
        void GetSlice(FloatQuantity z, IDataArray2d outputData);
        void SetSlice(FloatQuantity z, IDataArray2d inputData);
    }
}
