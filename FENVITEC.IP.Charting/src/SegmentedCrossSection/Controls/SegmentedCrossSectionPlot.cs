/*
 * Renders a segmented cross-section of one well curve as a Windows Forms control built on the
 * segmented plot base. Bins are built from the settings, each bin's value is averaged over its
 * count, and the results go into the base plot's first data series. Settings come from
 * InitialisePlot or Fixup, and until then Initialised is false and most members return empty
 * values. A paint repopulates only when the settings are Dirty: curve change and delete events set
 * Dirty, while log plot scroll events move the depth window and redraw. Hard copies switch the
 * base plot into hard-copy mode, resize it and redraw, then redraw again for the screen unless in
 * Composite mode.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Charting.SegmentedCrossSection.Settings;
using FENVITEC.IP.Charting.SegmentedPlot;
using FENVITEC.IP.Events;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

using PRIRORA.Common.EventAggregation;

#endregion


namespace FENVITEC.IP.Charting.SegmentedCrossSection.Controls
{
    /// <summary>
    /// Segmented cross-section plot control.
    /// </summary>
    public class SegmentedCrossSectionPlot : SegmentedPlot.SegmentedPlot, ICompositablePlot, ISegmentedCrossSectionMiniPlot

    {
		#region Fields

		/// <summary>
		/// Null until InitialisePlot or Fixup assigns it; Initialised tests this field, and almost
		/// every member reads curve, depth, drawing and hard-copy state through it.
		/// </summary>
		protected SegmentedCrossSectionSettings settings;

		/// <summary>
		/// Starts at double.MinValue, which PublishScrollEventIfNeeded treats as never drawn, so
		/// the first dirty paint always records the current depths.
		/// </summary>
		private double _lastDrawnTopDepth = double.MinValue;
		private double _lastDrawnBottomDepth = double.MaxValue;

		#endregion



		#region Hardcopy

		public Font HardCopyHeaderFont
		{
			get { return SegmentedPlotSettings.HeaderFont; }
		}


		/// <summary>
		/// Returns the header font as well, so header and footer text share one font.
		/// </summary>
		public Font HardCopyFooterFont
		{
			get { return SegmentedPlotSettings.HeaderFont; }
		}


		/// <summary>
		/// Builds ordered label/value pairs for the hard-copy footer; the curve value is an empty
		/// string when no curve is set.
		/// </summary>
		public List<KeyValuePair<string, string>> GetFooterValues(ICompositablePlot plot)
		{
			List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

			headers.Add(new KeyValuePair<string, string>("Image Generated", DateTime.Now.ToString()));
			headers.Add(new KeyValuePair<string, string>("Interpreter", Environment.UserName));
			headers.Add(new KeyValuePair<string, string>("Well", settings.Well.DisplayName));
			headers.Add(new KeyValuePair<string, string>("Curve", settings.InteractionSettings.Curve != null ? settings.InteractionSettings.Curve.FullName : ""));

			// When top and bottom differ, for example 1000 and 1050, the label is "Depth Interval"
			// with the range from DepthIntervalAsString; equal depths give a single "Depth" entry.
			if (settings.InteractionSettings.TopDepth != settings.InteractionSettings.BottomDepth)
			{
				headers.Add(new KeyValuePair<string, string>("Depth Interval", DepthIntervalAsString));
			}
			else
			{
				headers.Add(new KeyValuePair<string, string>("Depth", DepthIntervalAsString));
			}

			// The mid-point is added only when a single data level is displayed and the middle
			// depth differs from the top.
			if (settings.InteractionSettings.MaxNumberDataLevelsDisplayed == 1 && settings.InteractionSettings.MiddleDepth != settings.InteractionSettings.TopDepth)
			{
				headers.Add(new KeyValuePair<string, string>("Mid-point", MiddleDepthAsString));
			}

			return headers;
		}


		public string PlotHeaderTitle
		{
			get
			{
				if (!Initialised) return "";

				return settings.PlotTitle;
			}
		}

		public Bitmap HardCopyAsBitmap
		{
			get
			{

				// The flag must be set before resizing and redrawing so that the base plot renders
				// at hard-copy size into its cache bitmap.
				hardCopyDraw = true;
				SetHardCopySize(settings.HardCopySettings.HeightInches, settings.HardCopySettings.WidthInches);

				RedrawPlot();

				// Cloned because the redraw below repaints the cache at screen size; the clone
				// keeps the hard-copy image.
				Bitmap bitmap = segmentedPlotCacheBitmap.Clone() as Bitmap;

				hardCopyDraw = false;
				if (settings.ChartMode != AppConstants.Logplot.ChartMode.Composite)
				{
					// Refresh the plot after a hardcopy with the parameters
					// passed in. All other hardcopies are the result of repainting
					// the plot, this is the only exception. The reason for this is to
					// improve performance. This method is often called at dimensions
					// which are quite different to the ones displayed in the user interface
					RedrawPlot();
				}

				return bitmap;
			}
		}

		public Metafile HardCopyAsMetafile
		{
			get
			{
				// Both flags are set so the base redraw targets the metafile cache; they are
				// cleared before the screen redraw.
				hardCopyDraw = true;
				hardCopyDrawMetafile = true;
				SetHardCopySize(settings.HardCopySettings.HeightInches, settings.HardCopySettings.WidthInches);

				RedrawPlot();

				hardCopyDraw = false;
				hardCopyDrawMetafile = false;

				if (settings.ChartMode != AppConstants.Logplot.ChartMode.Composite)
				{
					// Refresh the plot after a hardcopy with the parameters
					// passed in. All other hardcopies are the result of repainting
					// the plot, this is the only exception. The reason for this is to
					// improve performance. This method is often called at dimensions
					// which are quite different to the ones displayed in the user interface
					RedrawPlot();
				}

				// Unlike the bitmap getter, this is not cloned; the caller gets the base plot's
				// metafile field as it stands after the redraws.
				return segmentedPlotCacheMetaFile;
			}
		}

		public IHardCopySettings HardCopySettings
		{
			get
			{
				if (!Initialised) return null;
				return settings.HardCopySettings;
			}
		}


		#endregion

		#region ISegmentPlot Members

		/// <summary>
		/// Deserializes into the existing settings object, so settings must already be non-null.
		/// </summary>
		public void LoadSettingsFromSingleLineString(string xml)
		{
			settings.DeserializeFromString(xml, this);
		}


		public void LoadSettingsFromFile(string fileName)
		{
			settings.DeserializeFromFile(fileName, this);
		}


		/// <summary>
		/// The size and depth window are written into the settings and persist after the call. The
		/// interval is the absolute difference, so top 1200 with bottom 1100 gives TopDepth 1200
		/// and an interval of 100. HardCopyAsBitmap then redraws again at hard-copy size.
		/// </summary>
		public Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth)
		{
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
			get
			{
				// An empty string before initialisation, so callers cannot tell an uninitialised
				// plot from one with empty settings.
				if (Initialised) return PlotFriendlyXmlSerialization.SerializeAsXML(settings);
				return "";
			}
		}

		public string LogPlotHeaderDescription
        {
            get
            {
                if (Initialised && settings.InteractionSettings.Curve != null)
                    return settings.InteractionSettings.Curve.FullName;

                return "";
            }
        }

		public string LogPlotHeaderSubDescription
		{
			get { return "Segmented cross-section"; }
		}


		/// <summary>
		/// Ignored before initialisation; a non-null curve also resets the scale range to that
		/// curve's statistics minimum and maximum.
		/// </summary>
		public void QuickSetup(IWell well, ICurve curve)
		{
            if (Initialised)
            {
                settings.Well = well;

                // curve is only used if it is not null
                if (curve != null)
                {
                    settings.InteractionSettings.Curve = curve;
                    settings.SegmentedPlotDrawingSettings.ScaleMinimum = settings.InteractionSettings.Curve.Statistics.Minimum;
                    settings.SegmentedPlotDrawingSettings.ScaleMaximum = settings.InteractionSettings.Curve.Statistics.Maximum;
                }

                // The redraw is skipped while the control cannot take focus.
                if (CanFocus)
                    RedrawPlot();
            }
		}


		public ICurve Curve
		{
			get
			{
				if (Initialised && settings.InteractionSettings.Curve != null)
					return settings.InteractionSettings.Curve;

				return null;
			}
		}


		#endregion

		#region Public Events

		/// <summary>
		/// Raised through OperationModeChange, which the settings object receives as a callback
		/// when it is constructed.
		/// </summary>
		public delegate void InteractionModeChange(object sender, SegmentedCrossSectionInteractionSettings interactionSettings);
		public event InteractionModeChange OnInteractionModeChange;

		public delegate void DataChangedHandler(SegmentedBins bins);

		// Creating a local field to allow us to hook and unhook multiple event subscribers - one per field
		private static readonly object EventDataChangedKey = new object();

		/// <summary>
		/// Handlers are stored in the control's Events list under a private key rather than in a
		/// delegate field.
		/// </summary>
		public event DataChangedHandler DataChanged
		{
			add { Events.AddHandler(EventDataChangedKey, value); }
			remove { Events.RemoveHandler(EventDataChangedKey, value); }
		}


		/// <summary>
		/// Invokes the DataChanged event handlers via a delegate handler
		/// </summary>
		protected virtual void OnDataChanged(SegmentedBins bins)
		{
			// Null when no handler is attached, so the event is raised only when there is at least
			// one subscriber.
			DataChangedHandler handler = Events[EventDataChangedKey] as DataChangedHandler;
			if (handler != null)
				handler(bins);
		}

		#endregion

		#region Event Handling

		private void OperationModeChange()
		{
			if (Initialised && OnInteractionModeChange != null)
				OnInteractionModeChange(this, settings.InteractionSettings);
		}

		#endregion

		#region Public Event Handlers

		/// <summary>
		/// Creates the settings for the plot and draws it.
		/// </summary>
		public void InitialisePlot(IWell well, AppConstants.Logplot.ChartMode chartMode, ICurve curve)
		{
			// A new settings object replaces any previous one; the well, chart mode and curve
			// given here seed it.
			settings = new SegmentedCrossSectionSettings(well, this, chartMode, curve, OperationModeChange);

			RedrawPlot();
		}

		/// <summary>
		/// Reinitialisation is necessary when changing preferences.
		/// </summary>
		public void ReInitialise()
		{
			// Requires settings to exist already; only the well, chart mode and curve carry over,
			// and everything else comes from the new settings object.
			InitialisePlot(settings.Well, settings.ChartMode, settings.InteractionSettings.Curve);
		}


		#endregion

		#region Methods

		/// <summary>
		/// Constructor
		/// </summary>
        public SegmentedCrossSectionPlot()
        {
            // Required for Win Form Designer support
        	InitializeComponent();
        	// Subscriptions are made at construction, before any settings exist. The filters
        	// and the delete handler check Initialised, so events before InitialisePlot are ignored.
        	// UnsubscribeFromEvents must be called to detach them.
        	SubscribeToEvents();
		}


		/// <summary>
        /// Paints the plot.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaintEventHandler(object sender, PaintEventArgs e)
        {
            // Bins are recomputed only when Dirty; a clean paint leaves drawing to the base
            // class's own painting.
            if (Initialised && settings.Dirty)
            {
                PopulateData();
                RedrawPlot();

                Redraw(sender, e);

				// Records the drawn depths once the redraw is complete.
				PublishScrollEventIfNeeded();
                
            }
        }


		/// <summary>
		/// Calling this will perform all calculations and recalculations necessary
		/// for the plot to work
		/// </summary>
		private void PopulateData()
		{
			// Cleared first, so a later change made during population marks the plot dirty again.
			settings.Dirty = false;

			DataCollection.Clear();

			// With no curve the collection stays empty and DataChanged is not raised.
			if (settings.InteractionSettings.Curve != null)
			{
				SegmentedBins bins = GetBinsToRender();
				foreach (SegmentedBin bin in bins)
				{
					AddBinToCollection(bin);
				}

				OnDataChanged(bins);
			}
		}


		private SegmentedBins GetBinsToRender()
		{
			SegmentedBins bins = new SegmentedBins();

			// When DisplayRose is false the bins stay empty, but DataChanged still fires with that
			// empty set.
			if (settings.DisplayRose)
			{
				bins.PopulateBins(this, settings);
			}

			return bins;
		}

		private void AddBinToCollection(SegmentedBin bin)
		{
			// The bin holds a running total, which is averaged here: Value 30 with Count 6 gives
			// 5. A count of 0 keeps the raw value and avoids dividing by zero.
			double value = bin.Value;
			double count = bin.Count;

			if (count > 0)
				value /= count;
			
			SingleSegmentedPlotValue val = new SingleSegmentedPlotValue(value);
			// Every bin goes into the first series, in the order the bins enumerate.
			DataCollection[0].AddValue(val);
		}


		/// <summary>
		/// Assigns settings without redrawing or marking them dirty; after this call Initialised is
		/// true.
		/// </summary>
		public void Fixup(SegmentedCrossSectionSettings settings)
		{
			this.settings = settings;
		}

		#endregion


		#region Event Handling

		private void SubscribeToEvents()
		{
			IEventAggregator aggr = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();

			// Scroll and curve-changed events pass through filters, but the delete event has none,
			// so its handler checks Initialised itself.
			aggr.GetEvent<LogPlotScrollEvent>().Subscribe(LogPlotScrollEventHandler, LogPlotScrollEventFilter);
			aggr.GetEvent<CurveChangedEvent>().Subscribe(CurveChangedEventHandler, CurveUpdatedEventFilter);
			aggr.GetEvent<CurveDeletedEvent>().Subscribe(CurveDeletedEventHandler);

		}

		/// <summary>
		/// The aggregator keeps these handlers after the control is gone, so this must be called
		/// when the control is discarded.
		/// </summary>
		public void UnsubscribeFromEvents()
		{
			IEventAggregator aggr = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();

			aggr.GetEvent<LogPlotScrollEvent>().Unsubscribe(LogPlotScrollEventHandler);
			aggr.GetEvent<CurveChangedEvent>().Unsubscribe(CurveChangedEventHandler);
			aggr.GetEvent<CurveDeletedEvent>().Unsubscribe(CurveDeletedEventHandler);

		}

		private void LogPlotScrollEventHandler(LogPlotScrollEventArgs args)
		{

			// The unit is taken from the well's depth curve units, and the interval is read or
			// stored in that unit.
			Unit unit = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(settings.Well.DefaultCurveSet.DepthCurve.Units);
			if (settings.InteractionSettings.Mode == SegmentedCrossSectionInteractionSettings.OperationMode.FreeScroll)
			{
				// Free scroll keeps the interval and centres it on the scroll position: middle
				// 1500 with an interval of 200 gives a top of 1400.
				settings.InteractionSettings.TopDepth = args.MiddleDepth - settings.InteractionSettings.DepthInterval.GetValue(unit) / 2;
			}
			else
			{
				// Otherwise the window follows the scroll exactly: top 1000 with bottom 1300 gives
				// an interval of 300.
				settings.InteractionSettings.TopDepth = args.TopDepth;
				settings.InteractionSettings.DepthInterval = new Scalar(unit, args.BottomDepth - args.TopDepth);
			}

			// Dirty is not set here, so the next paint does not rebuild the bins for the new
			// window.
			RedrawPlot();
		}


		private void CurveChangedEventHandler(CurveEventArgs obj)
		{
			// Marks the plot dirty so the next paint recomputes the bins from the changed curve.
			settings.Dirty = true;
			RedrawPlot();
		}

		private void CurveDeletedEventHandler(CurveDeletedEventArgs args)
		{
			// Matching is by full curve name; clearing the curve makes the next population produce
			// no data.
			if (Initialised && settings.InteractionSettings.Curve != null && args.FullCurveName == settings.InteractionSettings.Curve.FullName)
			{
				settings.Dirty = true;
				settings.InteractionSettings.Curve = null;
				RedrawPlot();
			}
		}


		private bool LogPlotScrollEventFilter(LogPlotScrollEventArgs args)
		{
			// Responds only to scrolls of this well from the log plot whose unique ID is stored in
			// the settings, and only when scroll response is enabled.
			return Initialised && settings.Well == args.Well && settings.InteractionSettings.ShouldRespondToScrollEvent && args.LogPlot.UniqueID == settings.InteractionSettings.PlotUniqueID;
		}

		private bool CurveUpdatedEventFilter(CurveEventArgs args)
		{
			// Compares the event's curve with the settings' curve using the == operator.
			return Initialised && args.Curve == settings.InteractionSettings.Curve;
		}

		#endregion


		private void PublishScrollEventIfNeeded()
		{
			// Records the depths when nothing has been recorded yet, or when top or bottom has
			// moved by more than the threshold since the last recording.
			if (_lastDrawnBottomDepth == double.MinValue ||
				_lastDrawnTopDepth == double.MinValue ||
				Math.Abs(settings.InteractionSettings.TopDepth - _lastDrawnTopDepth) > SegmentedCrossSectionInteractionSettings.ConsiderDirtyIfDepthsDifferByAmount ||
				Math.Abs(settings.InteractionSettings.BottomDepth - _lastDrawnBottomDepth) > SegmentedCrossSectionInteractionSettings.ConsiderDirtyIfDepthsDifferByAmount
				)
			{
				PublishScrollEvent();
			}
		}


		private void PublishScrollEvent()
		{
			// Stores the current window as the last one drawn; the next PublishScrollEventIfNeeded
			// compares against it.
			_lastDrawnTopDepth = settings.InteractionSettings.TopDepth;
			_lastDrawnBottomDepth = settings.InteractionSettings.BottomDepth;
		}


        /// <summary>
        /// Returns whether the plot settings have been created.
        /// </summary>
        /// <returns></returns>
        public bool Initialised
        {
            get { return (settings != null); }
        }


		public SegmentedCrossSectionSettings SegmentedCrossSectionSettings
        {
            get { return settings; }
        }

		#region Depth Properties

		/// <summary>
		/// Gives "top - bottom" in the well's depth unit, a single depth when top and bottom are
		/// equal, or "No data displayed" before initialisation.
		/// </summary>
		public string DepthIntervalAsString
		{
			get
			{
				if (Initialised)
				{
					if (settings.InteractionSettings.TopDepth != settings.InteractionSettings.BottomDepth)
					{
						Measurements.Scalar start = new Measurements.Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.TopDepth);
						Measurements.Scalar bottom = new Measurements.Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.BottomDepth);

						return string.Format("{0} - {1}", start.ToString(), bottom.ToString());
					}

					return new Measurements.Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.TopDepth).ToString();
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
					// The middle depth comes from the interaction settings and is formatted in the
					// well's depth unit.
					Measurements.Scalar depth = new Measurements.Scalar(settings.InteractionSettings.GetDepthUnitForWell(settings.Well), settings.InteractionSettings.MiddleDepth);

					return depth.ToString();
				}

				return "No data displayed";
			}
		}

		#endregion


		public bool ShowIntervalPointer(params object[] args)
		{
			// Any argument at all makes this return false; only a call with no arguments reads the
			// highlight setting.
			if (args != null && args.Length != 0)
			{
				// This little hack allows the overloaded interface method of ILogPlot 
				// being used to switch the pointers to be honoured by Segmented 
				// Cross Sections
				return false;
			}

			return SegmentedCrossSectionSettings.InteractionSettings.HighlightIntervalOnPlot;
		}


		#region Cleanup

		/// <summary>
		/// Disposes the designer container when it exists, then lets the base class release its
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SegmentedCrossSectionPlot
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SegmentedCrossSectionPlot";
			this.Size = new System.Drawing.Size(413, 361);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintEventHandler);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The designer container; it can be null, which Dispose checks.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion


	}
}
