using System;
using System.Drawing;
using PRIRORA.Common.EventAggregation;

// What a log plot tells the modules: the mouse over a track, a depth or a depth range picked on
// it, the plot closing; and the buttons a module adds to a plot's tool bar.
namespace FENVITEC.IP.API.UI.LogPlot
{
    /// <summary>Payload of the events about one log plot.</summary>
    public class LogPlotEventArgs
    {
        public LogPlotEventArgs(IPlot logPlot)
        {
            LogPlot = logPlot;
        }

        public IPlot LogPlot { get; private set; }
    }

    /// <summary>A log plot closed.</summary>
    public class LogPlotClosedEvent : QueuedEvent<LogPlotEventArgs> { }

    /// <summary>Payload of a click on a track: the well, the track, the depth and the pixel across the track.</summary>
    public class LogPlotDepthSelectedEventArgs : LogPlotEventArgs
    {
        public LogPlotDepthSelectedEventArgs(IPlot logPlot, IWell well, ITrack track, double depth, int mouseX)
            : base(logPlot)
        {
            Well = well;
            Track = track;
            Depth = depth;
            MouseX = mouseX;
        }

        public IWell Well { get; private set; }

        public ITrack Track { get; private set; }

        public double Depth { get; private set; }

        public int MouseX { get; private set; }
    }

    /// <summary>A depth of a track was clicked (when the plot's area selection is on).</summary>
    public class LogPlotDepthSelected : QueuedEvent<LogPlotDepthSelectedEventArgs> { }

    /// <summary>Payload of a rectangle drawn on a track: the depths it spans and the pixels across the track where it began and ended.</summary>
    public class LogPlotDepthRangeSelectedEventArgs : LogPlotEventArgs
    {
        public LogPlotDepthRangeSelectedEventArgs(IPlot logPlot, IWell well, ITrack track, double topDepth, double bottomDepth, int mouseDownX, int mouseUpX)
            : base(logPlot)
        {
            Well = well;
            Track = track;
            TopDepth = topDepth;
            BottomDepth = bottomDepth;
            MouseDownX = mouseDownX;
            MouseUpX = mouseUpX;
        }

        public IWell Well { get; private set; }

        public ITrack Track { get; private set; }

        public double TopDepth { get; private set; }

        public double BottomDepth { get; private set; }

        public int MouseDownX { get; private set; }

        public int MouseUpX { get; private set; }
    }

    /// <summary>A depth range of a track was selected (when the plot's area selection is on).</summary>
    public class LogPlotDepthRangeSelected : QueuedEvent<LogPlotDepthRangeSelectedEventArgs> { }

    /// <summary>Payload of the mouse moving over a track: the well, the track, the depth and the pixel across the track.</summary>
    public class LogPlotMouseMoveEventArgs : LogPlotEventArgs
    {
        public LogPlotMouseMoveEventArgs(IPlot logPlot, IWell well, ITrack logPlotTrack, double depth, int mouseX)
            : base(logPlot)
        {
            Well = well;
            LogPlotTrack = logPlotTrack;
            Depth = depth;
            MouseX = mouseX;
        }

        public IWell Well { get; private set; }

        public ITrack LogPlotTrack { get; private set; }

        public double Depth { get; private set; }

        public int MouseX { get; private set; }
    }

    /// <summary>The mouse moved over a track of a log plot.</summary>
    public class LogPlotMouseMoveEvent : QueuedEvent<LogPlotMouseMoveEventArgs> { }

    /// <summary>What pressing a custom button of a plot does: opens a form, or runs at once.</summary>
    public enum CustomButtonType
    {
        FormButton,
        ActionButton
    }

    /// <summary>Payload of a press of a plot's custom button: the plot it is on.</summary>
    public class CustomButtonClickEventArgs : LogPlotEventArgs
    {
        public CustomButtonClickEventArgs(IPlot logPlot)
            : base(logPlot)
        {
        }
    }

    /// <summary>A button that a module adds to a log plot's tool bar.</summary>
    public interface ILogPlotCustomButton
    {
        string Name { get; }

        /// <summary>The file of the button's icon; empty when it has its image.</summary>
        string IconFilePath { get; }

        string HoverToolTip { get; }

        CustomButtonType ButtonType { get; }

        void Execute(CustomButtonClickEventArgs eventArgs);
    }

    /// <summary>A custom button that brings its icon.</summary>
    public interface ILogPlotCustomButtonWithImage : ILogPlotCustomButton
    {
        Image IconImage { get; }
    }
}
