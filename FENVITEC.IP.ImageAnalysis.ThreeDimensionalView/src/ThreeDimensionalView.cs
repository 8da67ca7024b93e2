using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.Utils;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Listings;
using FENVITEC.IP.UI.WinForms.Components.Forms;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Rendering;
using FENVITEC.IP.ImageAnalysis.DipPicking.LogPlot;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Utils.EventChaining;
using FENVITEC.IP.Services.Commands;
using ThreeDimensionalPlot = FENVITEC.IP.Charting.ThreeDimensionalPlot;

namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView
{
    public class ThreeDimensionalView : ThreeDimensionalPlot.ThreeDimensionalPlot, ICompositablePlot, IHardCopyPlot, IImageAnalysisMiniPlot, IMiniPlot, IDisposable
    {
        public delegate void ProcessData(object sender, ThreeDimensionalViewInteractionSettings interactionSettings);

        public delegate void InteractionModeChange(object sender, ThreeDimensionalViewInteractionSettings interactionSettings);

        public static readonly Unit Degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.DEGREE);
        public static readonly Unit Inches = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.INCH);

        enum MessageLocation
        {
            BottomLeft = 0,
            BottomRight,
            BottomMiddle,
            JustAboveBottomRight
        };

        #region Events
        public event EventHandler OnProcessedData
        {
            add { }
            remove { }
        }

        public event InteractionModeChange OnInteractionModeChange;

        #endregion

        private ThreeDimensionalViewSettings viewSettings;
        private bool dataBeingThreaded = false;
        private DepthInformationList lastDepthInformation = null;
		private TCommandHistory commandHistory = null;

        protected System.IO.MemoryStream ThreeDimensionalViewMetafileMemoryStream;
        protected System.Drawing.Imaging.Metafile ThreeDimensionalViewCacheMetaFile;
        internal System.Drawing.Bitmap ThreeDimensionalViewCacheBitmap;

        private double angleAtPoint;
        private double radiusAtPoint;
        private double depthAtPoint;

        private double lastDrawnTopDepth = double.MinValue;
        private double lastDrawnBottomDepth = double.MaxValue;
        
        public ThreeDimensionalView()
        {
            InitializeComponent();
        }

        public void InitialiseThreeDimensionalView(IWell well, string rootPath,
            ThreeDimensionalViewPaletteSettings.ShowDefinePaletteForm defineForm, ThreeDimensionalViewPaletteSettings.ShowModifyPaletteForm modifyForm,
            ThreeDimensionalViewPaletteSettings.UpdateSettingsWithModifiedPalette updatePalette,
            ThreeDimensionalViewInteractionSettings.GetHighlightColorForThreeDimensionalView getColorForThreeDimensionalView,
            ThreeDimensionalViewInteractionSettings.DisplayPickPropertiesForm pickPropertiesForm, TCommandHistoryStepUpdate commandHistoryStepUpdate, 
            AppConstants.Logplot.ChartMode chartMode, 
            PRIRORA.Common.WellDiagrams.Data.Interfaces.IWellDiagram wellDiagram,
            PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering.WellDiagramDisplaySettings wellDiagramDisplaySettings)
        {
			// The command history is created only once and keeps the step callback from its first
			// creation. On later calls it is only cleared, so the callback passed then is not
			// added again.
			if (this.commandHistory == null)
			{
				this.commandHistory = new TCommandHistory();
				if (commandHistoryStepUpdate != null)
					this.commandHistory.StepUpdateCallBack += commandHistoryStepUpdate;
			}
			else
				this.commandHistory.Clear();
			
			viewSettings = new ThreeDimensionalViewSettings(well, rootPath, this,
                defineForm, modifyForm, updatePalette, 
                this.OperationModeChange, getColorForThreeDimensionalView,
                pickPropertiesForm, chartMode, wellDiagram, wellDiagramDisplaySettings);

            this.InitialiseThreeDimensionalPlot();

            var data = this.Data;
            
            // The base 3D viewer uses its own static fieldmodel which would then change the database well name being used
            DBFieldModel.DbField fieldModel = new DBFieldModel.DbField(well.Database);
            // The field model works in the depth unit of the well's default depth curve, so the
            // depths passed to the viewer are in that unit.
            fieldModel.DepthUnitSymbol = well.DefaultCurveSet.DepthCurve.Units;

            data.FieldModel = fieldModel;

            // Some 2D plot events get sent around the whole system, we must filter them - check only for plot events with this plot's unique ID
            SubscribeToEvents();
        }
        
        public void Dispose()
        {
            // This unsubscribes before the 3D viewer is released, so no event reaches a disposed
            // viewer.
            UnsubscribeFromEvents();
            CleanUp3DViewer();
            ((System.ComponentModel.Component)this).Dispose();
        }

        private void settings3D_DisplayInterval3DChanged(object sender, FieldModel.Events.SettingsChangedEventArgs<FieldModel.Settings.ViewerSettings.DisplayInterval> e)
        {
            PublishScrollEventIfNeeded(e.Value.Top, e.Value.Bottom);
        }

        private void settings3D_MoveToIntervalValueChanged(object sender, FieldModel.Events.SettingsChangedEventArgs<bool> e)
        {
            // Disable sync scrolling
            ThreeDimensionalViewSettings.InteractionSettings.SyncScrollingWithPlot = false;
        }

        private void Get3DSettings()
        {
            // Model settings are part of field model so will automatically get passed on to 3D viewer
            Data.FieldModel.ModelSettings = Get3DModelSettings(viewSettings);

            // Viewer settings need updating within 3D viewer data itself
            Data.ViewerSettings3D = Get3DViewerSettings(Data.FieldModel.ModelSettings, viewSettings);
        }

        private FieldModel.Settings.ModelSettings Get3DModelSettings(ThreeDimensionalViewSettings viewSettings3D)
        {
            DBFieldModel.DbModelSettings modelSettings = new DBFieldModel.DbModelSettings();

            // Only the current 2D viewer's well is visible
            string wellName = DBFieldModel.DbWell.FormatWellName(viewSettings3D.Well.DisplayName, viewSettings3D.Well.DatabaseNumber);
            modelSettings.SetVisible(wellName, true);

            modelSettings.WorkingDirectory = GetDbWorkingDirectory();

            ToolDrawingSettings toolDrawingSettings = this.GenerateToolDrawingSettings();

            // No events for updating 3D image
            toolDrawingSettings.CompleteEvent = null;
            toolDrawingSettings.ProgressEvent = null;

            modelSettings.SetToolDrawingSettings(wellName, toolDrawingSettings);

            // Save in model settings the current tool and pickset that might be being used for the 3D viewer. Required by 3D viewer, but not used elsewhere
            modelSettings.SetCurrentTool(wellName, viewSettings3D.Tool);
            modelSettings.SetCurrentPickSet(wellName, viewSettings3D.PickSet);
            modelSettings.SetCurrentWellDiagram(wellName, viewSettings3D.WellDiagram);

            return modelSettings;
        }

        private static string GetDbWorkingDirectory()
        {
            // This returns an empty path when no file path service is registered.
            string workingDirectory = string.Empty;

            IFilePath filePathExtension = ServiceContainer.Instance.GetService<IFilePath>();
            if (filePathExtension != null)
            {
                workingDirectory = filePathExtension.DatabaseUserPath;
            }
            return workingDirectory;
        }

        private FieldModel.Settings.ViewerSettings Get3DViewerSettings(FieldModel.Settings.ModelSettings modelSettings, ThreeDimensionalViewSettings viewSettings)
        {
            // The well name is formatted the same way as in the model settings. Otherwise the tool
            // drawing settings lookup below finds nothing.
            string wellName = DBFieldModel.DbWell.FormatWellName(viewSettings.Well.DisplayName, viewSettings.Well.DatabaseNumber);

            FieldModel.Settings.ViewerSettings viewerSettings = new FieldModel.Settings.ViewerSettings
            {
                // Display settings
                WellDisplayNameValue = wellName,

                WellDiagramDisplaySettingsValue = new FieldModel.Settings.WellDiagramDisplaySettings()
            };

            // Hook up events
            viewerSettings.DisplayInterval3DChanged += new EventHandler<FieldModel.Events.SettingsChangedEventArgs<FieldModel.Settings.ViewerSettings.DisplayInterval>>(settings3D_DisplayInterval3DChanged);
            viewerSettings.MoveToIntervalValueChanged += new EventHandler<FieldModel.Events.SettingsChangedEventArgs<bool>>(settings3D_MoveToIntervalValueChanged);

            // Sync over datatype visibility
            DBFieldModel.DbModelSettings dbModelSettings = modelSettings as DBFieldModel.DbModelSettings;
            if (dbModelSettings != null)
            {
                ToolDrawingSettings toolDrawingSettings = dbModelSettings.GetToolDrawingSettings(wellName);
                // Pick display filters are copied only when tool settings exist. With no tool, the
                // viewer keeps its default pick display settings.
                if (toolDrawingSettings.ToolSettings != null)
                {
                    FieldModel.Settings.PickDisplaySettings pickDisplaySettings = new FieldModel.Settings.PickDisplaySettings();
                    DataTypeFilter filter = toolDrawingSettings.ToolSettings.Filter;

                    pickDisplaySettings.SetFilterModeValue((FieldModel.Settings.PickDisplaySettings.FilterMode)filter.Mode);

                    // Data types are made visible individually only in user-defined mode. The
                    // other modes are passed on through the filter mode alone.
                    if (filter.Mode == DataTypeFilter.FilterMode.UserDefinedTypes)
                    {
                        foreach (DataTypeFilter.UserDefinedDataType dataType in filter.UserDefinedTypesList)
                        {
                            string name = dataType.Name;
                            pickDisplaySettings.SetDataTypeVisibleValue(name, true);
                        }
                    }
                    viewerSettings.PickDisplaySettingsValue = pickDisplaySettings;
                }
            }

            return viewerSettings;
        }

        /// <summary>
		/// Force the whole viewer to resense the resources it needs.
		/// Used after saving the workspace data, which might clobber
		/// new resources created since the settings were deserialised.
		/// </summary>
		public void ReInitialise()
		{
            // This passes a null step callback, so the existing command history keeps its callback
            // and is only cleared.
            InitialiseThreeDimensionalView(viewSettings.Well, viewSettings.RootPath,
                viewSettings.DrawingSettings.PaletteSettings.DefinePaletteForm, viewSettings.DrawingSettings.PaletteSettings.ModifyPaletteForm,
                viewSettings.DrawingSettings.PaletteSettings.UpdatePalette, viewSettings.InteractionSettings.HighlightColorForThreeDimensionalView,
                viewSettings.InteractionSettings.DisplayPickProperties, null,
                viewSettings.ChartMode, viewSettings.WellDiagram, viewSettings.WellDiagramDisplaySettings);
		}

        public DepthInformationList LastDepthInformation
        {
            get { return lastDepthInformation; }
        }

		public TCommandHistory CommandHistory
		{
			get { return this.commandHistory; }
		}

        public string CurrentlyDrawnDepthDisplay
        {
            get 
			{
                // The depth range is shown only when a tool or well diagram is set, there is data,
                // and the tool can be rendered. Otherwise a fixed message is returned for the
                // footer.
                if (IsThreeDimensionalViewSetup())
                {
                    ThreeDimensionalViewInteractionSettings interactionSettings = viewSettings.InteractionSettings;
                    if (interactionSettings.IsThereAnyDataToDisplay && viewSettings.CanToolBeRendered)
                    {
                        Scalar param1 = new Scalar(DataHelper.GetDepthUnitForWell(this.viewSettings.Well));
						param1.Value = interactionSettings.CurrentDrawingTopDepth;
                        Scalar param2 = new Scalar(DataHelper.GetDepthUnitForWell(this.viewSettings.Well));
						param2.Value = interactionSettings.CurrentDrawingBottomDepth;
                        
                        return param1.ToString() + " - " + param2.ToString();
                    }
                    else                    
                    {
                        if (!viewSettings.CanToolBeRendered)
                        {
                            return "Tool can not be rendered";
                        }
                        return "No data displayed"; 
                    }
                }
                else
                {
                   return "No data displayed"; 
                }
            }
        }

        public bool CurrentlyProcessing
        {
            // This is false before initialisation, whatever the threading flag holds.
            get { return Initialised && dataBeingThreaded; }
        }

        public ThreeDimensionalViewSettings ThreeDimensionalViewSettings
        {
            get { return viewSettings; }
        }

        public bool Initialised
        {
            get { return viewSettings != null; }
        }

        public bool IsThreeDimensionalViewSetup()
        {
            // Either a tool or a well diagram is enough for the view to count as set up and to
            // accept events.
            return viewSettings != null && (viewSettings.Tool != null || viewSettings.WellDiagram != null);
        }

		public override void RedrawPlot()
		{
			base.RedrawPlot();
			// A hard copy is the view as it draws itself, at the hard copy's size.
			if (hardCopyDraw)
			{
				if (ThreeDimensionalViewCacheBitmap != null)
					ThreeDimensionalViewCacheBitmap.Dispose();
				ThreeDimensionalViewCacheBitmap = new Bitmap(CurrentDrawingWidth, CurrentDrawingHeight);
				Size size = Size;
				Size = ThreeDimensionalViewCacheBitmap.Size;
				DrawToBitmap(ThreeDimensionalViewCacheBitmap, new Rectangle(Point.Empty, Size));
				Size = size;
				// A metafile hard copy records that picture into the view's metafile cache.
				if (hardCopyDrawMetafile)
				{
					ThreeDimensionalViewMetafileMemoryStream = new System.IO.MemoryStream();
					using (Graphics reference = Graphics.FromHwndInternal(IntPtr.Zero))
					{
						IntPtr hdc = reference.GetHdc();
						ThreeDimensionalViewCacheMetaFile = new Metafile(ThreeDimensionalViewMetafileMemoryStream, hdc, new Rectangle(Point.Empty, ThreeDimensionalViewCacheBitmap.Size), MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);
						reference.ReleaseHdc(hdc);
					}
					using (Graphics canvas = Graphics.FromImage(ThreeDimensionalViewCacheMetaFile))
						canvas.DrawImageUnscaled(ThreeDimensionalViewCacheBitmap, 0, 0);
				}
			}
		}

		private void PaintEventHandler(Object sender, PaintEventArgs e)
		{
			base.Redraw(sender, e);
		}

		public void Abort()
		{
		}

		private ToolDrawingSettings GenerateToolDrawingSettings()
		{
			// Depth, draw and histogram ranges all use the same top and bottom interaction depths,
			// so the drawn image and the colour histogram cover the same interval.
			ToolDrawingSettings settings = new ToolDrawingSettings();
			settings.ReturnIntermediateProgress = false;                // No progressive updates
			settings.PaletteSettings = viewSettings.DrawingSettings.PaletteSettings;
			settings.Well = viewSettings.Well;                          // We are one well per instantiation
			settings.ReferenceCurve = viewSettings.Well.DefaultCurveSet.DepthCurve; // Reference curve
			settings.TopDepth = viewSettings.InteractionSettings.TopDepth;
			settings.TopDrawDepth = settings.TopDepth;
			settings.BottomDepth = viewSettings.InteractionSettings.BottomDepth;
			settings.BottomDrawDepth = settings.BottomDepth;
			settings.TopHistogramDepth = settings.TopDepth;
			settings.BottomHistogramDepth = settings.BottomDepth;
			settings.ToolSettings = viewSettings.ToolSettings; 
			settings.CreateBitmap = false;                              // Don't bothere, just drawing to panel
			// A fixed image size is given because no bitmap is created here, yet the drawing
			// settings still need a non-empty size.
			settings.ImageSize = new Rectangle(0, 0, 100, 1500);

			return settings;
		}

        public void Fixup(ThreeDimensionalViewSettings settings)
        {
            viewSettings = settings;
        }

        /// <summary>
        /// True when in image analysis mode and the control cannot take focus (off screen images mode)
        /// </summary>
        private bool IsOffScreenMiniPlot()
        {
            // Image analysis mini plots are hosted without focus for off-screen rendering. Redraws
            // in that state are left to the hard copy and range calls.
            return viewSettings.ChartMode == AppConstants.Logplot.ChartMode.ImageAnalysis && !CanFocus;
        }

        private void PlotScrollEventHandler(LogPlotScrollEventArgs args)
        {
            if (IsThreeDimensionalViewSetup())
            {
                Unit depthUnit = DataHelper.GetDepthUnitForWell(viewSettings.Well);

                if (viewSettings.InteractionSettings.Mode == ThreeDimensionalViewInteractionSettings.OperationMode.FreeScroll)
                {
                    viewSettings.InteractionSettings.TopDepth = args.TopDepth;
                    // The interval is the 2D plot's bottom minus its top, in the well's depth
                    // unit. For example, 1500 - 1450 gives 50.
                    Scalar intervalDepth = new Scalar(depthUnit, (args.BottomDepth - args.TopDepth));
                    viewSettings.InteractionSettings.DepthInterval = intervalDepth;
                    // In free scroll mode the interval is only preloaded, so the 3D view is not
                    // pulled to the 2D plot's position. Both branches still record the new top and
                    // interval.
                    ShowInterval(args.TopDepth, args.BottomDepth, true);    // Just get the interval preloaded, don't actually display it
                }
                else
                {
                    viewSettings.InteractionSettings.TopDepth = args.TopDepth;
                    Scalar intervalDepth = new Scalar(depthUnit, (args.BottomDepth - args.TopDepth));
                    viewSettings.InteractionSettings.DepthInterval = intervalDepth;
                    ShowInterval(args.TopDepth, args.BottomDepth, false);
                }
            }
        }

        private void MouseEventHandler(MouseTrackerEventArgs args)
        {
            switch(args.Action)
            {
                case MouseAction.MouseMove:
                    // Values are converted to fixed units (degrees, inches, the well's depth
                    // unit), so the stored point values do not depend on the units of the sender.
                    angleAtPoint = args.Angle.GetValue(Degrees);
                    radiusAtPoint = args.Radius.GetValue(Inches);
                    depthAtPoint = args.Depth.GetValue(DataHelper.GetDepthUnitForWell(viewSettings.Well));

                    // Correct the angle by the orientation offsets
                    if (lastDepthInformation != null)
                    {
                        // The 2D plot reports the angle before orientation correction, so the
                        // offset of the nearest processed depth is added to match the rotated 3D
                        // image. With no processed depth information, the angle stays as reported.
                        DepthInformation info = lastDepthInformation.FindNearestProcessedDepth(args.Depth);
                        if (info != null)
                        {
                            angleAtPoint += info.OrientationOffsetDegrees;
                        }
                    }

                    break;
            }
        }

        public void ImageToolDefinitionChangedHandler(ImageToolEventArgs args)
        {
            // The view is always marked dirty, so an off-screen mini plot picks up the new
            // definition on its next hard copy or range request even though it is not redrawn now.
            viewSettings.Dirty = true;
            if (!IsOffScreenMiniPlot())
            {
                RedrawPlot();
            }
        }


        private void OperationModeChange()
        {
            if (IsThreeDimensionalViewSetup())
            {
                if (OnInteractionModeChange != null)
                    OnInteractionModeChange(this, this.viewSettings.InteractionSettings);

                TDVInteractionModeChangedEventArgs eventArgs = new TDVInteractionModeChangedEventArgs(this, viewSettings.InteractionSettings);

			    IEventAggregator eventAggregate = ServiceContainer.Instance.GetService<IEventAggregator>();
			    TDVInteractionModeChangedEvent eve = eventAggregate.GetEvent<TDVInteractionModeChangedEvent>();
			    eve.Publish(eventArgs);
            }
        }

        /// <summary>
        /// Only publish a scroll event if the new values are significantly far away from the last drawn ones
        /// </summary>
        private void PublishScrollEventIfNeeded(double top, double bottom)
        {
            // Start up - No data yet.
            if (lastDrawnBottomDepth == double.MinValue || lastDrawnTopDepth == double.MinValue)
            {
                PublishScrollEvent(top, bottom);
                return;
            }

            // Otherwise only do the full redraw of the 3D viewer when the
            // range of depths displayed have changed significantly.
            double diffTop = Math.Abs(top - lastDrawnTopDepth);
            double diffBottom = Math.Abs(bottom - lastDrawnBottomDepth);

            // Hard coded threshold of 0.05.
            if (diffTop > 0.05 || diffBottom > 0.05)
            {
                PublishScrollEvent(top, bottom);
            }
        }

        private void PublishScrollEvent(double top, double bottom)
        {
            // The last drawn pair is stored before the chart mode check, so in image analysis mode
            // the threshold still tracks the latest interval even though no event goes out.
            lastDrawnTopDepth = top;
            lastDrawnBottomDepth = bottom;

            // Image analysis mini plots never broadcast their scroll position. Only a view linked
            // to a 2D log plot tells the rest of the system which interval it now shows.
            if (viewSettings.ChartMode != AppConstants.Logplot.ChartMode.ImageAnalysis)
            {
                TDVScrollEventArgs eventArgs = new TDVScrollEventArgs(lastDrawnTopDepth, lastDrawnBottomDepth, viewSettings.Well, this);

                IEventAggregator eventAggregate = ServiceContainer.Instance.GetService<IEventAggregator>();
                TDVScrollEvent scrollEvent = eventAggregate.GetEvent<TDVScrollEvent>();
                scrollEvent.Publish(eventArgs);
            }
        }


        private bool PlotScrollEventFilter(LogPlotScrollEventArgs args)
        {
            // Only respond if this plot is set up and its well & plotUniqueID matches the incoming event (ignore messages from other 
            // 2D plots about movements in other wells).
            // Also must be configured in Interaction settings to respond to events

            if (!IsThreeDimensionalViewSetup() ||   // Not ready
                viewSettings.Well != args.Well ||  //event is from a different well - ignore
                args.LogPlot.UniqueID != viewSettings.InteractionSettings.PlotUniqueID ||   // event is from a plot that's not tied to this 3D viewer
                !viewSettings.InteractionSettings.ShouldRespondToScrollEvent)  // Not interested in it at the moment
            {
                return false;
            }

            // Event is of interest                
            return true;
        }

        private bool MouseEventFilter(MouseTrackerEventArgs args)
        {
            // Only respond if this plot is set up and its well & plotUniqueID matches the incoming event (ignore messages from other 2D plots about movements in other wells).
            if (!IsThreeDimensionalViewSetup() ||   // Not ready
                viewSettings.Well != args.Well ||  //event is from a different well - ignore
                viewSettings.Tool != args.ImageTool ||   // event is from a tool other than the one that this 3D viewer is showing
                viewSettings.ChartMode == AppConstants.Logplot.ChartMode.ImageAnalysis)  // Not interested in it at the moment
            {
                return false;
            }

            // Event is of interest
            return true;
        }

		public bool ImageToolFilter(ImageToolEventArgs args)
		{
			// Only respond if this plot is set up and its tool ID matches the incoming event 
			if (!IsThreeDimensionalViewSetup())
			{
				return false;
			}

            // Matching is by tool ID, not by reference, so a redefined copy of the same tool still
            // triggers a redraw. When no tool is shown, every tool event is ignored.
            if (viewSettings.Tool != null && args.Tool.ID == viewSettings.Tool.ID)
			{
				// Event is of interest
				return true;
			}
            else
                // Not interesting
                return false;
		}

		private bool WellDiagramFilter(WellDiagramEventArgs args)
		{
			// Only respond if this plot is set up and its tool ID matches the incoming event 
			if (!IsThreeDimensionalViewSetup())
			{
				return false;
			}

			// A view that shows only a well diagram accepts only events carrying that diagram's
			// ID.
			if (viewSettings.WellDiagram != null &&
				viewSettings.WellDiagram.Id == args.WellDiagramId)
			{
				// Event is of interest
				return true;
			}
			else
				// Not interesting
				return false;
		}

        private void SubscribeToEvents()
        {
            IEventAggregator eventAggregate = ServiceContainer.Instance.GetService<IEventAggregator>();

            LogPlotScrollEvent scrollEvent = eventAggregate.GetEvent<LogPlotScrollEvent>();
            scrollEvent.Subscribe(PlotScrollEventHandler, PlotScrollEventFilter);

            MouseTrackerEvent mouseEvent = eventAggregate.GetEvent<MouseTrackerEvent>();
            mouseEvent.Subscribe(MouseEventHandler, MouseEventFilter);

			ImageToolDefinitionChangedEvent toolChanged = eventAggregate.GetEvent<ImageToolDefinitionChangedEvent>();
			toolChanged.Subscribe(ImageToolDefinitionChangedHandler, ImageToolFilter);
        }

        public void UnsubscribeFromEvents()
        {
            IEventAggregator eventAggregate = ServiceContainer.Instance.GetService<IEventAggregator>();

            LogPlotScrollEvent scrollEvent = eventAggregate.GetEvent<LogPlotScrollEvent>();
            scrollEvent.Unsubscribe(PlotScrollEventHandler);

            MouseTrackerEvent mouseEvent = eventAggregate.GetEvent<MouseTrackerEvent>();
            mouseEvent.Unsubscribe(MouseEventHandler);

			ImageToolDefinitionChangedEvent toolChanged = eventAggregate.GetEvent<ImageToolDefinitionChangedEvent>();
			toolChanged.Unsubscribe(ImageToolDefinitionChangedHandler);
        }

        public void CleanUp()
        {
            UnsubscribeFromEvents();
            CleanUp3DViewer();
        }

	    private void ThreeDimensionalView_Load(object sender, EventArgs e)
	    {
            if (!DesignMode)
            {
                // The 3D settings must be built before the well diagram settings are copied into
                // them and before the viewer is set up. SaveHome runs after the first interval is
                // shown so that the home position is the initial view.
                Get3DSettings();

                Configure3DSettingsFrom2DSettings(this.ThreeDimensionalViewSettings.WellDiagram, this.ThreeDimensionalViewSettings.WellDiagramDisplaySettings, Data.ViewerSettings3D.WellDiagramDisplaySettingsValue);

                SetUp3DViewer();
                OrientDefault();
                ShowInterval(viewSettings.InteractionSettings.TopDepth, viewSettings.InteractionSettings.BottomDepth, false);
                SaveHome();
                RedrawPlot();
            };
	    }

        #region Windows Designer code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ThreeDimensionalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ThreeDimensionalView";
            this.Size = new System.Drawing.Size(338, 333);
            this.Load += new System.EventHandler(this.ThreeDimensionalView_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintEventHandler);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;

        #endregion

        #region ICompositablePlot Methods

        public Font HardCopyHeaderFont
        {
            get { return this.Font; }
        }

        public Font HardCopyFooterFont
        {
            get { return this.Font; }
        }

        public List<KeyValuePair<string, string>> GetFooterValues(ICompositablePlot plot)
        {
            List<KeyValuePair<string, string>> GetFooterValues = new List<KeyValuePair<string, string>>();
            // The footer records local time and the logged-on user name when the hard copy is
            // made.
            GetFooterValues.Add(new KeyValuePair<string, string>("Image Generated", DateTime.Now.ToString()));
            GetFooterValues.Add(new KeyValuePair<string, string>("Interpreter", Environment.UserName));
            GetFooterValues.Add(new KeyValuePair<string, string>("Well", this.viewSettings.Well.DisplayName));
            GetFooterValues.Add(new KeyValuePair<string, string>("Tool", this.viewSettings.Tool != null ? this.viewSettings.Tool.DisplayName : "None"));
            GetFooterValues.Add(new KeyValuePair<string, string>("Depth Interval", this.CurrentlyDrawnDepthDisplay));

            return GetFooterValues;
        }

        public string PlotHeaderTitle
        {
            get { return "3D Visualisation"; }
        }

        public IHardCopySettings HardCopySettings
        {
            get
            {
                return viewSettings.HardCopySettings;
            }
        }

        public Bitmap HardCopyAsBitmap
        {
            get
            {
                // The hard copy flag and size must be set before the redraw so that the base plot
                // renders into its cache bitmap at page size. The flag is cleared only after the
                // bitmap has been cloned.
                hardCopyDraw = true;
                this.SetHardCopySize(HardCopySettings.HeightInches, HardCopySettings.WidthInches);

                this.RedrawPlot();
                // The clone is taken because the cache bitmaps belong to the plot and are replaced
                // by later redraws. The view's own cache is used when it exists, otherwise the
                // base plot's cache.
                Bitmap bitmap = (this.ThreeDimensionalViewCacheBitmap != null) ? this.ThreeDimensionalViewCacheBitmap.Clone() as Bitmap : this.threeDimensionalPlotCacheBitmap.Clone() as Bitmap;
                hardCopyDraw = false;

                // 2D plots, when they aren't set in image analysis mode will not get a redraw issued from
                // any of the RenderingOVS code they are drawn using - everything for mutimin and geological logs and that is through
                // viewsResizeafter call.  2D plots not in image analysis mode have alreadys trquisted a redraw or will have pending redraw calls.
                // set in image analysis mode don't directly talk to the plot, they are driave by changes to settings and the
                // whole thing gets redrawn, ergo in the hardcopyAsMetafile for 2D is the extra redraw - the image analysis is catching
                // 2D mode as well - should be there since if you were to make a change to a plot setting you would trigger a redraw.
                if ( this.viewSettings.ChartMode != AppConstants.Logplot.ChartMode.ImageAnalysis)
                {
                    this.RedrawPlot();
                }

                return bitmap;
            }
        }

        public Metafile HardCopyAsMetafile
        {
            get
            {
                // Both flags must be set before the redraw so that it records the view into the
                // metafile cache as well as the bitmap cache.
                hardCopyDraw = true;
                hardCopyDrawMetafile = true;
                this.SetHardCopySize(HardCopySettings.HeightInches, HardCopySettings.WidthInches);
                this.RedrawPlot();

                hardCopyDraw = false;
                hardCopyDrawMetafile = false;
                 // 2D plots, when they aren't set in image analysis mode will not get a redraw issued from
                // any of the RenderingOVS code they are drawn using - everything for mutimin and geological logs and that is through
                // viewsResizeafter call.  2D plots not in image analysis mode have alreadys trquisted a redraw or will have pending redraw calls.
                // set in image analysis mode don't directly talk to the plot, they are driave by changes to settings and the
                // whole thing gets redrawn, ergo in the hardcopyAsMetafile for 2D is the extra redraw - the image analysis is catching
                // 2D mode as well - should be there since if you were to make a change to a plot setting you would trigger a redraw.
                if ( this.viewSettings.ChartMode != AppConstants.Logplot.ChartMode.ImageAnalysis)
                {
                    this.RedrawPlot();
                }
                // The cached metafile is returned as it is, not copied, so it stays owned by this
                // control and can be replaced by the next metafile hard copy.
                return ThreeDimensionalViewCacheMetaFile;
            }
        }

        #endregion

        #region IMiniPlot Methods

        public Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth)
        {
            // The page size and depth range are written into the shared settings, so after this
            // call the view keeps the requested range and hard copy size.
            viewSettings.HardCopySettings.HeightInches = bitmapDimensions.HeightInches;
            viewSettings.HardCopySettings.WidthInches = bitmapDimensions.WidthInches;
            viewSettings.InteractionSettings.TopDepth = topDepth;
            // The interval is stored as an absolute value, so a range passed bottom-first still
            // gives a positive interval. For example, top 1200 and bottom 1100 give 100 in the
            // well's depth unit.
            viewSettings.InteractionSettings.DepthInterval = new Scalar(DataHelper.GetDepthUnitForWell(viewSettings.Well), Math.Abs(bottomDepth - topDepth));

            // Clearing the data and marking the settings dirty forces the next redraw to reload
            // the tool for the new range and not reuse the cached interval.
            Data.Clear();
            viewSettings.Dirty = true;

            // This is the only way to get the page height and width temporarily set to the incoming values. 
            // Only then will it create an image of the right dimensions.
            RedrawPlot();
            Bitmap bitmap = this.HardCopyAsBitmap;
            return bitmap;
        }

        /// <summary>
        /// Load the settings for the 3D viewer from an XML string containing 
        /// a serialisation of the <c>ThreeDimensionalViewSettings</c> object.
        /// </summary>
        /// <param name="settings">The serialised settings</param>
        public void LoadSettingsFromSingleLineString(string settings)
        {
            viewSettings.DeserializeFromString(settings, this);
        }

        /// <summary>
        /// Load the settings fro the 3D viewer from an XML file consisting of
        /// a serialisation of the <c>ThreeDimensionalViewSettings</c> object.
        /// </summary>
        public void LoadSettingsFromFile(string fileName)
        {
            viewSettings.DeserializeFromFile(fileName, this);
        }


        /// Called to quickly set up the view with the given settings. Updates the
        /// existing settings object, then redraws the view.
        /// Used extensively for fast plot browsing by scrolling the displayed log depth interval.
        public void QuickSetup(IWell well, ITool tool, IImagePickSet pickSet, List<IDiscriminatorSet> plotDiscriminators)
        {
            if (Initialised)
            {
                // A tool belongs to a well, so a change of well drops the current tool even when
                // no new tool is passed.
                if (viewSettings.Well != well)
                {
                    viewSettings.Well = well;
                    viewSettings.Tool = null; // need new tool for new well.
                }
                if (tool != null)
                {
                    // The tool is bound to the given well before use. If it is not a Tool, the
                    // stored tool becomes null and the palette and render style are left as they
                    // were.
                    tool.Fixup(well);
                    viewSettings.Tool = tool as Tool;
                    Tool newtool = tool as Tool;
                    if (newtool != null)
                    {
                        viewSettings.DrawingSettings.PaletteSettings.FileName = newtool.DefaultPaletteFileName;
                        viewSettings.DrawingSettings.PaletteSettings.ReverseColors = newtool.ReversePalette;
                        viewSettings.DrawingSettings.PaletteSettings.RetrievePalette();
                        viewSettings.ToolSettings.RenderStyle = newtool.RenderStyle;
                    }
                }
                if (pickSet != null)
                {
                    viewSettings.ToolSettings.PickSetID = pickSet.ID;
                    viewSettings.ToolSettings.PickSetName = pickSet.Name;
                }

                // Only a control that can take focus is redrawn at once. Off-screen mini plots are
                // drawn later when a bitmap is requested.
                if (this.CanFocus) RedrawPlot();
            }
        }

        public string LogPlotHeaderDescription
        {
            get
            {
                return IsThreeDimensionalViewSetup() && viewSettings.Tool != null ? viewSettings.Tool.Name : "";
            }
        }

        public string LogPlotHeaderSubDescription
        {
            get { return "3D Visualisation"; }
        }

        public string SettingsAsSingleLineString
        {
            get
            {
                string settings = "";
                if (Initialised)
                {
                    settings = PlotFriendlyXmlSerialization.SerializeAsXML(viewSettings);
                }
                return settings;
            }
        }

        public IImagePickSet PickSet
        {
            get
            {
                IImagePickSet pickSet = null;
                if (Initialised)
                {
                    pickSet = viewSettings.PickSet;
                }
                return pickSet;
            }
        }

        public Guid PickSetID
        {
            get
            {
                Guid pickSetID = Guid.Empty;
                if (Initialised)
                {
                    pickSetID = viewSettings.ToolSettings.PickSetID;
                }
                return pickSetID;
            }
        }

        public ITool Tool
        {
            get
            {
                ITool tool = null;
                if (Initialised)
                {
                    tool = viewSettings.Tool;
                }
                return tool;
            }
        }
        #endregion
    }
}
