/*
 * Event data for a change of interaction mode on a highlightable plot; it exposes the plot's
 * current interaction settings alongside Sender.
 */
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;

namespace FENVITEC.IP.Charting.Events
{
    public class HighlightablePlotInteractionModeChangedEventArgs : HighlightablePlotBaseEventArgs
    {
        public HighlightablePlotInteractionModeChangedEventArgs(IHighlightablePlot sender) : base(sender)
        {
        }

        /// <summary>
        /// Read from the plot on each access rather than stored at construction, so it reflects the
        /// settings at the time it is read.
        /// </summary>
        public IHighlightablePlotInteractionSettings InteractionSettings
        {
            get { return Sender.InteractionSettings; }
        }
    }
}
