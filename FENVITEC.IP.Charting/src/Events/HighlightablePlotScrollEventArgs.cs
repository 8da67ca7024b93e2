/*
 * Scroll event data that adds the highlightable plot passed as sender to the depth range and well
 * carried by the shared scroll arguments, kept read-only.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;

namespace FENVITEC.IP.Charting.Events
{
    public class HighlightablePlotScrollEventArgs : ScrollEventArgs
    {
        private readonly IHighlightablePlot sender;

        public HighlightablePlotScrollEventArgs(double topDepth, double bottomDepth, IWell well, IHighlightablePlot sender) : base(topDepth, bottomDepth, well)
        {
            this.sender = sender;
        }

        public IHighlightablePlot Sender
        {
            get { return this.sender; }
        }
    }
}
