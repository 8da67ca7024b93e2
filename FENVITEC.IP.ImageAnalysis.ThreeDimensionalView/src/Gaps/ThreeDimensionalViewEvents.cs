using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView
{
    /// <summary>A 3-D view now shows another depth range of its well.</summary>
    public class TDVScrollEventArgs : ScrollEventArgs
    {
        public TDVScrollEventArgs(double topDepth, double bottomDepth, IWell well, ThreeDimensionalView view)
            : base(topDepth, bottomDepth, well)
        {
            View = view;
        }

        public ThreeDimensionalView View { get; private set; }
    }

    public class TDVScrollEvent : QueuedEvent<TDVScrollEventArgs> { }

    /// <summary>A 3-D view's interaction mode (free scroll, data in plot, active picks) changed.</summary>
    public class TDVInteractionModeChangedEventArgs
    {
        public TDVInteractionModeChangedEventArgs(ThreeDimensionalView view, ThreeDimensionalViewInteractionSettings interactionSettings)
        {
            View = view;
            InteractionSettings = interactionSettings;
        }

        public ThreeDimensionalView View { get; private set; }

        public ThreeDimensionalViewInteractionSettings InteractionSettings { get; private set; }
    }

    public class TDVInteractionModeChangedEvent : QueuedEvent<TDVInteractionModeChangedEventArgs> { }
}
