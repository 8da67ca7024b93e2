using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    /// <summary>A curve set was made in a well.</summary>
    public class CurveSetCreatedEvent : QueuedEvent<CurveSetEventArgs> { }

    /// <summary>A curve set was renamed.</summary>
    public class CurveSetRenamedEvent : QueuedEvent<CurveSetEventArgs> { }

    /// <summary>A curve set is about to be deleted; a subscriber may cancel.</summary>
    public class CurveSetDeletingEvent : QueuedEvent<CurveSetDeletingEventArgs> { }

    /// <summary>Payload of the events raised when a plot shows a new depth range of a well.</summary>
    public class ScrollEventArgs
    {
        public ScrollEventArgs(double topDepth, double bottomDepth, IWell well)
        {
            TopDepth = topDepth;
            BottomDepth = bottomDepth;
            Well = well;
        }

        public double TopDepth { get; private set; }

        public double BottomDepth { get; private set; }

        public IWell Well { get; private set; }
    }

    /// <summary>Payload of a log plot's scroll: the depths it now shows, of which well, in which plot.</summary>
    public class LogPlotScrollEventArgs : ScrollEventArgs
    {
        public LogPlotScrollEventArgs(double topDepth, double bottomDepth, IWell well, IPlot logPlot)
            : base(topDepth, bottomDepth, well)
        {
            LogPlot = logPlot;
        }

        public IPlot LogPlot { get; private set; }

        /// <summary>The depth halfway between the top and the bottom shown.</summary>
        public double MiddleDepth
        {
            get { return (TopDepth + BottomDepth) / 2; }
        }
    }

    /// <summary>A log plot scrolled; the plots linked to it follow.</summary>
    public class LogPlotScrollEvent : QueuedEvent<LogPlotScrollEventArgs> { }

    /// <summary>What the mouse did over an image track.</summary>
    public enum MouseAction
    {
        MouseMove,
        MouseDown,
        MouseUp
    }

    /// <summary>Payload of the mouse over a well's image: the point's depth, angle round the hole and radius, and the image tool.</summary>
    public class MouseTrackerEventArgs
    {
        public MouseTrackerEventArgs(MouseAction action, IWell well, FENVITEC.IP.ImageAnalysis.Interfaces.ITool imageTool,
            FENVITEC.IP.Measurements.Scalar depth, FENVITEC.IP.Measurements.Scalar angle, FENVITEC.IP.Measurements.Scalar radius)
        {
            Action = action;
            Well = well;
            ImageTool = imageTool;
            Depth = depth;
            Angle = angle;
            Radius = radius;
        }

        public MouseAction Action { get; private set; }

        public IWell Well { get; private set; }

        public FENVITEC.IP.ImageAnalysis.Interfaces.ITool ImageTool { get; private set; }

        public FENVITEC.IP.Measurements.Scalar Depth { get; private set; }

        public FENVITEC.IP.Measurements.Scalar Angle { get; private set; }

        public FENVITEC.IP.Measurements.Scalar Radius { get; private set; }
    }

    /// <summary>The mouse moved over a well's image; the views of the same image follow the point.</summary>
    public class MouseTrackerEvent : QueuedEvent<MouseTrackerEventArgs> { }

    /// <summary>Payload of the event raised when a plot format file of a well was saved.</summary>
    public class FileFormatSavedEventArgs
    {
        public FileFormatSavedEventArgs(IWell well, string fileName)
        {
            Well = well;
            FileName = fileName;
        }

        public IWell Well { get; private set; }

        public string FileName { get; private set; }
    }

    /// <summary>A plot format file was saved; lists of saved formats refresh.</summary>
    public class FileFormatSavedEvent : QueuedEvent<FileFormatSavedEventArgs> { }
}
