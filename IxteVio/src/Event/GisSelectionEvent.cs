/*
 * Handler signature for GIS feature selection events, taking GISFeatureSelectionEventArgs.
 */
using IxteVio.Security;
using IxteVio.Carto;

namespace IxteVio.Event
{
    public delegate void GISFeatureSelectionEventHandler(object sender, GISFeatureSelectionEventArgs e);
}
