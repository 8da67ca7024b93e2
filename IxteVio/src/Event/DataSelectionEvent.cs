/*
 * Handler signature for data selection events, taking a sender and DataSelectionEventArgs.
 */
using IxteVio.Metamodel;
using IxteVio.Security;

namespace IxteVio.Event
{
    public delegate void DataSelectionEventHandler(object sender, DataSelectionEventArgs e);
}
