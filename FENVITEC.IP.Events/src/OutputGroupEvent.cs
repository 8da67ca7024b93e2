/*
 * Five queued events about output groups share one payload that names a plot and an output group
 * by Guid. Three constructors chain, each adding one field: the identifiers alone, then measured
 * depth, then color.
 */
using System;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class OutputGroupCreatedEvent : QueuedEvent<OutputGroupEventArgs> { }
    public class OutputGroupDepthChangedEvent : QueuedEvent<OutputGroupEventArgs> { }
    public class OutputGroupDeletedEvent : QueuedEvent<OutputGroupEventArgs> { }
    public class OutputGroupContainerClosedEvent : QueuedEvent<OutputGroupEventArgs> { }
    public class OutputGroupSelectedEvent : QueuedEvent<OutputGroupEventArgs> { }

    public class OutputGroupEventArgs
    {
        /// <summary>
        /// Depth and color stay at 0 with this constructor, so a zero value cannot be told apart
        /// from an unset one.
        /// </summary>
        public OutputGroupEventArgs(Guid plotIdentifier, Guid outputGroupIdentifier)
        {
            PlotIdentifier = plotIdentifier;
            OutputGroupIdentifier = outputGroupIdentifier;
        }

        public OutputGroupEventArgs(Guid plotIdentifier, Guid outputGroupIdentifier, double measuredDepth)
            : this(plotIdentifier, outputGroupIdentifier)
        {
            MeasuredDepth = measuredDepth;
        }

        /// <summary>
        /// Chains through the depth constructor, which in turn sets the identifiers, so all four
        /// fields end up set.
        /// </summary>
        public OutputGroupEventArgs(Guid plotIdentifier, Guid outputGroupIdentifier, double measuredDepth, int color)
            : this(plotIdentifier, outputGroupIdentifier, measuredDepth)
        {
            Color = color;
        }

        public Guid PlotIdentifier { get; set; }
                         
        public Guid OutputGroupIdentifier { get; set; }

        public double MeasuredDepth { get; set; }

        public int Color { get; set; }
    }
}
