/*
 * A layer whose features are all polygons, read as an array or by feature name.
 */
namespace IxteVio.Event
{
    public interface IPolygonLayer : ILayer
    {        
        IPolygonFeature[] PolygonFeatures
        {
            get;
        }

        IPolygonFeature GetPolygonFeature(string featureName);
    }
}
