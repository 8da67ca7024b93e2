/*
 * Defines a portal for announcing a selected grid. A sender publishes the grid's name, null value,
 * data unit, extent and 2D data array, and handlers registered with a coordinate reference system
 * receive it until they are removed.
 */
using IxteVio.Data.Bulk;
using IxteVio.Data.Spatial;
using IxteVio.Unit;
using IxteVio.Carto;

namespace IxteVio.Event
{
    public interface IGridSelectionEventPortal : IUserEventPortal, ISpatialEventPortal
    {
        void AddGridSelectionEventHandler(
                        GridSelectionEventHandler h,
                        ICoordinateReferenceSystem cs);

        void SendGridSelectionEvent(
                        string senderId,
                        string metadata,
                        string gridName,
                        ScalarData nullValue,
                        IUnit dataUnit,
                        IMultiPoint extent,
                        IDataArray2d inputData);

        void RemoveEventHandler(
                        GridSelectionEventHandler l);
    }
}
