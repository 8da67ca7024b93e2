/*
 * Declares access to 2D grid data. It exposes a factory, axis sizes, labels and a data extent, and
 * gives map locations for grid nodes in a chosen coordinate system. It reads or writes a 2D array
 * over two axis extents; writing also takes a data unit and a null value.
 */
using IxteVio.Security;
using IxteVio.Unit;
using IxteVio.Carto;
using IxteVio.Data.Spatial;

namespace IxteVio.Data.Bulk.Shapes
{
    public interface IGrid2dAccessor : IBulkAccessor
    {
        IGrid2dFactory Factory { get; }

        Grid2dSizes AxisSize { get; }
        Grid2dLabels AxisLabels { get; }
        Grid2dExtent DataExtent { get; }

        IMultiPoint GetLocations(Grid2dPoint[] nodes, ICoordinateReferenceSystem cs);

        IDataArray2d GetValues(IRangeExtent axis1Extent, IRangeExtent axis2Extent);
        void GetValues(IRangeExtent axis1Extent, IRangeExtent axis2Extent, IDataArray2d outputData);
        void SetValues(IRangeExtent axis1Extent, IRangeExtent axis2Extent, IUnit dataUnit, ScalarData nullValue, IDataArray2d inputData);
    }
}
