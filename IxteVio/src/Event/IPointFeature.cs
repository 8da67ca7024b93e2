/*
 * Extends IFeature with the point geometry of a feature, held as one IMultiPoint.
 */
using IxteVio.Data.Spatial;

namespace IxteVio.Event
{
    public interface IPointFeature : IFeature
    {
        IMultiPoint Points
        {
            get;
        }
    }
}
