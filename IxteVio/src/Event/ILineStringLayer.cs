/*
 * A layer whose features are all line strings, read either as an array or one at a time by feature
 * name.
 */
namespace IxteVio.Event
{
    public interface ILineStringLayer : ILayer
    {
        ILineStringFeature[] LineStringFeatures
        {
            get;
        }

        ILineStringFeature GetLineStringFeature(string featureName);
    }
}
