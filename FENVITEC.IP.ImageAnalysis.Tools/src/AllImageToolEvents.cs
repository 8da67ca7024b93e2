/*
 * Defines the queued events raised when image tools are added, removed, renamed or redefined, and
 * when a tool's merge or depth-shift entries change. It also defines the argument classes these
 * events carry. Each event derives from QueuedEvent and uses one of three argument classes. The
 * merge and depth-shift arguments extend the plain tool arguments with a pair of depths and a Guid
 * for the entry.
 */
using System;

using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    #region events

    /// <summary>
    /// The first four events carry only the tool and, optionally, a sender. Like every event here,
    /// their constructors add nothing to the base.
    /// </summary>
    public class ImageToolAddedEvent : QueuedEvent<ImageToolEventArgs>
    {
        public ImageToolAddedEvent()
        {
        }
    }

    public class ImageToolRemovedEvent : QueuedEvent<ImageToolEventArgs>
    {
        public ImageToolRemovedEvent()
        {
        }
    }

    public class ImageToolNameChangedEvent : QueuedEvent<ImageToolEventArgs>
    {
        public ImageToolNameChangedEvent()
        {
        }
    }

    public class ImageToolDefinitionChangedEvent : QueuedEvent<ImageToolEventArgs>
    {
        public ImageToolDefinitionChangedEvent()
        {
        }
    }

    /// <summary>
    /// The three merge events share ImageToolMergeEventArgs, which holds a top depth, a bottom
    /// depth and a Guid for the merged interval.
    /// </summary>
    public class ImageToolMergeAddEvent : QueuedEvent<ImageToolMergeEventArgs>
    {
        public ImageToolMergeAddEvent()
        {
        }
    }

    public class ImageToolMergeRemoveEvent : QueuedEvent<ImageToolMergeEventArgs>
    {
        public ImageToolMergeRemoveEvent()
        {
        }
    }

    public class ImageToolMergeChangedEvent : QueuedEvent<ImageToolMergeEventArgs>
    {
        public ImageToolMergeChangedEvent()
        {
        }
    }

    /// <summary>
    /// The six depth-shift events share ImageToolDepthShiftEventArgs, which holds from and to
    /// depths, a Guid and a tie-point flag.
    /// </summary>
    public class ImageToolDepthShiftAddEvent : QueuedEvent<ImageToolDepthShiftEventArgs>
    {
        public ImageToolDepthShiftAddEvent()
        {
        }
    }

    public class ImageToolDepthShiftRemoveEvent : QueuedEvent<ImageToolDepthShiftEventArgs>
    {
        public ImageToolDepthShiftRemoveEvent()
        {
        }
    }

    public class ImageToolDepthShiftChangedEvent : QueuedEvent<ImageToolDepthShiftEventArgs>
    {
        public ImageToolDepthShiftChangedEvent()
        {
        }
    }

    public class ImageToolDepthShiftStartEvent : QueuedEvent<ImageToolDepthShiftEventArgs>
    {
        public ImageToolDepthShiftStartEvent()
        {
        }
    }

    public class ImageToolDepthShiftCurrentEvent : QueuedEvent<ImageToolDepthShiftEventArgs>
    {
        public ImageToolDepthShiftCurrentEvent()
        {
        }
    }

    #endregion

    #region event args
    /// <summary>
    /// Both properties are set only by the constructors. When the one-argument constructor is used,
    /// Sender stays null.
    /// </summary>
    public class ImageToolEventArgs
    {
        public ITool ImageTool { get; private set; }
        public object Sender { get; private set; }

        public ImageToolEventArgs(ITool tool)
        {
            ImageTool = tool;
        }

        public ImageToolEventArgs(ITool tool, object sender)
            : this(tool)
        {
            Sender = sender;
        }

        /// <summary>
        /// This is a typed view of ImageTool. It is null whenever the tool is an ITool that is not
        /// a Tool, so callers that need Tool members must check for null.
        /// </summary>
        public Tool Tool { get { return this.ImageTool as Tool; } }
    }

    public class ImageToolMergeEventArgs : ImageToolEventArgs
    {
        private double topDepth;
        private double bottomDepth;

        private Guid id;

        /// <summary>
        /// Only the tool goes to the base constructor. The two depths and the Guid are stored as
        /// given, and nothing orders the depths.
        /// </summary>
        public ImageToolMergeEventArgs(ITool tool, double tDepth, double bDepth, Guid id, object sender)
            : base(tool)
        {
            topDepth = tDepth;
            bottomDepth = bDepth;
            this.id = id;
        }

        public double Top_Depth
        {
            get { return topDepth; }
        }

        public double Bottom_Depth
        {
            get { return bottomDepth; }
        }

        public Guid ID
        {
            get { return id; }
        }
    }

    public class ImageToolDepthShiftEventArgs : ImageToolEventArgs
    {
        private double fromDepth;
        private double toDepth;
        private bool isTiePoint;

        private Guid id;
        private bool isReferenceTool;
        private bool isCorrelationTool;

        /// <summary>
        /// The depths, Guid and tie-point flag are stored as given. IsReferenceTool and
        /// IsCorrelationTool start false and change only through their setters.
        /// </summary>
        public ImageToolDepthShiftEventArgs(ITool tool, double depthFrom, double depthTo, Guid id, bool isTie, object sender)
            : base(tool)
        {
            fromDepth = depthFrom;
            toDepth = depthTo;
            this.id = id;
            this.isTiePoint = isTie;
        }

        public double Depth_From
        {
            get { return fromDepth; }
        }

        public double Depth_To
        {
            get { return toDepth; }
        }

        public Guid ID
        {
            get { return id; }
        }

        public bool IsTiePoint
        {
            get { return isTiePoint; }
        }

        public bool IsReferenceTool
        {
            get { return isReferenceTool; }
            set { isReferenceTool = value; }
        }

        public bool IsCorrelationTool
        {
            get { return isCorrelationTool; }
            set { isCorrelationTool = value; }
        }
    }

    #endregion 
}
