/*
 * Abstract base for highlightable-plot event data: it keeps the plot given at construction and
 * returns it read-only through Sender.
 */
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;

namespace FENVITEC.IP.Charting.Events
{
    public abstract class HighlightablePlotBaseEventArgs
    {
        private readonly IHighlightablePlot sender;

        protected HighlightablePlotBaseEventArgs(IHighlightablePlot sender)
        {
            this.sender = sender;
        }

        public IHighlightablePlot Sender
        {
            get { return this.sender; }
        }
    }
}
