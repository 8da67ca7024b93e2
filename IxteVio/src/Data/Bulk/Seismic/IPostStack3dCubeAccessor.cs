/*
 * Declares getting and setting a 3D array over inline, crossline and Z extents. One get overload
 * returns the array; the other takes an output array argument instead.
 */
namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStack3dCubeAccessor : IPostStack3dAccessor
    {
        IDataArray3d GetCube(IRangeExtent inlineExtent, IRangeExtent crosslineExtent, IRangeExtent zExtent);
        void GetCube(IRangeExtent inlineExtent, IRangeExtent crosslineExtent, IRangeExtent zExtent, IDataArray3d outputData);
        void SetCube(IRangeExtent inlineExtent, IRangeExtent crosslineExtent, IRangeExtent zExtent, IDataArray3d inputData);
    }
}
