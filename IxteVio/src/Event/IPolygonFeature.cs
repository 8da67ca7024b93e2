/*
 * Extends IFeature with the polygon geometry of a feature, held as one IMultiPolygon.
 */
using IxteVio.Data.Spatial;

namespace IxteVio.Event
{
    public interface IPolygonFeature : IFeature
    {
        IMultiPolygon Polygons
        {
            get;
        }
    }
}
