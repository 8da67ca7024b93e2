/*
 * A WinForms histogram control that plots values of one well curve over a depth window and renders
 * hard copies of itself, building on HistogramPlot. A HistogramCrossSectionSettings object holds
 * the well, curve, depth window, hard copy size and a Dirty flag. It is created by InitialisePlot
 * or assigned through Fixup, and Initialised is simply whether it exists. Aggregator events for
 * log plot scrolling, curve changes and curve deletion update those settings and call RedrawPlot.
 * The Paint handler rebuilds the bins only while Dirty is set. Subscriptions are made in the
 * constructor and released through UnsubscribeFromEvents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.CacheServices;
using FENVITEC.IP.Charting.HistogramCrossSection.Settings;
using FENVITEC.IP.Charting.HistogramPlot;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;
using PRIRORA.Common.Utils;
using System.Drawing;
using System.Drawing.Imaging;
using FENVITEC.IP.Utils;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;

namespace FENVITEC.IP.Charting.HistogramCrossSection.Controls
{
  public class HistogramCrossSectionPlot : HistogramPlot.HistogramPlot, ICompositablePlot, IHistogramCrossSectionMiniPlot
  {
    /// <summary>
    /// Receives the bins that PopulateData has just loaded into the plot.
    /// </summary>
    public delegate void DataChangedHandler(HistogramBins bins);

    public delegate void InteractionModeChange(object sender, HistogramCrossSectionInteractionSettings interactionSettings);

    /// <summary>
    /// Null until InitialisePlot or Fixup runs; members that do not check Initialised assume it is
    /// set.
    /// </summary>
    protected HistogramCrossSectionSettings settings;

    private System.ComponentModel.IContainer components;

    public Font HardCopyHeaderFont
    {
      get { return HistogramPlotSettings.HeaderFont; }
    }

    public Font HardCopyFooterFont
    {
      get { return HistogramPlotSettings.HeaderFont; }
    }

    /// <summary>
    /// Builds the label/value pairs for the hard copy footer from the current settings and the
    /// local clock and user name.
    /// </summary>
    public List<KeyValuePair<string, string>> GetFooterValues(ICompositablePlot plot)
    {
      var values = new List<KeyValuePair<string, string>>();
      values.Add(new KeyValuePair<string, string>("Image Generated", DateTime.Now.ToString()));
      values.Add(new KeyValuePair<string, string>("Interpreter", Environment.UserName));
      values.Add(new KeyValuePair<string, string>("Well", settings.Well.DisplayName));
      values.Add(new KeyValuePair<string, string>("Curve", settings.InteractionSettings.Curve != null ? settings.InteractionSettings.Curve.FullName : ""));
      // Equal top and bottom depths mean a single depth, so the label changes to match the single
      // value that DepthIntervalAsString returns.
      if (settings.InteractionSettings.TopDepth != settings.InteractionSettings.BottomDepth)
      {
        values.Add(new KeyValuePair<string, string>("Depth Interval", DepthIntervalAsString));
      }
      else
      {
        values.Add(new KeyValuePair<string, string>("Depth", DepthIntervalAsString));
      }
      // Mid-point is added only when exactly one data level is shown and it differs from the top
      // depth.
      if (settings.InteractionSettings.MaxNumberDataLevelsDisplayed == 1 && settings.InteractionSettings.MiddleDepth != settings.InteractionSettings.TopDepth)
      {
        values.Add(new KeyValuePair<string, string>("Mid-point", MiddleDepthAsString));
      }
      return values;
    }

    public string PlotHeaderTitle
    {
      get { return !Initialised ? "" : settings.PlotTitle; }
    }

    public Bitmap HardCopyAsBitmap
    {
      get
      {
        // The flag must be set before resizing and redrawing so the draw targets the hard copy
        // size; the cache is cloned before the flag is cleared, so the returned Bitmap is a new
        // object that later redraws do not touch.
        hardCopyDraw = true;
        SetHardCopySize(settings.HardCopySettings.HeightInches, settings.HardCopySettings.WidthInches);
        RedrawPlot();
        var hardCopyBitmap = histogramPlotCacheBitmap.Clone() as Bitmap;
        hardCopyDraw = false;

        // Restores the on-screen rendering afterwards, except in display-only mode.
        if (settings.ChartMode != AppConstants.Logplot.ChartMode.DisplayOnly)
        {
          RedrawPlot();
        }
        return hardCopyBitmap;
      }
    }

    public Metafile HardCopyAsMetafile
    {
      get
      {
        // Same sequence as HardCopyAsBitmap with the metafile flag also set, but the cached
        // metafile field itself is returned rather than a copy.
        hardCopyDraw = true;
        hardCopyDrawMetafile = true;
        SetHardCopySize(settings.HardCopySettings.HeightInches, settings.HardCopySettings.WidthInches);
        RedrawPlot();
        hardCopyDraw = false;
        hardCopyDrawMetafile = false;

        if (settings.ChartMode != AppConstants.Logplot.ChartMode.DisplayOnly)
        {
          RedrawPlot();
        }
        return histogramPlotCacheMetaFile;
      }
    }

    public IHardCopySettings HardCopySettings
    {
      get { return Initialised ? settings.HardCopySettings : null; }
    }

    public void LoadSettingsFromSingleLineString(string xml)
    {
      settings.DeserializeFromString(xml, this);
    }

    public void LoadSettingsFromFile(string fileName)
    {
      settings.DeserializeFromFile(fileName, this);
    }

    /// <summary>
    /// Prepares the plot for hard copy and saves off the populated bitmap
    /// </summary>
    /// <param name="bitmapDimensions">The size of the image to generate in inches and dpi</param>
    /// <param name="topDepth">The top depth to generate the image for</param>
    /// <param name="bottomDepth">The bottom depth to generate the image for</param>
    /// <returns></returns>
    public Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth)
    {
      // Writes the size and depth window into the settings, so they remain in effect after the
      // call. The interval is the absolute difference while the window starts at topDepth, so top
      // 1200 and bottom 1100 give a window from 1200 with interval 100. HardCopyAsBitmap then
      // redraws again at the hard copy size.
      settings.HardCopySettings.HeightInches = bitmapDimensions.HeightInches;
      settings.HardCopySettings.WidthInches = bitmapDimensions.WidthInches;

      settings.InteractionSettings.TopDepth = topDepth;
      settings.InteractionSettings.DepthInterval = new Scalar(DataHelper.GetDepthUnitForWell(settings.Well), Math.Abs(bottomDepth - topDepth));
      PopulateData();
      RedrawPlot();
      return HardCopyAsBitmap;
    }

    public string SettingsAsSingleLineString
    {
      get { return Initialised ? PlotFriendlyXmlSerialization.SerializeAsXML(settings) : ""; }
    }

    public string LogPlotHeaderDescription
    {
      get { return Initialised && settings.InteractionSettings.Curve != null ? settings.InteractionSettings.Curve.FullName : ""; }
    }

    public string LogPlotHeaderSubDescription
    {
      get { return "Histogram"; }
    }

    /// <summary>
    /// Quickly sets up the plot to display a different well and curve
    /// </summary>
    /// <param name="well">The well to change to</param>
    /// <param name="curve">The curve to display</param>
    public void QuickSetup(IWell well, ICurve curve)
    {
      // Does nothing before initialisation. A null curve keeps the current curve and scale, and a
      // new curve resets the scale to its minimum and maximum statistics.
      if (Initialised)
      {
        settings.Well = well;
        if (curve != null)
        {
          settings.InteractionSettings.Curve = curve;
          settings.HistogramPlotDrawingSettings.ScaleMinimum = settings.InteractionSettings.Curve.Statistics.Minimum;
          settings.HistogramPlotDrawingSettings.ScaleMaximum = settings.InteractionSettings.Curve.Statistics.Maximum;
        }
        if (CanFocus) RedrawPlot();
      }
    }

    /// <summary>
    /// Get the curve being displayed (if any)
    /// </summary>
    public ICurve Curve
    {
      get { return (Initialised && settings.InteractionSettings.Curve != null)? settings.InteractionSettings.Curve: null; }
    }

    public event InteractionModeChange OnInteractionModeChange;

    /// <summary>
    /// Fired when the data that is shown on the plot changes
    /// </summary>
    public event DataChangedHandler DataChanged
    {
      // Handlers live in the component's Events list under a static key, not in a delegate field.
      add { Events.AddHandler(EventDataChangedKey, value); }
      remove { Events.RemoveHandler(EventDataChangedKey, value); }
    }
    private static readonly object EventDataChangedKey = new object();

    protected virtual void OnDataChanged(HistogramBins bins)
    {
      // With no subscribers the lookup yields null, so nothing is invoked.
      var handler = Events[EventDataChangedKey] as DataChangedHandler;
      if (handler != null) handler(bins);
    }

    private void OperationModeChange()
    {
      // Passed as a callback to the settings constructor in InitialisePlot.
      if (Initialised && OnInteractionModeChange != null)
      {
        OnInteractionModeChange(this, settings.InteractionSettings);
      }
    }

    public void InitialisePlot(IWell well, AppConstants.Logplot.ChartMode chartMode, ICurve curve)
    {
      // Replaces any previous settings object entirely and redraws.
      settings = new HistogramCrossSectionSettings(well, this, chartMode, curve, OperationModeChange);
      RedrawPlot();
    }

    /// <summary>
    /// Triggers the reinitialisation of this plot.
    /// </summary>
    public void ReInitialise()
    {
      // Builds a new settings object from only the well, chart mode and curve, and requires the
      // plot to be initialised already.
      InitialisePlot(settings.Well, settings.ChartMode, settings.InteractionSettings.Curve);
    }

    #region Constructors

    public HistogramCrossSectionPlot()
    {
      InitializeComponent();
      SubscribeToEvents();
    }

    #endregion

    #region Draw Methods

    /// <summary>
    /// Depths recorded at the last dirty paint; PublishScrollEventIfNeeded compares the current
    /// window against them.
    /// </summary>
    private double _lastDrawnTopDepth = double.MinValue;
    private double _lastDrawnBottomDepth = double.MaxValue;

    private void PaintEventHandler(Object sender, PaintEventArgs e)
    {
      // Work happens only when the settings are dirty. Populate, redraw the plot, paint it through
      // Redraw, then record the drawn depths.
      if (Initialised && settings.Dirty)
      {
        PopulateData();
        RedrawPlot();
        Redraw(sender, e);
        PublishScrollEventIfNeeded();
      }
    }

    private void PopulateData()
    {
      // Dirty is cleared first so the next paint does not repopulate. Without a curve the
      // collection stays empty and DataChanged is not raised.
      settings.Dirty = false;
      DataCollection.Clear();
      if (settings.InteractionSettings.Curve != null)
      {
        var bins = GetBinsToRender();
        foreach (var bin in bins)
        {
          AddBinToCollection(bin);
        }
        OnDataChanged(bins);
      }
    }

    private HistogramBins GetBinsToRender()
    {
      var bins = new HistogramBins();
      // With DisplayRose off the bins stay empty, and DataChanged is still raised with them.
      if (settings.DisplayRose)
      {
        bins.PopulateBins(this, settings);
      }

      return bins;
    }

    private void AddBinToCollection(HistogramBin bin)
    {
      // The plotted value is the bin's Value divided by its Count, e.g. Value 30 and Count 3 give
      // 10; a zero Count keeps the raw Value.
      var displayedCount = bin.Value;
      var countUsed = bin.Count;
      if (countUsed > 0)
      {
        displayedCount = displayedCount / countUsed;
      }
      var currValue = new SingleHistogramPlotValue(displayedCount);
      DataCollection[0].AddValue(currValue);
    }

    public void Fixup(HistogramCrossSectionSettings settings)
    {
      // Swaps in the settings without marking them dirty or redrawing.
      this.settings = settings;
    }

    #endregion

    #region Event handling

    private void SubscribeToEvents()
    {
      // Scroll and curve-change events are filtered before reaching their handlers; curve deletion
      // has no filter, so its handler does its own check.
      var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
      eventAggregator.GetEvent<LogPlotScrollEvent>().Subscribe(LogPlotScrollEventHandler, LogPlotScrollEventFilter);
      eventAggregator.GetEvent<CurveChangedEvent>().Subscribe(CurveChangedEventHandler, CurveUpdatedEventFilter);
      eventAggregator.GetEvent<CurveDeletedEvent>().Subscribe(CurveDeletedEventHandler);
    }

    public void UnsubscribeFromEvents()
    {
      var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
      eventAggregator.GetEvent<LogPlotScrollEvent>().Unsubscribe(LogPlotScrollEventHandler);
      eventAggregator.GetEvent<CurveChangedEvent>().Unsubscribe(CurveChangedEventHandler);
      eventAggregator.GetEvent<CurveDeletedEvent>().Unsubscribe(CurveDeletedEventHandler);
    }

    private void LogPlotScrollEventHandler(LogPlotScrollEventArgs args)
    {
      // The depth unit comes from the units of the well's default depth curve, and the interval is
      // read in that unit.
      var unit = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Depth).GetUnitFromString(settings.Well.DefaultCurveSet.DepthCurve.Units);
      // FreeScroll keeps the interval and centres it on the scroll's middle depth, e.g. middle
      // 1500 with interval 100 gives top 1450. Other modes copy the log plot's visible window
      // exactly.
      if (settings.InteractionSettings.Mode == HistogramCrossSectionInteractionSettings.OperationMode.FreeScroll)
      {
        settings.InteractionSettings.TopDepth = args.MiddleDepth - settings.InteractionSettings.DepthInterval.GetValue(unit) / 2;
      }
      else
      {
        settings.InteractionSettings.TopDepth = args.TopDepth;
        settings.InteractionSettings.DepthInterval = new Scalar(unit, args.BottomDepth - args.TopDepth);
      }

      RedrawPlot();
    }

    private void CurveChangedEventHandler(CurveEventArgs obj)
    {
      // Marks the data stale so the next paint rebuilds the bins.
      settings.Dirty = true;
      RedrawPlot();
    }

    private void CurveDeletedEventHandler(CurveDeletedEventArgs args)
    {
      // Matches by full name; clearing the curve makes the next PopulateData leave the plot empty.
      if (Initialised && settings.InteractionSettings.Curve != null && args.FullCurveName == settings.InteractionSettings.Curve.FullName)
      {
        settings.Dirty = true;
        settings.InteractionSettings.Curve = null;
        RedrawPlot();
      }
    }

    /// <summary>
    /// Decide whether should handle the scroll event.
    /// </summary>
    /// <param name="args"></param>
    /// <returns></returns>
    private bool LogPlotScrollEventFilter(LogPlotScrollEventArgs args)
    {
      // Responds only to scrolls of this well on the log plot whose UniqueID is stored in the
      // settings, and only while the settings allow it.
      return Initialised && settings.Well == args.Well && settings.InteractionSettings.ShouldRespondToScrollEvent && args.LogPlot.UniqueID == settings.InteractionSettings.PlotUniqueID;
    }

    /// <summary>
    /// Filters out all curve updates except for the one contained by this plot
    /// </summary>
    /// <param name="args"></param>
    /// <returns></returns>
    private bool CurveUpdatedEventFilter(CurveEventArgs args)
    {
      // ICurve is an interface, so == here compares references.
      return Initialised && args.Curve == settings.InteractionSettings.Curve;
    }

    private void PublishScrollEventIfNeeded()
    {
      // True on the first dirty paint, while the recorded top is still MinValue, or when either
      // edge has moved by more than the settings threshold since the last recording.
      if (_lastDrawnBottomDepth == double.MinValue || _lastDrawnTopDepth == double.MinValue || Math.Abs(settings.InteractionSettings.TopDepth - _lastDrawnTopDepth) > HistogramCrossSectionInteractionSettings.ConsiderDirtyIfDepthsDifferByAmount || Math.Abs(settings.InteractionSettings.BottomDepth - _lastDrawnBottomDepth) > HistogramCrossSectionInteractionSettings.ConsiderDirtyIfDepthsDifferByAmount)
      {
        PublishScrollEvent();
      }
    }

    private void PublishScrollEvent()
    {
      // Records the current window so later paints compare against it.
      _lastDrawnTopDepth = settings.InteractionSettings.TopDepth;
      _lastDrawnBottomDepth = settings.InteractionSettings.BottomDepth;
    }

    #endregion

    #region Public methods

    public bool Initialised
    {
      // All other Initialised checks depend on this null test.
      get { return settings != null; }
    }

    public HistogramCrossSectionSettings HistogramCrossSectionSettings
    {
      get { return settings; }
    }

    /// <summary>
    /// Gets the start and end depth of the current depth interval as a string.
    /// </summary>
    public string DepthIntervalAsString
    {
      get
      {
        if (Initialised)
        {
          // Unequal depths give "top - bottom" with units; equal depths give a single value.
          if (settings.InteractionSettings.TopDepth != settings.InteractionSettings.BottomDepth)
          {
            var topDepthScalar = new Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.TopDepth);
            var bottomDepthScalar = new Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.BottomDepth);
            return string.Format("{0} - {1}", topDepthScalar, bottomDepthScalar);
          }
          return new Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.TopDepth).ToString();
        }
        return "No data displayed";
      }
    }

    public string MiddleDepthAsString
    {
      get
      {
        if (Initialised)
        {
          var middleDepthScalar = new Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.MiddleDepth);
          return middleDepthScalar.ToString();
        }
        return "No data displayed";
      }
    }

    public bool ShowIntervalPointer(params object[] args)
    {
      // True only when called with no arguments and highlighting is enabled. It reads the settings
      // without an Initialised check.
      return (args == null || args.Length == 0) && HistogramCrossSectionSettings.InteractionSettings.HighlightIntervalOnPlot;
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      // Disposes only the designer container; aggregator subscriptions are not released here.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style layout; it also attaches PaintEventHandler, which drives the dirty-data
    /// refresh.
    /// </summary>
    private void InitializeComponent()
    {
      SuspendLayout();
      // 
      // HistogramCrossSectionPlot
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Name = "HistogramCrossSectionPlot";
      Size = new Size(413, 361);
      Paint += PaintEventHandler;
      ResumeLayout(false);
    }
  }
}
