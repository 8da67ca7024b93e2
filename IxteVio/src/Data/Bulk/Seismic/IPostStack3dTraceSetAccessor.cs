/*
 * Declares getting and setting a 2D array of traces for an array of 3D post-stack nodes.
 */
namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStack3dTraceSetAccessor : IPostStack3dAccessor
    {
        IDataArray2d GetTraces(PostStack3dNode[] nodes);
        void GetTraces(PostStack3dNode[] nodes, IDataArray2d outputData);
        void SetTraces(PostStack3dNode[] nodes, IDataArray2d inputData);
    }
}
