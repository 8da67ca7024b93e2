/*
 * Shared settings for a mini plot: its repeat interval and marker, plot type, rotation and
 * horizontal offset, well and zone set, grid datum curve and editor. The interface also requires
 * cloning and disposal. PublishUpdatedEvent and an image-tool check complete it.
 */
namespace FENVITEC.IP.Charting.MiniPlots
{
    using System;
    using FENVITEC.IP.Charting.Interfaces;
    using FENVITEC.IP.API;
    using FENVITEC.IP.API.UI.LogPlot;

    public interface IMiniPlotDrawingSettings : ICloneable, IDisposable
    {
        double DisplayEvery { get; set; }
        DisplayInterval Interval { get; set; }
        IntervalMarker Marker { get; set; }
        IMiniPlotEditor MiniPlotEditor { get; set; }
        PlotType PlotType { get; set; }
        IWell Well { get; }
        IZoneSet ZoneSet { get; set; }
        string ZoneSetName { get; set; }
        ICurve GridDatumCurve { get; set; }
        int HorizontalOffset { get; set; }

        void PublishUpdatedEvent();
        bool IsImageToolMiniPlot();
        PlotRotation PlotRotation { get;set;}
    }
}
