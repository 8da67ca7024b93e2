/*
 * Event data for a closed highlightable plot; it adds nothing beyond the Sender plot held by the
 * base.
 */
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;

namespace FENVITEC.IP.Charting.Events
{
    public class HighlightablePlotClosedEventArgs : HighlightablePlotBaseEventArgs
    {
        public HighlightablePlotClosedEventArgs(IHighlightablePlot sender) : base(sender)
        {
        }
    }
}
