/*
 * Declares getting and setting 2D planes at a float crossline value. It redeclares the inline
 * extent with a setter, hiding the read-only base property.
 */
namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStack3dCrosslineAccessor : IPostStack3dAccessor
    {
        new IRangeExtent InlineExtent { get; set; }

        IDataArray2d GetCrosslinePlane(float crossline);
        void GetCrosslinePlane(float crossline, IDataArray2d outputData);
        void SetCrosslinePlane(float crossline, IDataArray2d inputData);
    }
}
