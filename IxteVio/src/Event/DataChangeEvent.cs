/*
 * Handler signature for data change events, taking a sender and DataChangeEventArgs.
 */
using IxteVio.Security;
using IxteVio.Metamodel;
using IxteVio.Data;

namespace IxteVio.Event
{
    public delegate void DataChangeEventHandler(object sender, DataChangeEventArgs e);
}
