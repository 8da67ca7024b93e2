/*
 * A WinForms polar plot that draws a cross-section of a well diagram over a depth window, working
 * through an IWellDiagramCrossSection object built by a service factory. InitialisePlot creates
 * that object and its settings, links it back to this control and redraws. The Paint handler
 * repopulates and redraws only while the settings are dirty, then publishes a scroll event when
 * the drawn depth window has moved. Hard-copy properties briefly switch the base plot into
 * hard-copy mode to render a bitmap or metafile. Interaction-mode changes, scrolls and closes are
 * forwarded to local events and the application event aggregator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.API.UI.NGTControlUI;
using FENVITEC.IP.Charting.Events;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Charting.WellDiagram;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.API;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;
using FENVITEC.IP.Services.Interfaces.Internal.WellDiagramCrossSection;
using FENVITEC.IP.Services.Interfaces.PolarPlot;
using FENVITEC.IP.Services.Interfaces.WellDiagram;
using FENVITEC.IP.UI.WinForms.Components.LogPlot.CanvasPlot;
using FENVITEC.IP.Utils;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Interfaces;
using IHardCopySettings = FENVITEC.IP.Services.Interfaces.HardCopyPlot.IHardCopySettings;

namespace FENVITEC.IP.Charting.WellDiagramCrossSection.Controls
{
    public class WellDiagramCrossSectionPlot : PolarPlot.PolarPlot, IWellDiagramMiniPlot, IPolarPlot, ICompositablePlot, IHighlightablePlot, IWellDiagramCrossSectionPlot
    {
        /// <summary>
        /// Set up by InitialisePlot. Before that it is null, and most members read its Settings
        /// without a null check, so they need InitialisePlot to have run first.
        /// </summary>
        IWellDiagramCrossSection _wellDiagramCrossSection;

        private IContainer components;

        public delegate void DataChangedHandler(IEnumerable<ICylindricalSection> items);
        public delegate void InteractionModeChange(object sender,
            IWellDiagramInteractionSettings interactionSettings);

        public event DataChangedHandler DataChanged;
        public event InteractionModeChange OnInteractionModeChange;

        /// <summary>
        /// Top and bottom depths of the window last published by PublishScrollEvent. The top starts
        /// at double.MinValue, so the first dirty repaint always publishes.
        /// </summary>
        private double lastDrawnTopDepth = double.MinValue;
        private double lastDrawnBottomDepth = double.MaxValue;


        public WellDiagramCrossSectionPlot()
        {
            InitializeComponent();
        }

        #region Loaders

        /// <summary>
        /// Reads settings back from the XML text that SettingsAsSingleLineString produces. The
        /// mode-change handler is attached to the new InteractionSettings before they are
        /// installed, so switching modes on the loaded settings raises OnInteractionModeChange.
        /// </summary>
        public void LoadSettingsFromSingleLineString(string xml)
        {
            var settings = _wellDiagramCrossSection.Settings.DeserializeFromString(xml);
            Fixup(settings.PolarPlotDrawingSettings);
            settings.InteractionSettings.OperationModeChanged += InteractionSettings_OperationModeChanged;
            Fixup(settings);
        }

        /// <summary>
        /// Same steps as LoadSettingsFromSingleLineString, but the XML is read from a file.
        /// </summary>
        public void LoadSettingsFromFile(string fileName)
        {
            var settings = _wellDiagramCrossSection.Settings.DeserializeFromFile(fileName);
            Fixup(settings.PolarPlotDrawingSettings);
            settings.InteractionSettings.OperationModeChanged += InteractionSettings_OperationModeChanged;
            Fixup(settings);
        }

        /// <summary>
        /// Renders a bitmap for any depth range, whichever end is given first. For example,
        /// topDepth 1200 and bottomDepth 1100 give TopDepth 1100 and an interval of 100 in the
        /// well's depth unit. Data is repopulated for that window before HardCopyAsBitmap redraws
        /// at the hard-copy size.
        /// </summary>
        public Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth)
        {
            _wellDiagramCrossSection.Settings.HardCopySettings.HeightInches = bitmapDimensions.HeightInches;
            _wellDiagramCrossSection.Settings.HardCopySettings.WidthInches = bitmapDimensions.WidthInches;

            _wellDiagramCrossSection.Settings.InteractionSettings.TopDepth = Math.Min(topDepth, bottomDepth);
            _wellDiagramCrossSection.Settings.InteractionSettings.DepthInterval = new Scalar(
                DataHelper.GetDepthUnitForWell(_wellDiagramCrossSection.Settings.Well), Math.Abs(bottomDepth - topDepth));
            _wellDiagramCrossSection.PopulateData();
            RedrawPlot();
            return HardCopyAsBitmap;
        }

        #region IMiniPlot Implementation

        public string SettingsAsSingleLineString
        {
            get
            {
                // Until the cross section is initialised there are no settings to serialise, so an
                // empty string is returned.
                if (_wellDiagramCrossSection != null && _wellDiagramCrossSection.Initialised)
                {
                    return PlotFriendlyXmlSerialization.SerializeAsXML(_wellDiagramCrossSection.Settings);
                }
                return "";
            }
        }

        public string LogPlotHeaderDescription
        {
            get
            {
                // Empty until the cross section is initialised and a diagram has been chosen.
                if (_wellDiagramCrossSection.Initialised && _wellDiagramCrossSection.Settings.InteractionSettings.WellDiagram != null)
                {
                    return _wellDiagramCrossSection.Settings.InteractionSettings.WellDiagram.Name;
                }
                return "";
            }
        }

        public string LogPlotHeaderSubDescription
        {
            get { return "Well Diagram Cross Section"; }
        }

        /// <summary>
        /// Does nothing before InitialisePlot. A null wellDiagram keeps the current diagram and
        /// changes only the well.
        /// </summary>
        public void QuickSetup(IWell well, IWellDiagram wellDiagram)
        {
            if (_wellDiagramCrossSection != null && _wellDiagramCrossSection.Initialised)
            {
                _wellDiagramCrossSection.Settings.Well = well;
                if (wellDiagram != null)
                {
                    _wellDiagramCrossSection.Settings.InteractionSettings.WellDiagram = wellDiagram;
                }
                // CanFocus is false for a hidden or disabled control, so it is not redrawn right
                // away; the change only shows after a later redraw.
                if (CanFocus)
                {
                    RedrawPlot();
                }
            }
        }

        public IWellDiagram WellDiagram { get { return _wellDiagramCrossSection?.Initialised ?? false ? _wellDiagramCrossSection.Settings.InteractionSettings.WellDiagram : null; } }

        #endregion

       
        #endregion


        #region Helper Methods


        protected override void OnFinishedDrawingData(Graphics canvas)
        {
            if (canvas == null)
            {
                return;
            }

            // The base plot is drawn first, so the internal radius curves are painted on top of
            // it.
            base.OnFinishedDrawingData(canvas);

            if (this.WellDiagram != null) //when no diagram then plotcentre is not initalsed so no need to try
            {
                _wellDiagramCrossSection.PlotInternalRadiusCurves(canvas);
            }
        }

        /// <summary>
        /// Draws one of three legends at the top right, with a 10-pixel top margin. With a depth
        /// interval above zero it shows min, average and max radius lines. With a single depth and
        /// raw-and-processed plotting it shows a "Radius" header over raw and processed lines.
        /// Otherwise it shows loss and gain colour swatches.
        /// </summary>
        protected override void DrawLegend(Graphics canvas)
        {
            if (WellDiagramCrossSection == null)
            {
                return;
            }

            const float top = 10f;
            const float lineLength = 25f;
            var interactionSettings = WellDiagramCrossSection.Settings.InteractionSettings;
            var font = new Font(PolarPlotSettings.Font, FontStyle.Regular);

            if (interactionSettings.DepthInterval.Value > 0d)
            {
                var labels = new[] { "Min Radius", "Ave Radius", "Max Radius" };
                // The longest label sets the width. For example, with a 400-pixel-wide clip and a
                // 60-pixel label, left = 400 - 60 - 45 = 295.
                var labelSize = canvas.MeasureString(labels[2], font);
                var left = canvas.VisibleClipBounds.Width - labelSize.Width - 45f;
                var position = new PointF(left, top);
                // Starting half a row down centres each 25-pixel line on its text row. Lines and
                // labels both step by the label height.
                position.Y += labelSize.Height / 2f;

                var colors = new[]
                {
                    interactionSettings.MinInternalRadiusCurveDepthRangeColor,
                    interactionSettings.AvgInternalRadiusCurveDepthRangeColor,
                    interactionSettings.MaxInternalRadiusCurveDepthRangeColor
                };
                foreach (var color in colors)
                {
                    using (var pen = new Pen(color, 2f))
                    {
                        canvas.DrawLine(pen, position.X, position.Y, position.X + lineLength, position.Y);
                    }
                    position.Y += labelSize.Height;
                }

                // Labels start 5 pixels right of the line ends and move back to the top margin, so
                // row i of the text lines up with colour i.
                position.X = left + lineLength + 5f;
                position.Y = top;
                using (var brush = new SolidBrush(Color.Black))
                {
                    foreach (var label in labels)
                    {
                        canvas.DrawString(label, font, brush, position.X, position.Y);
                        position.Y += labelSize.Height;
                    }
                }
            }
            else if (interactionSettings.WellDiagram != null && interactionSettings.WellDiagram.PlotRawAndProcessedInternalRadiusCurves)
            {
                var labels = new[] { "Radius", "Raw", "Processed" };
                var labelSize = canvas.MeasureString(labels[2], font);
                var left = canvas.VisibleClipBounds.Width - labelSize.Width - 50f;
                var position = new PointF(left, top);
                // Lines start one and a half rows down, which skips the "Radius" header row and
                // centres on the "Raw" and "Processed" rows.
                position.Y += labelSize.Height + labelSize.Height / 2f;

                var colors = new[]
                {
                    interactionSettings.InternalRadiusCurveSingleDepthColor,
                    interactionSettings.ProcessedInternalRadiusCurveSingleDepthColor
                };
                foreach (var color in colors)
                {
                    using (var pen = new Pen(color, 2f))
                    {
                        canvas.DrawLine(pen, position.X, position.Y, position.X + lineLength, position.Y);
                    }
                    position.Y += labelSize.Height;
                }

                // The header is placed 35 pixels left of where the labels start. Lines run from
                // width - label - 50 to width - label - 25.
                position.X = canvas.VisibleClipBounds.Width - labelSize.Width - lineLength - 10f;
                position.Y = top;
                using (var brush = new SolidBrush(Color.Black))
                {
                    for (int i = 0; i < labels.Length; i++)
                    {
                        canvas.DrawString(labels[i], font, brush, position.X, position.Y);
                        position.Y += labelSize.Height;
                        // After the header, the X position moves right to width - label - 20,
                        // leaving 5 pixels after the line ends for "Raw" and "Processed".
                        if (i == 0)
                        {
                            position.X = canvas.VisibleClipBounds.Width - labelSize.Width - lineLength + 5f;
                        }
                    }
                }
            }
            else
            {
                var labelSize = canvas.MeasureString("Pipe Wall Gain", font);
                // Each swatch is 2 pixels shorter than a text row, so the two stacked squares keep
                // a gap between them.
                var swatchSize = labelSize.Height - 2f;
                var left = canvas.VisibleClipBounds.Width - labelSize.Width - 45f;
                var position = new PointF(left, top);

                using (var brush = new SolidBrush(Color.Black))
                {
                    canvas.DrawString("Pipe Wall Loss", font, brush, position.X, position.Y);
                    position.Y += labelSize.Height;
                    canvas.DrawString("Pipe Wall Gain", font, brush, position.X, position.Y);
                }

                using (var metalLossBrush = new SolidBrush(WellDiagramCrossSection.Settings.MetalLossColor))
                {
                    // Both labels are about the same length, so one swatch column is placed 5
                    // pixels after the measured "Pipe Wall Gain" width.
                    position.X = left + labelSize.Width + 5f;
                    position.Y = top;
                    canvas.FillRectangle(metalLossBrush, position.X, position.Y, swatchSize, swatchSize);
                }

                using (var buildUpBrush = new SolidBrush(WellDiagramCrossSection.Settings.BuildUpColor))
                {
                    position.Y += labelSize.Height;
                    canvas.FillRectangle(buildUpBrush, position.X, position.Y, swatchSize, swatchSize);
                }
            }
        }

        /// <summary>
        /// Wired to Paint in InitializeComponent. A repaint redraws the data only while
        /// Settings.Dirty is set, so ordinary repaints are cheap. Order matters here: data is
        /// repopulated before drawing, and the scroll check reads the depths of the window just
        /// drawn.
        /// </summary>
        private void PaintEventHandler(object sender, PaintEventArgs e)
        {
            if (_wellDiagramCrossSection == null || !_wellDiagramCrossSection.Initialised)
            {
                return;
            }

            if (_wellDiagramCrossSection.Settings.Dirty)
            {
                _wellDiagramCrossSection.PopulateData();
                base.RedrawPlot();
                Redraw(sender, e);
                PublishScrollEventIfNeeded();
            }
        }

        private void PublishScrollEventIfNeeded()
        {
            // Changes of 0.05 depth units or less are ignored. For example, a top moving from
            // 1000.00 to 1000.03 publishes nothing, while a move to 1000.10 does.
            if (lastDrawnBottomDepth == double.MinValue || lastDrawnTopDepth == double.MinValue
                || Math.Abs(_wellDiagramCrossSection.Settings.InteractionSettings.TopDepth - lastDrawnTopDepth) > 0.05
                || Math.Abs(_wellDiagramCrossSection.Settings.InteractionSettings.BottomDepth - lastDrawnBottomDepth) > 0.05)
            {
                PublishScrollEvent();
            }
        }

        private void PublishScrollEvent()
        {
            // The depths are recorded before the mode check, so MiniPlotCache plots keep their
            // tracking up to date even though they never publish.
            lastDrawnTopDepth = _wellDiagramCrossSection.Settings.InteractionSettings.TopDepth;
            lastDrawnBottomDepth = _wellDiagramCrossSection.Settings.InteractionSettings.BottomDepth;
            if (_wellDiagramCrossSection.Settings.ChartMode != AppConstants.Logplot.ChartMode.MiniPlotCache)
            {
                var args = new HighlightablePlotScrollEventArgs(lastDrawnTopDepth, lastDrawnBottomDepth, _wellDiagramCrossSection.Settings.Well, this);
                ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>().GetEvent<HighlightablePlotScrollEvent>().Publish(args);
            }
        }


        #endregion

        
        #region HeaderFooter

        public Font HardCopyHeaderFont
        {
            get { return PolarPlotSettings.HeaderFont; }
        }

        public Font HardCopyFooterFont
        {
            get { return PolarPlotSettings.HeaderFont; }
        }

        public List<KeyValuePair<string, string>> GetFooterValues(ICompositablePlot plot)
        {
            return _wellDiagramCrossSection.GetFooterValues(plot);
        }

        public string PlotHeaderTitle
        {
            get { return _wellDiagramCrossSection.PlotHeaderTitle; }
        }

        public IHardCopySettings HardCopySettings => _wellDiagramCrossSection.HardCopySettings;

        #endregion

        #region Plot Generation Functions

        /// <summary>
        /// Turns on hard-copy drawing, sizes the plot in inches, renders, and clones the cached
        /// bitmap, which gives the caller its own Bitmap apart from the base plot's
        /// polarPlotCacheBitmap. It then turns hard-copy mode off and redraws the on-screen plot,
        /// except in MiniPlotCache mode, where there is no screen view to restore.
        /// </summary>
        public Bitmap HardCopyAsBitmap
        {
            get
            {
                hardCopyDraw = true;
                SetHardCopySize(_wellDiagramCrossSection.Settings.HardCopySettings.HeightInches, _wellDiagramCrossSection.Settings.HardCopySettings.WidthInches);
                this.RedrawPlot();
                var ret = polarPlotCacheBitmap.Clone() as Bitmap;
                hardCopyDraw = false;
                if (_wellDiagramCrossSection.Settings.ChartMode != AppConstants.Logplot.ChartMode.MiniPlotCache)
                {
                    RedrawPlot();
                }

                return ret;
            }
        }

        /// <summary>
        /// Same sequence as HardCopyAsBitmap, with the metafile flag also set. Here the base plot's
        /// cached metafile is returned itself, not a clone.
        /// </summary>
        public Metafile HardCopyAsMetafile
        {
            get
            {
                hardCopyDraw = true;
                hardCopyDrawMetafile = true;
                SetHardCopySize(_wellDiagramCrossSection.Settings.HardCopySettings.HeightInches, _wellDiagramCrossSection.Settings.HardCopySettings.WidthInches);
                RedrawPlot();
                hardCopyDraw = false;
                hardCopyDrawMetafile = false;
                if (_wellDiagramCrossSection.Settings.ChartMode != AppConstants.Logplot.ChartMode.MiniPlotCache)
                {
                    RedrawPlot();
                }
                return polarPlotCacheMetaFile;
            }
        }

        #endregion

        /// <summary>
        /// Receives the cross section's DataChanged through the subscription made in InitialisePlot
        /// and raises it again on this control.
        /// </summary>
        public virtual void OnDataChanged(IEnumerable<ICylindricalSection> items)  //need this to proxy through to outside world
        {
            if (DataChanged != null) DataChanged(items);
        }

        /// <summary>
        /// Mode changes are ignored before initialisation. Otherwise the local event is raised
        /// first, then the app-wide event that carries this plot.
        /// </summary>
        private void InteractionSettings_OperationModeChanged(object sender, EventArgs e)
        {
            if (_wellDiagramCrossSection.Initialised)
            {
                if (OnInteractionModeChange != null) OnInteractionModeChange(this, _wellDiagramCrossSection.Settings.InteractionSettings);
                ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>().GetEvent<HighlightablePlotInteractionModeChangedEvent>().Publish(new HighlightablePlotInteractionModeChangedEventArgs(this));
            }
        }

        /// <summary>
        /// Each call builds a new cross section from the factory and new settings. Settings are
        /// assigned before PolarPlot is linked, and the first redraw happens only after both are
        /// set.
        /// </summary>
        public void InitialisePlot(IWell well, AppConstants.Logplot.ChartMode chartMode, IWellDiagram diagram)
        {
            var factory = ServiceContainer.Instance.GetServiceThrowIfMissing<IWellDiagramCrossSectionFactory>();
            _wellDiagramCrossSection = factory.CreateWellDiagramCrossSection(ServiceContainer.Instance);
            _wellDiagramCrossSection.DataChanged += OnDataChanged;
            var settings = _wellDiagramCrossSection.CreateSettings(well, chartMode, diagram);

            Fixup(settings.PolarPlotDrawingSettings);

            settings.InteractionSettings.OperationModeChanged += InteractionSettings_OperationModeChanged;
            _wellDiagramCrossSection.Settings = settings;
            _wellDiagramCrossSection.PolarPlot = this;
            RedrawPlot();
        }

        /// <summary>
        /// Same order as the shorter overload, but the settings are also tied to a log plot, a
        /// start depth and interval, a data-level limit, track display settings and a highlight
        /// colour source. Track is set first.
        /// </summary>
        public void InitialisePlot(IWell well, AppConstants.Logplot.ChartMode chartMode,
            ITrack track, IWellDiagram diagram, IPlot logPlot, double topDepth,
            Scalar depthInterval, int maximumDataLevels, WellDiagramTrackSettings wellDiagramTrackSettings, IHighlightColorProvider highlightColorProvider)
        {
            Track = track;

            var factory = ServiceContainer.Instance.GetServiceThrowIfMissing<IWellDiagramCrossSectionFactory>();
            _wellDiagramCrossSection = factory.CreateWellDiagramCrossSection(ServiceContainer.Instance);
            _wellDiagramCrossSection.DataChanged += OnDataChanged;
            var settings = _wellDiagramCrossSection.CreateSettings(well, chartMode, diagram, logPlot, topDepth, depthInterval,
                     maximumDataLevels, wellDiagramTrackSettings.DisplaySettings, highlightColorProvider);

            Fixup(settings.PolarPlotDrawingSettings);

            settings.InteractionSettings.OperationModeChanged += InteractionSettings_OperationModeChanged;
            _wellDiagramCrossSection.Settings = settings;
            _wellDiagramCrossSection.PolarPlot = this;
            RedrawPlot();
        }

        public void ReInitialise()
        {
            // Only the well, chart mode and diagram are passed on, so settings that came from the
            // longer overload, such as the log plot and depth window, are rebuilt from the shorter
            // overload's defaults.
            InitialisePlot(_wellDiagramCrossSection.Settings.Well, _wellDiagramCrossSection.Settings.ChartMode,
                _wellDiagramCrossSection.Settings.InteractionSettings.WellDiagram);
        }




        /// <summary>
        /// Installs the given settings on the current cross section. It must run after
        /// InitialisePlot has created that object.
        /// </summary>
        public void Fixup(IWellDiagramCrossSectionSettings settings)
        {
            this._wellDiagramCrossSection.Settings = settings;
        }


        #region IMiniPlot implementation

        public IWellDiagramCrossSectionSettings WellDiagramCrossSectionSettings { get { return _wellDiagramCrossSection.Settings; } }

        public IWellDiagramCrossSection WellDiagramCrossSection
        {
            get { return _wellDiagramCrossSection; }
            set
            {
                _wellDiagramCrossSection = value;
            }
        }

        public IHighlightablePlotInteractionSettings InteractionSettings
        {
            get
            {
                // Null when the interaction settings do not implement
                // IHighlightablePlotInteractionSettings.
                return WellDiagramCrossSectionSettings.InteractionSettings as IHighlightablePlotInteractionSettings;
            }
        }

        public ITrack Track { get; set; }

        public void Dispose()
        {
            // Disposes the cross section before the base control.
            _wellDiagramCrossSection.Dispose();
            base.Dispose();
        }




        public bool ShowIntervalPointer(params object[] args)
        {
            // True only when no arguments are passed and the settings ask for the interval to be
            // highlighted; any argument gives false.
            return args == null || args.Length == 0 ? WellDiagramCrossSectionSettings.InteractionSettings.HighlightIntervalOnPlot : false;
        }

        #endregion

        #region Operation Mode Event Publisher

        /// <summary>
        /// publish plot closed event for ANY that are shown - NOT ideal 
        /// </summary>
        public void PublishPlotClosedEvent()
        {
            // Cache-mode plots publish no scroll or mode events, so they publish no close event
            // either.
            if (_wellDiagramCrossSection.Settings.ChartMode == AppConstants.Logplot.ChartMode.MiniPlotCache)
            {
                return;
            }
            ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>().GetEvent<HighlightablePlotClosedEvent>().Publish(new HighlightablePlotClosedEventArgs(this));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Owned resources are released only on an explicit dispose, not from a finalizer. The
            // null-conditional call covers a control that was never initialised.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                _wellDiagramCrossSection?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooking Paint here is what drives the dirty-check redraw in PaintEventHandler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "WellDiagramCrossSectionPlot";
            this.Size = new Size(413, 361);
            this.Paint += new PaintEventHandler(this.PaintEventHandler);
            this.ResumeLayout(false);
        }
    }
}
