/*
 * Extends IFeature with the line-string geometry of a feature, held as one IMultiLineString.
 */
using IxteVio.Data.Spatial;

namespace IxteVio.Event
{
    public interface ILineStringFeature : IFeature
    {
        IMultiLineString LineStrings
        {
            get;
        }
    }
}
