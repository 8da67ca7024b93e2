/*
 * Declares getting and setting 2D planes at a float inline value. It redeclares the crossline
 * extent with a setter, hiding the base property.
 */
namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStack3dInlineAccessor : IPostStack3dAccessor
    {
        new IRangeExtent CrosslineExtent { get; set; }

        IDataArray2d GetInlinePlane(float inline);
        void GetInlinePlane(float inline, IDataArray2d outputData);
        void SetInlinePlane(float inline, IDataArray2d inputData);
    }
}
