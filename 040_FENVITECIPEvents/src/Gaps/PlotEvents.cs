using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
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
