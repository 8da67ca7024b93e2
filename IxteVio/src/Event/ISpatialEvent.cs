/*
 * Exposes the coordinate reference system in which an event's spatial values are expressed.
 */
using IxteVio.Carto;

namespace IxteVio.Event
{
    public interface ISpatialEvent
    {
        ICoordinateReferenceSystem EventCoordinateSystem
        {
            get; 
        }
    }
}
