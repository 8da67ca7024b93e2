#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using FENVITEC.IP.API;
using FENVITEC.IP.API.Events;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Charting.RosePlotCurve.Settings;
using FENVITEC.IP.Events;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
using FENVITEC.IP.UI.VclForms.Components;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

using PRIRORA.Common.Charting.Native.HardCopy;
using PRIRORA.Common.EventAggregation;

using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using ScrollEventArgs = FENVITEC.IP.Events.ScrollEventArgs;

#endregion
namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
    /// <summary>
    /// Custom version of a PolarPlot which is used to display the Rose Plot Curve.
    /// </summary>
    public class RosePlotCurvePlot : PolarPlot.PolarPlot, ICompositablePlot, IRosePlotCurveMiniPlot
    {
        /// <summary>
        /// The plot settings and properties that have been configured for this plot
        /// </summary>
        protected RosePlotCurveSettings settings;
        /// <summary>
        /// MinValue marks "nothing drawn yet" for the check in PublishScrollEventIfNeeded.
        /// </summary>
        private double lastDrawnTopDepth = double.MinValue;
        private double lastDrawnBottomDepth = double.MaxValue;
        private PaletteCache paletteCache;
        public delegate void InteractionModeChange(object sender, IRosePlotCurveInteractionSettings interactionSettings);
        public delegate void DataChangedHandler(RosePlotBins bins);
        private static readonly object EventDataChangedKey = new object();
        private RosePlotBins bins = new RosePlotBins();
        private IContainer components;

        /// <summary>
        /// The event that fires any time the interaction mode of the plot changes
        /// </summary>
        public event InteractionModeChange OnInteractionModeChange;

        /// <summary>
        /// The Data Changed event that is Fired by the plot when the bin data updates.
        /// </summary>
        public event DataChangedHandler DataChanged
        {
            // Handlers are stored in the control's event list under a static key, so they share
            // the control's handler storage.
            add { Events.AddHandler(EventDataChangedKey, value); }
            remove { Events.RemoveHandler(EventDataChangedKey, value); }
        }

        /// <summary>
        /// Called by the bins data to inform the parent form that the bin data has changed
        /// </summary>
        /// <param name="bins">The new bin data</param>
        protected virtual void OnDataChanged(RosePlotBins bins)
        {
            //Get the current Event Handler on the settings object and then fire the event.
            DataChangedHandler handler = Events[EventDataChangedKey] as DataChangedHandler;
            if (handler != null)
            {
                handler(bins);
            }
        }

        /// <summary>
        /// Called when the interaction mode changes
        /// </summary>
        private void OperationModeChange()
        {
            // The mode-change event is raised only once settings exist.
            if (Initialised)
                if (OnInteractionModeChange != null)
                    OnInteractionModeChange(this, settings.InteractionSettings);
        }

        /// <summary>
        /// Uses the help of a Palette Cache class to
        /// decode common areas into conflated data ranges
        /// and draw filled polygons on the chart to represent them.
        /// </summary>
        /// <param name="canvas"></param>
        protected override void OnDrawingData(Graphics canvas)
        {
            base.OnDrawingData(canvas);            
            DrawAreas(canvas);
        }

        /// <summary>
        /// Calls the individual functions which draw the areas according to each 'color to depth' mapping.
        /// </summary>
        /// <param name="canvas">The graphical canvas onto which to draw</param>
        protected void DrawAreas(Graphics canvas)
        {
            //if the settings aren't valid or not complete, return
            if (!Initialised)
                return;

            //No Bins Visible, No Render.
            if (bins.Count <= 0)
                return;

            FillRosePlotOutline(canvas);
        }

        private void FillRosePlotOutline(Graphics canvas)
        {
            if (settings.AreaDrawStyle != AppConstants.Plots.AreaStyle.Polygon)
                return;

            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                // Sorting by angle makes each segment's path add its wedges in angular order
                // around the plot.
                bins.Sort(PolarPlotPoint.SortByAngle);

                double maximumArea = settings.PolarPlotDrawingSettings.ScaleMaximum;

                // Sub-bin segments are filled from the last index down to the first, so each later
                // fill is painted over the earlier ones. One path per segment holds the wedges of
                // every bin.
                for (int i = bins.BinSegments - 1; i >= 0; i--)
                {
                    GraphicsPath path = new GraphicsPath();
                    foreach (RosePlotBin bin in bins)
                    {
                        // The wedge radius comes from the cumulative population up to segment i,
                        // not from that segment's own count.
                        int binPopulation = bin.GetCumulativePopulation(i);
                        // Empty segments are skipped so no zero-radius wedge ends up in the
                        // combined path.
                        if (binPopulation == 0)
                            continue;

                        // All wedges of one segment share one brush, so the colour left by the
                        // last non-empty bin in the loop is the one used for the whole fill.
                        brush.Color = GetSafeDrawingColor(bin.SubBins[i].FillColor);
                        GraphicsPath graphicsPath = GetGraphicsPathForBin(bin, binPopulation, maximumArea);
                        path.AddPath(graphicsPath, false);

                    }
                    path.CloseFigure();
                    canvas.FillPath(brush, path);
                }
            }
        }

        private GraphicsPath GetGraphicsPathForBin(RosePlotBin bin, int subBinCumulativePop, double maximumArea)
        {
            //Get the 'ratio' of the length of a line through this subbin, then calculate the actual pixels to be drawn.
            double scaledValue = RadiusPixels * (subBinCumulativePop / maximumArea);
            //Find the left-edge position of this region, as an angle.
            Angle leftAngle = new Angle(bin.Angle);
            // The wedge is centred on the bin angle. A bin at 292.5 with width 5 gives a left edge
            // of 290 and a right edge of 295.
            leftAngle.Value = leftAngle.Value - (Convert.ToDouble(bin.Width.Value) / 2);
            //Find the point on the left heading for this region, this will be one corner.
            PointF leftPoint = CalculatePoint(leftAngle.Value, scaledValue);

            //As above, find the 'right' side of this measured region.
            Angle rightAngle = new Angle(bin.Angle);
            rightAngle.Value = rightAngle.Value + (Convert.ToDouble(bin.Width.Value) / 2);
            PointF rightPoint = CalculatePoint(rightAngle.Value, scaledValue);

            //Draw the line from the Center to Left Outer Edge
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // The path starts and ends at the centre, so each wedge is a closed pie slice when
            // added to the segment path.
            path.AddLine(Centre, leftPoint); // left outside outer edge

            //We want to try and draw a curved top, since our plot is polar.
            //In order to robustly handle settings that allow for changing angles, we'll draw each line along the width of the polygon.
            //We can always draw by one degree; if widths are greater than one degree, we'll carry on drawing past the rightmost 
            //~edge to ensure we have a nice filled shape at the end.
            PointF lastPoint = leftPoint;
            // One-degree steps up to the floor of the width. Width 5 adds arc points at 290..294
            // and the final line closes to 295. A width under one degree adds no points, so the
            // top becomes a straight chord.
            for (double i = 0d; i < Convert.ToInt32(Math.Floor(bin.Width.Value)); i++)
            {
                Angle pointAngle = new Angle(leftAngle.Value); //copy from left angle (5 degree width, left angle=290, right angle=295)
                pointAngle.Value = pointAngle.Value + i; //iterate our point angle by the positional offset (1 or 2 or 3 or 4 or 5 depending on iteration of i)
                PointF point = CalculatePoint(pointAngle.Value, scaledValue); //calculate the point using the angle from the iteration.
                path.AddLine(lastPoint, point); //draw a line from his pixel point.
                lastPoint = point;
            }

            //Ensure that any final point is drawn at the right.
            path.AddLine(lastPoint, rightPoint); //draw a line from the last point in our iteration to the right point cap.

            //Close the shape back to the centre.
            path.AddLine(rightPoint, Centre); //right outside outer edge
            return path;
        }
        
        public void InitialisePlot(IWell well, AppConstants.Logplot.ChartMode chartMode, ICurve curve)
        {
            // A fresh settings object replaces any previous one, including settings loaded through
            // Fixup or from XML.
            settings = new RosePlotCurveSettings(well, this, chartMode, curve, OperationModeChange);
            RedrawPlot();
        }

        /// <summary>
        /// Reinitialises the plot with sensible default settings
        /// </summary>
        public void ReInitialise()
        {
            // Requires existing settings. It rebuilds defaults while keeping the well, chart mode
            // and curve.
            InitialisePlot(settings.Well, settings.ChartMode, settings.InteractionSettings.Curve);
        }

        /// <summary>
        /// Creates a new <see cref="RosePlotCurvePlot"/>
        /// </summary>
        public RosePlotCurvePlot()
        {
            InitializeComponent();

            // Palette data goes under the application profile path when that service exists,
            // otherwise under the system temp folder.
            IFilePath service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IFilePath>();
            if (service != null)
            {
                paletteCache = new PaletteCache(service.ApplicationProfilePath);
            }
            else
            {
                paletteCache = new PaletteCache(Path.GetTempPath());
            }

            // Subscription happens at construction, before any settings exist. The filters and
            // the delete handler check Initialised, so events before InitialisePlot are ignored.
            SubscribeToEvents();
        }

        /// <summary>
        /// Unsubscribes from events and disposes the plot
        /// </summary>
        public new void Dispose()
        {
            UnsubscribeFromEvents();
            base.Dispose();
        }

        private void PaintEventHandler(object sender, PaintEventArgs e)
        {
            // Paint repopulates only when the settings are flagged dirty. Event handlers set Dirty
            // and request a redraw, and the actual rebinning happens here on the UI paint.
            if(Initialised && settings.Dirty)
            {
                PopulateData();
                RedrawPlot();
                Redraw(sender, e);
                PublishScrollEventIfNeeded();
            }
        }

        private void PopulateData()
        {
            //If we're not dirty, we don't need to redraw.
            settings.Dirty = false;

            //Good bet that anything that's just redrawn will clear anything existing -- just in case we have an outdated version.
            DataCollection.Clear();
            bins.Clear();

            if (settings.InteractionSettings.Curve != null)
            {
                GetBinsToRender();
                foreach (RosePlotBin bin in bins)
                {
                    AddBinToCollection(bin);
                }
                // Listeners are only told about new bins when a curve exists. With no curve, the
                // bins are cleared without notifying listeners.
                OnDataChanged(bins);
            }
        }

        private void GetBinsToRender()
        {
            bins.Clear();
            bins.PopulateBins(settings);
        }

        private void AddBinToCollection(RosePlotBin bin)
        {
            // The raw bin population is passed as the radius. Scaling to pixels is left to the
            // polar plot.
            double measureSize = bin.BinPopulation;
            ComplexPolarPlotCurvedPointLine line = new ComplexPolarPlotCurvedPointLine();
            line.Values.AddRange(GetPolarPlotPointListForBin(bin, measureSize));
            DataCollection[0].AddComplexPointLine(line);
        }

        private List<PolarPlotValue> GetPolarPlotPointListForBin(RosePlotBin bin, double size)
        {

            List<PolarPlotValue> binOutline = new List<PolarPlotValue>();

            double distance = size;

            //Draw the line from the Center to Left Outer Edge
            Angle leftAngle = new Angle(bin.Angle);
            leftAngle.Value = leftAngle.Value - (Convert.ToDouble(bin.Width.Value) / 2);

            Angle rightAngle = new Angle(bin.Angle);
            rightAngle.Value = rightAngle.Value + (Convert.ToDouble(bin.Width.Value) / 2);

            // start at the inside
            binOutline.Add(new PolarPlotValue(leftAngle, 0, settings.LineColor, 1));
            // left outside outer edge
            binOutline.Add(new PolarPlotValue(leftAngle, distance, settings.LineColor, 1)); 
  
            //We want to try and draw a curved top, since our plot is polar.
            //In order to robustly handle settings that allow for changing angles, we'll draw each line along the width of the polygon.
            //We can always draw by one degree; if widths are greater than one degree, we'll carry on drawing past the rightmost 
            //~edge to ensure we have a nice filled shape at the end.
            for (double i = 0d; i < Convert.ToInt32(Math.Floor(bin.Width.Value)); i++)
            {
                Angle pointAngle = new Angle(leftAngle.Value); //copy from left angle (5 degree width, left angle=290, right angle=295)
                pointAngle.Value = pointAngle.Value + i; //iterate our point angle by the positional offset (1 or 2 or 3 or 4 or 5 depending on iteration of i)
                binOutline.Add(new PolarPlotValue(pointAngle, distance, settings.LineColor, 1)); //draw a line to this new point.
            }

            //Ensure that any final point is drawn at the right.
            binOutline.Add(new PolarPlotValue(rightAngle, distance, settings.LineColor, 1));
          
            //And another line from there to the center.
            binOutline.Add(new PolarPlotValue(rightAngle, 0, settings.LineColor, 1));

            return binOutline;
        }

        /// <summary>
        /// Initialises the Plot Settings from an already granted filled ##RosePlotCurveSettings## Class so the plot
        /// can be setup in the usual way and all the relevant events regarding ##Settings## will fire again.
        /// </summary>
        /// <param name="settings"></param>
        public void Fixup(RosePlotCurveSettings settings)
        {
            // Only assigns the settings. No redraw happens until the next paint or explicit
            // redraw.
            this.settings = settings;
        }

        /// <summary>
        /// Subscribes to the relevant events for relief of the plot
        /// </summary>
        private void SubscribeToEvents()
        {
            IEventAggregator service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
            if (service == null)
                return;        

            (service.GetEvent<LogPlotScrollEvent>()).Subscribe(LogPlotScrollEventHandler, LogPlotScrollEventFilter);
            (service.GetEvent<CurveChangedEvent>()).Subscribe(CurveChangedEventHandler, CurveUpdatedEventFilter);
            (service.GetEvent<CurveDeletedEvent>()).Subscribe(CurveDeletedEventHandler);
        }

        /// <summary>
        /// Unsubscribes from the events
        /// </summary>
        public void UnsubscribeFromEvents()
        {
            IEventAggregator service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
            if (service == null)
                return;

            (service.GetEvent<LogPlotScrollEvent>()).Unsubscribe(LogPlotScrollEventHandler);
            (service.GetEvent<CurveChangedEvent>()).Unsubscribe(CurveChangedEventHandler);
            (service.GetEvent<CurveDeletedEvent>()).Unsubscribe(CurveDeletedEventHandler);
        }

        private void LogPlotScrollEventHandler(LogPlotScrollEventArgs args)
        {
            // The depth unit comes from the well's default depth curve. The interval in free
            // scroll is read in that unit.
            Unit depthUnit = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Depth).GetUnitFromString(settings.Well.DefaultCurveSet.DepthCurve.Units);
            if (settings.InteractionSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.FreeScroll)
            {
                //Free scroll means that the data window set in the settings object will be
                //tracked to the Mouse Scroll position as if that were the center point.
                settings.InteractionSettings.TopDepth = args.MiddleDepth - settings.InteractionSettings.DepthInterval.GetValue(depthUnit) / 2;
            }
            else
            {
                //With 'Locked/Jumpy' scroll, the LogPlot takes the called out top/bottom position and then resizes our data window
                //to match that exact top depth, and height, resulting in slightly 'off' looking patterns, but clear ability to see 
                //exactly what the LogPlot has ordered our mini-plot to show.
                settings.InteractionSettings.TopDepth = args.TopDepth;
                // Locked scroll copies the log-plot window exactly. Top 1000 and bottom 1030 give
                // a 30 unit interval in the well's depth unit.
                settings.InteractionSettings.DepthInterval = new Scalar(depthUnit, args.BottomDepth - args.TopDepth);
            }
            RedrawPlot();
        }

        private void CurveChangedEventHandler(CurveEventArgs obj)
        {
            settings.Dirty = true;
            RedrawPlot();
        }

        private void CurveDeletedEventHandler(CurveDeletedEventArgs args)
        {
            // Matching is by full curve name. A null curve or an empty name never matches, so the
            // plot is unaffected.
            if (Initialised && settings.InteractionSettings.Curve != null && !string.IsNullOrEmpty(settings.InteractionSettings.Curve.FullName) && args.FullCurveName == settings.InteractionSettings.Curve.FullName)
            {
                settings.Dirty = true;
                // The curve is cleared so the next populate yields an empty plot rather than
                // reading deleted data.
                settings.InteractionSettings.Curve = null;
                RedrawPlot();
            }
        }

        private bool LogPlotScrollEventFilter(LogPlotScrollEventArgs args)
        {
            // Only scroll events from the same well and the log plot this control is bound to,
            // with scroll response enabled, reach the handler.
            return Initialised && settings.Well == args.Well && settings.InteractionSettings.ShouldRespondToScrollEvent && args.LogPlot.UniqueID == settings.InteractionSettings.PlotUniqueID;
        }

        private bool CurveUpdatedEventFilter(CurveEventArgs args)
        {           
            // Reference equality. Only the exact curve instance held in the settings triggers a
            // refresh.
            return Initialised && args.Curve == settings.InteractionSettings.Curve;
        }

        private void PublishScrollEventIfNeeded()
        {
            // A redraw only records the window again once the top or bottom has moved by more than
            // 0.05 depth units, or while the stored top is still at its initial value.
            if (lastDrawnBottomDepth == double.MinValue || lastDrawnTopDepth == double.MinValue ||
               (Math.Abs(settings.InteractionSettings.TopDepth - lastDrawnTopDepth) > RosePlotCurveInteractionSettings.ConsiderDirtyIfDepthsDifferByAmount ||
                Math.Abs(settings.InteractionSettings.BottomDepth - lastDrawnBottomDepth) > RosePlotCurveInteractionSettings.ConsiderDirtyIfDepthsDifferByAmount))
            {
                PublishScrollEvent();
            }
        }

        private void PublishScrollEvent()
        {
            lastDrawnTopDepth = settings.InteractionSettings.TopDepth;
            lastDrawnBottomDepth = settings.InteractionSettings.BottomDepth;
        }

        /// <summary>
        /// Gets a boolean true or false indicator for whether settings have been passed
        /// to the ##RosePlotCurvePlot##.  Such settings are assigned AFTER the plot is already
        /// either constructed or has become visible.
        /// </summary>
        public bool Initialised { get { return settings != null; } }


        /// <summary>
        /// Gives the plot access to its settings class from an external source
        /// </summary>
        public RosePlotCurveSettings RosePlotCurveSettings { get { return settings; } }

        /// <summary>
        /// Gets the displayed depth interval as a string
        /// </summary>
        public string DepthIntervalAsString
        {
            get
            {
                if (Initialised)
                {
                    // Equal top and bottom is shown as one depth rather than a range.
                    if (settings.InteractionSettings.TopDepth != settings.InteractionSettings.BottomDepth)
                    {
                        Scalar topDepth = new Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.TopDepth);
                        Scalar bottomDepth = new Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.BottomDepth);
                        return string.Format("{0} - {1}", topDepth, bottomDepth);
                    }
                    else
                    {
                        Scalar middleDepth = new Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.TopDepth);
                        return middleDepth.ToString();
                    }
                }
                return "No data displayed";
            }
        }

        #region IDepthPlot Members

        /// <summary>
        /// Gets the middle depth of the displayed plot
        /// </summary>
        public string MiddleDepthAsString
        {
            get
            {
                if (Initialised)
                {
                    Scalar middleDepth = new Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.MiddleDepth);
                    return middleDepth.ToString();
                }
                return "No data displayed";
            }
        }

        #endregion

        #region ITopDownIntervalPointer

        /// <summary>
        /// Shows the depth indicated by the <see cref="DisplayPlotSettings.HighlightIntervalOnPlot"/> property
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool ShowIntervalPointer(params object[] args)
        {
            // Any argument at all returns false. Only a call with no arguments reports the
            // highlight setting.
            if (args != null && args.Length > 0)
                return false;

            return RosePlotCurveSettings.InteractionSettings.HighlightIntervalOnPlot;
        }

        #endregion

        
        #region Component Designer generated code

        /// <summary>
        /// Disposes of all the components within the plot
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                UnsubscribeFromEvents();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialises the components of the plot
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RosePlotCurvePlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RosePlotCurvePlot";
            this.Size = new System.Drawing.Size(413, 361);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintEventHandler);
            this.ResumeLayout(false);

        }

        #endregion

        #region IMiniPlot Members
        /// <summary>
        /// Loads plot settings from an XML string
        /// </summary>
        /// <param name="xml">XML string</param>
        public void LoadSettingsFromSingleLineString(string xml)
        {
            // Requires the plot to be initialised, since it deserialises into the existing
            // settings object.
            settings.DeserializeFromString(xml, this);
        }

        /// <summary>
        /// Loads plot settings from an XML file
        /// </summary>
        /// <param name="fileName">XML file</param>
        public void LoadSettingsFromFile(string fileName)
        {
            settings.DeserializeFromFile(fileName, this);
        }

        /// <summary>
        /// Generate an image of the plot over a given range
        /// </summary>
        /// <param name="bitmapDimensions">Image dimensions</param>
        /// <param name="topDepth">The top depth of the section to draw</param>
        /// <param name="bottomDepth">The bottom depth of the section to draw</param>
        /// <returns></returns>
        public Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth)
        {
            settings.HardCopySettings.HeightInches = bitmapDimensions.HeightInches;
            settings.HardCopySettings.WidthInches = bitmapDimensions.WidthInches;

            settings.InteractionSettings.TopDepth = topDepth;
            // Math.Abs keeps the interval positive when the bounds are given in reverse order, but
            // the top is still taken from topDepth as passed.
            settings.InteractionSettings.DepthInterval = new Scalar(DataHelper.GetDepthUnitForWell(settings.Well), Math.Abs(bottomDepth - topDepth));

            // Below 10 pixels high the bins are not rebuilt, and the image is drawn from whatever
            // data was last populated.
            if (bitmapDimensions.HeightPixels >= 10)
            {
                PopulateData();
                RedrawPlot();
            }

            return HardCopyAsBitmap;
        }

        /// <summary>
        /// Gets the plot settings as a string
        /// </summary>
        public string SettingsAsSingleLineString
        {
            get
            {
                if (Initialised)
                {
                    return PlotFriendlyXmlSerialization.SerializeAsXML(settings);
                }
                else
                {
                    // An uninitialised plot serialises to an empty string.
                    return "";
                }
            }
        }

        /// <summary>
        /// Gets the headline text to display on the image legend
        /// </summary>
        public string LogPlotHeaderDescription
        {
            get
            {
                return Initialised && settings.InteractionSettings.Curve != null ? settings.InteractionSettings.Curve.FullName : "";
            }
        }

        /// <summary>
        /// Gets the subHeadline text to display on the image legend
        /// </summary>
        public string LogPlotHeaderSubDescription
        {
            get
            {
                return "Curve Rose Plot";
            }
        }

        /// <summary>
        /// Allows the user to quickly setup an plot with only a Wel and optionally Curve.
        /// </summary>
        /// <param name="well"></param>
        /// <param name="curve"></param>
        public void QuickSetup(IWell well, ICurve curve)
        {
            if (Initialised)
            {
                settings.Well = well;
                // A null curve keeps the current one, so only the well is swapped.
                if (curve != null)
                    settings.InteractionSettings.Curve = curve;

                // Redraw is skipped while the control cannot take focus, for example when hidden.
                if (CanFocus)
                    RedrawPlot();
            }
        }
        /// <summary>
        /// Gets the currently displayed curve
        /// </summary>
        public ICurve Curve 
        {
            get 
            {
                return Initialised && settings.InteractionSettings.Curve != null ? settings.InteractionSettings.Curve : null;
            }
        }
        #endregion

        #region ICompositablePlot Members

        /// <summary>
        /// Gets the font size of the plot's header (as used in compositions) 
        /// </summary>
        public Font HardCopyHeaderFont
        {
            get
            {
                return PolarPlotSettings.HeaderFont;
            }
        }

        /// <summary>
        /// Gets the font size of the plot's footer
        /// </summary>
        public Font HardCopyFooterFont
        {
            get
            {
                return PolarPlotSettings.HeaderFont;
            }
        }

        /// <summary>
        /// Gets a list of <see cref="KeyValuePair"/> footer values to use on the plot
        /// </summary>
        /// <param name="plot">The plot the footer is attached to</param>
        /// <returns>A list of values to represent in the footer</returns>
        public List<KeyValuePair<string, string>> GetFooterValues(ICompositablePlot plot)
        {
            // Requires a well in the settings; a deleted curve gives an empty curve name.
            List<KeyValuePair<string, string>> footerParts = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Image Generated", DateTime.Now.ToString()),
                new KeyValuePair<string, string>("Interpreter", Environment.UserName),
                new KeyValuePair<string, string>("Well", settings.Well.DisplayName),
                new KeyValuePair<string, string>("Curve", settings.InteractionSettings.Curve != null ? settings.InteractionSettings.Curve.FullName : "")
            };

            //If we're in single modes, add in our middle depth too.
            if (settings.InteractionSettings.TopDepth != settings.InteractionSettings.BottomDepth)
            {
                footerParts.Add(new KeyValuePair<string, string>("Depth Interval", DepthIntervalAsString));
            }
            else
            {
                footerParts.Add(new KeyValuePair<string, string>("Depth", DepthIntervalAsString));
            }

            // The mid-point is added only for a single data level whose middle differs from the
            // top.
            if (settings.InteractionSettings.MaxNumberDataLevelsDisplayed == 1 &&
                settings.InteractionSettings.MiddleDepth != settings.InteractionSettings.TopDepth)
            {
                footerParts.Add(new KeyValuePair<string, string>("Mid-point", MiddleDepthAsString));
            }

            return footerParts;
        }
        /// <summary>
        /// Gets the header title text to use on the legend 
        /// </summary>
        public string PlotHeaderTitle
        {
            get
            {
                return Initialised ? settings.PlotTitle : "";
            }
        }

        public Bitmap HardCopyAsBitmap
        {
            get
            {
                //need to switch over to hardcopy drawing style, passing in requested image sizes to the Settings
                //required to support the plot.
                hardCopyDraw = true;
                SetHardCopySize(settings.HardCopySettings.HeightInches, settings.HardCopySettings.WidthInches);
                RedrawPlot();
                // The cache bitmap is cloned before hard-copy mode is switched off, because the
                // following screen redraw overwrites it.
                Bitmap output = polarPlotCacheBitmap.Clone() as Bitmap;
                hardCopyDraw = false;
                // In composition mode the plot is left in its hard-copy size instead of being
                // redrawn for the screen.
                if(settings.ChartMode != AppConstants.Logplot.ChartMode.Composition)
                    RedrawPlot();
                return output;
            }
        }

        public Metafile HardCopyAsMetafile
        {
            get
            {
                //need to switch over to hardcopy drawing style, passing in requested image sizes to the Settings
                //required to support the plot.
                hardCopyDraw = true;
                // Both flags must be set before the redraw so the metafile cache is filled. They
                // are reset afterwards so normal painting resumes.
                hardCopyDrawMetafile = true;
                SetHardCopySize(settings.HardCopySettings.HeightInches, settings.HardCopySettings.WidthInches);
                RedrawPlot();
                hardCopyDraw = false;
                hardCopyDrawMetafile = false;
                if (settings.ChartMode != AppConstants.Logplot.ChartMode.Composition)
                    RedrawPlot();
                return polarPlotCacheMetaFile;
            }
        }

        /// <summary>
        /// Gets an object that describes the plot image size settings
        /// </summary>
        public IHardCopySettings HardCopySettings
        {
            get
            {
                return Initialised ? settings.HardCopySettings : null;
            }
        }   
     
        #endregion

    }
}
