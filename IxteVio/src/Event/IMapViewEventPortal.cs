/*
 * Defines a portal for broadcasting the area a map view shows. A sender builds a polygon from four
 * corner points with CreateMapExtent and publishes it with a radius through SendMapViewEvent.
 * Handlers are added with their own coordinate reference system.
 */
using IxteVio.Data.Spatial;
using IxteVio.Carto;
using IxteVio.Unit;

namespace IxteVio.Event
{
    public interface IMapViewEventPortal : IUserEventPortal, ISpatialEventPortal
    {
        /// <summary>
        /// The corners are four separate parameters rather than an array, so every extent built
        /// here has exactly four corner points.
        /// </summary>
        IPolygon CreateMapExtent(
                  Point2d cornerOne,
                  Point2d cornerTwo,
                  Point2d cornerThree,
                  Point2d cornerFour,
                  ICoordinateReferenceSystem coordinateSystem);

        void AddMapViewEventHandler(
                        MapViewEventHandler h,
                        ICoordinateReferenceSystem cs);

        void SendMapViewEvent(
                        string senderId,
                        string metadata,
                        IPolygon extent,
                        DoubleQuantity radius);

        void RemoveEventHandler(
                        MapViewEventHandler h);
    }
}
