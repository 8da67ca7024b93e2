/*
 * Handler signature for grid selection events, taking a sender and GridSelectionEventArgs.
 */
using IxteVio.Metamodel;
using IxteVio.Security;
using IxteVio.Unit;
using IxteVio.Data.Bulk.Shapes;

namespace IxteVio.Event
{
    public delegate void GridSelectionEventHandler(object sender, GridSelectionEventArgs e);
}
