/*
 * Declares access to 2D post-stack data by trace range. It exposes a factory and both a full and a
 * data trace extent. Over a given trace extent it reads and writes a 2D array, returns a line
 * string location in a chosen coordinate reference system, and returns CDP and shotpoint values as
 * float arrays.
 */
using IxteVio.Carto;
using IxteVio.Unit;
using IxteVio.Data.Spatial;
using IxteVio.Security;

namespace IxteVio.Data.Bulk.Seismic
{
    public interface IPostStack2dAccessor : IPostStackAccessor
    {
        IPostStack2dFactory Factory { get; }

        IRangeExtent TraceExtent { get; }
        IRangeExtent TraceDataExtent { get; }

        IDataArray2d GetValues(IRangeExtent traceExtent);
        void GetValues(IRangeExtent traceExtent, IDataArray2d outputData);
        void SetValues(IRangeExtent traceExtent, IDataArray2d inputData);

        ILineString GetLocation(IRangeExtent traceExtent, ICoordinateReferenceSystem coordSys);
        float[] GetCDP(IRangeExtent traceExtent);
        float[] GetShotpoint(IRangeExtent traceExtent);
    }
}
