/*
 * Handler signature for cursor location events, taking a sender and CursorLocationEventArgs.
 */
using IxteVio.Carto;
using IxteVio.Security;

namespace IxteVio.Event
{
    public delegate void CursorLocationEventHandler(object sender, CursorLocationEventArgs e);
}
