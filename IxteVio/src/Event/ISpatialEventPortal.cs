/*
 * Base for portals whose events carry spatial data. It lets callers add and remove listeners for
 * spatial conversion failures.
 */
namespace IxteVio.Event
{
    public interface ISpatialEventPortal : IEventPortal
    {
        void AddSpatialConversionFailureListener(
                     SpatialConversionFailureEventHandler h);

        void RemoveSpatialConversionFailureListener(
                     SpatialConversionFailureEventHandler h);
    }
}
