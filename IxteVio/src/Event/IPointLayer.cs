/*
 * A layer whose features are all points, read as an array or by feature name.
 */
namespace IxteVio.Event
{
    public interface IPointLayer : ILayer
    {
        IPointFeature[] PointFeatures
        {
            get;
        }

        IPointFeature GetPointFeature(string featureName);
    }
}
