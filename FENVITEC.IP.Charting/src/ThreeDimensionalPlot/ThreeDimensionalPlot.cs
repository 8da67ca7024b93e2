/*
 * A Windows Forms control that creates a 3D viewer at run time by reflection from an assembly in
 * the executable's folder, docks it into an inner panel and passes depth, interval, orientation
 * and home requests on to it through IModelViewer. It holds one plot data object and a drawing
 * settings object built from that data, and IsDrawNeeded reads and clears both of their dirty
 * flags. Configure3DSettingsFrom2DSettings copies the visibility and curve choices of a 2D well
 * diagram's display sections into the 3D viewer's settings. The hard-copy fields change the
 * reported drawing size and force opaque colours when drawing to a metafile.
 */
namespace FENVITEC.IP.Charting.ThreeDimensionalPlot {
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    using FENVITEC.FieldModel;
    using FENVITEC.FieldModel.Model;
    using FENVITEC.FieldModel.Diagram;
    using FENVITEC.FieldModel.Settings;
    using FENVITEC.IP.UI.ViewManager;
    using FENVITEC.IP.UI.Services.Interfaces;

    using PRIRORA.Common.WellDiagrams.Data.Interfaces;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;
    using PRIRORA.Common.WellDiagrams.Data.Enums;
    using ElementsToRender = PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering.WellDiagramRenderingElements;

    // Domain Objects

    using AForge.Imaging;
    using FENVITEC.IP.UI.ViewManagerData;
    using FENVITEC.IP.UI.Services.Impl;

    /// <summary>
    ///   Provides a 3D rendering area.
    /// </summary>
    /// <remarks>
    ///   Rendering is done using a 2D projection.
    /// </remarks>
    public class ThreeDimensionalPlot : UserControl {

        /// <summary>
        ///   A handler for the event.
        /// </summary>
        public delegate void DrawDataHandler(Graphics canvas);

        private PointF centre = default(PointF);

        /// <summary>
        ///   The <see cref="ThreeDimensionalPlotData" /> that is visualised.
        /// </summary>
        private FENVITEC.IP.Charting.ThreeDimensionalPlot.ThreeDimensionalPlotData plotData = new ThreeDimensionalPlotData();

        /// <summary>
        /// Stays null in design mode or when GetViewer3DControl returned null; of the methods that
        /// use it, only CleanUp3DViewer tests for null first.
        /// </summary>
        private FENVITEC.FieldModel.Model.IModelViewer _viewerControl;

        public PointF Centre  {
            get {
                return centre;
            }
        }

        private float radius;
        public float RadiusPixels {
            get {
                return radius;
            }
        }

        /// <summary>
        ///   The type of <see cref="ScaleDrawingMode" />.
        /// </summary>
        private enum ScaleDrawingMode {
            /// <summary>
            ///   Scale labels (and mnemonics) are drawn.
            /// </summary>
            ScaleAndLabels,
            /// <summary>
            ///   Lines for every scale point are drawn.
            /// </summary>
            Grid,
            /// <summary>
            ///   Both <see cref="ScaleAndLabels" /> and <see cref="Grid" />.
            /// </summary>
            Both
        }

        /// <summary>
        ///   Defines the direction of a scale axis.
        /// </summary>
        private enum ScaleAxisDirection {
            /// <summary>
            ///   The scale direction points up in the track.
            /// </summary>
            Up,
            /// <summary>
            ///   The scale direction points down in the track.
            /// </summary>
            Down
        }

        [System.ComponentModel.Browsable(false)]
        public ThreeDimensionalPlotData Data {
            get {
                return plotData;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public ThreeDimensionalPlotDrawingSettings ThreeDimensionalPlotSettings {
            get {
                return plotDrawingSettings;
            }
        }


        /// <summary>
        /// Built from plotData in InitialiseThreeDimensionalPlot and replaced by the object given
        /// to Fixup.
        /// </summary>
        private ThreeDimensionalPlotDrawingSettings plotDrawingSettings;

        
        /// <summary>
        /// EventHandlerList looks delegates up by object identity, so each event needs its own
        /// static key; one key object is shared by every instance of the control.
        /// </summary>
        private static readonly object EventDrawingDataKey = new object();
        public event DrawDataHandler DrawingData
        {
            add
            {
                Events.AddHandler(EventDrawingDataKey, value);
            }
            remove
            {
                Events.RemoveHandler(EventDrawingDataKey, value);
            }
        }
        protected virtual void OnDrawingData(Graphics canvas)
        {
            // Holds the combined delegate of all subscribers, or null when none are attached,
            // which is why it is tested before the call.
            DrawDataHandler handler = (DrawDataHandler)Events[EventDrawingDataKey];

            if (handler != null)
                handler(canvas);
        }

        private static readonly object EventFinishedDrawingDataKey = new object();
        public event DrawDataHandler FinishedDrawingData
        {
            add
            {
                Events.AddHandler(EventFinishedDrawingDataKey, value);
            }
            remove
            {
                Events.RemoveHandler(EventFinishedDrawingDataKey, value);
            }
        }
        protected virtual void OnFinishedDrawingData(Graphics canvas)
        {
            DrawDataHandler handler = (DrawDataHandler)Events[EventFinishedDrawingDataKey];

            if (handler != null)
                handler(canvas);
        }

        protected MemoryStream threeDimensionalPlotMetafileMemoryStream;
        protected Metafile threeDimensionalPlotCacheMetaFile;
        protected Bitmap threeDimensionalPlotCacheBitmap;

        // A shared single pixel bitmap
        private Bitmap singlePixel = new Bitmap(1, 1);

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ThreeDimensionalPlot() {
            // Plot data and settings are created first so that Data and
            // ThreeDimensionalPlotSettings are never null; the viewer is added later because
            // panel3D only exists once InitializeComponent has run.
            InitialiseThreeDimensionalPlot();
            // must call this first.
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw, true);

            // need to initalise the viewer.
            if (!this.DesignMode) {
                // The viewer is only loaded at run time; in the designer the panel stays empty.
                UserControl viewerControl = GetViewer3DControl();
                if (viewerControl != null) {

                    viewerControl.Dock = DockStyle.Fill;
                    panel3D.Controls.Add(viewerControl);

                    // The control is already in the panel when this cast runs, so a viewer type
                    // that does not implement IModelViewer throws here after being added.
                    _viewerControl = (IModelViewer)viewerControl;

                    viewerControl.HelpRequested += new HelpEventHandler(viewerControl_HelpRequested);
                }
            }
        }

        private void viewerControl_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // Fetches the help service from the application's service container and shows a fixed
            // help topic for the viewer.
            var help = ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<FENVITEC.IP.UI.Services.Interfaces.IShowHelp>();
            help.Display(4922);
        }

        private static UserControl GetViewer3DControl() {
            // Any failure returns null and leaves the control without a viewer, for example a
            // missing assembly file, a type name that GetType cannot find (CreateInstance then
            // throws on the null type), an exception in the viewer's constructor or an object that
            // is not a UserControl.
            try {
                // Load the 3D viewer assembly from the application folder
                string rootDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                string assembly_path = Path.Combine(rootDir, "FENVITEC.Engine3D.dll");

                Assembly asm = Assembly.LoadFrom(assembly_path);
                Type t = asm.GetType("FENVITEC.Engine3D.Viewer.Viewer3DControl");

                object objViewerControl = Activator.CreateInstance(t);
                return (UserControl)objViewerControl;
            } catch {
                return null;
            }
        }
        /// <summary>
        ///   Initialises the plot variables.
        /// </summary>
        public void InitialiseThreeDimensionalPlot() {
            // Settings are created after the data and bound to it, so a fresh call also replaces
            // the settings and drops those given earlier to Fixup.
            plotData = new ThreeDimensionalPlotData();

            // create a settings
            plotDrawingSettings = new ThreeDimensionalPlotDrawingSettings(plotData);
        }

        protected void SetUp3DViewer()
        {
            // Must run after the field model and 3D viewer settings in Data are filled, since the
            // viewer is set up from them.
            _viewerControl.SetUp(this.Data.FieldModel, this.Data.ViewerSettings3D);
        }

        protected void Configure3DSettingsFrom2DSettings(IWellDiagram wellDiagram2D, PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering.WellDiagramDisplaySettings settings2D, FENVITEC.FieldModel.Settings.WellDiagramDisplaySettings settings3D)
        {
            // If any argument is null, settings3D is left as it was.
            if ((null == wellDiagram2D) || (null == settings2D) || (null == settings3D))
            {
                return;
            }

            // CylindricalSections will be the completions
            foreach (var what in wellDiagram2D.CylindricalSections)
            {
                // each of these reference OpenHoles and if the visible flags are set then the zone dia & property curve should be drawn
                var csgElement = what.FindElement(PlotElementType.Zone, PlotSectionType.Graphic);
                // Each section can have a zone graphic element and a zone value element; either
                // may be null and is then skipped.
                var csvElement = what.FindElement(PlotElementType.Zone, PlotSectionType.Value);

                WellDiagramDisplaySettingsItem zoneGraphicSection = null;
                WellDiagramDisplaySettingsItem zoneValueSection   = null;
                // Display sections are matched by comparing their Id string with the element Id's
                // string form; if several match, the last one wins.
                foreach (var options in settings2D.DisplaySections)
                {
                    if(null != csgElement)
                      if (options.Id == csgElement.Id.ToString())
                      {
                        zoneGraphicSection = options;
                      }

                    if (null != csvElement)
                      if (options.Id == csvElement.Id.ToString())
                      {
                        zoneValueSection = options;
                      }
                }

                // The element is visible if either matched section has Display set; a section with
                // no match counts as hidden.
                bool visible = false;
                if ((null != zoneGraphicSection) && zoneGraphicSection.Display)
                {
                    visible = true;
                }

                if ((null != zoneValueSection) && zoneValueSection.Display)
                {
                    visible = true;
                }

                // has to be one of these
                FENVITEC.FieldModel.Settings.WellDiagramElementType type = FENVITEC.FieldModel.Settings.WellDiagramElementType.PerforatedOpenHole;

                // Casing sections become lined wells and every other section type becomes a
                // perforated open hole.
                if( what.SectionType == CylindricalType.Casing )
                {
                  type = FENVITEC.FieldModel.Settings.WellDiagramElementType.LinedWell;
                }
                var settingsItem = new FENVITEC.FieldModel.Settings.WellDiagramElement(type, what.Id);
                settings3D.SetElementVisibleValue(settingsItem, visible);

                // The graphic section takes priority: if it has DisplayValues, diameter is plotted
                // from its CurveXDimension even when the value section also has DisplayValues. For
                // example, graphic Display false with DisplayValues true and value Display true
                // with DisplayValues true gives a visible element plotting diameter. When neither
                // section has DisplayValues, no plot settings are written and the element keeps
                // whatever settings3D already held.
                if ((null != zoneGraphicSection) && zoneGraphicSection.DisplayValues)
                {
                    var plotSettings = new FENVITEC.FieldModel.Settings.WellDiagramElementPlotSettings();

                    plotSettings.ElementPlotDataTypeValue = WellDiagramPlotDataType.Diameter;
                    plotSettings.ElementPlotDataXArrayIndexValue = zoneGraphicSection.CurveXDimension;

                    settings3D.SetElementPlotSettings(settingsItem, plotSettings);
                }
                else if ((null != zoneValueSection) && zoneValueSection.DisplayValues)
                {
                    var plotSettings = new FENVITEC.FieldModel.Settings.WellDiagramElementPlotSettings();

                    plotSettings.ElementPlotDataTypeValue = WellDiagramPlotDataType.Property;
                    plotSettings.ElementPlotDataXArrayIndexValue = zoneValueSection.CurveXDimension;
                    settings3D.SetElementPlotSettings(settingsItem, plotSettings);

                }
            }

            {
                // These are set by element type, not per section, from bit flags in the 2D render
                // mask: each is visible when its flag bit is set.
                bool trajectoryVisible = ((settings2D.ElementsToRender & ElementsToRender.Trajectory) != 0);
                settings3D.SetElementTypeVisibleValue(FENVITEC.FieldModel.Settings.WellDiagramElementType.WellTrajectory, trajectoryVisible);

                bool mudlogVisible = ((settings2D.ElementsToRender & ElementsToRender.Mudlog) != 0);
                settings3D.SetElementTypeVisibleValue(FENVITEC.FieldModel.Settings.WellDiagramElementType.Mudlog, mudlogVisible);
            }

        }

        /// <summary>
        /// Like the other forwarding methods below, this needs a viewer to have been loaded.
        /// </summary>
        protected void GotoDepth(double depth) {
            _viewerControl.GotoDepth(depth);
        }

        protected void ShowInterval(double top, double bottom, bool scrolling = false)
        {
            _viewerControl.ShowInterval(top, bottom, scrolling);
        }

        protected void OrientUp() {
            _viewerControl.OrientUp();
        }

        protected void OrientDefault() {
            _viewerControl.OrientDefault();
        }

        protected void SaveHome()
        {
            _viewerControl.SaveHome();
        }

        protected void CleanUp3DViewer()
        {
            if (null != _viewerControl)
            {
                _viewerControl.CleanUp();
            }
        }



        /// <summary>
        ///   Check if a paint of the control is necessary.
        /// </summary>
        /// <returns>true if a redraw is needed and false otherwiese</returns>
        private bool IsDrawNeeded() {
            // Both flags are tested on their own so that one call clears both; calling it uses up
            // the dirty state, and a second call returns false until data or settings change
            // again.
            bool drawNeeded = false;

            if (plotDrawingSettings.Dirty) {
                plotDrawingSettings.Dirty = false;
                drawNeeded = true;
            }
            if (plotData.Dirty) {
                plotData.Dirty = false;
                drawNeeded = true;
            }

            return drawNeeded;
        }

        /// <summary>
        /// Force the plot to redraw.
        /// </summary>
        public virtual void RedrawPlot() {
            // Passes null sender and arguments, so Redraw must not depend on them.
            Redraw(null, null);
        }

        
        /// <summary>
        /// Callback for the repaint message.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void PaintEventHandler(object sender, PaintEventArgs e) {
            Redraw(sender, e);
        }


        protected void Redraw(object sender, PaintEventArgs e) {
            
        }

        /// <summary>
        /// Only when a hard copy is being drawn to a metafile is the alpha forced to 255 while red,
        /// green and blue are kept; for example ARGB (128, 255, 0, 0) becomes (255, 255, 0, 0).
        /// Otherwise the colour is returned unchanged.
        /// </summary>
        public Color GetSafeDrawingColor(Color color) {
            if (hardCopyDraw && hardCopyDrawMetafile) {
                return Color.FromArgb(255, color);
            } else {
                return color;
            }
        }

        /// <summary>
        /// A mode for drawing circles within the plot.
        /// </summary>
        protected enum CircleDrawMode {
            /// <summary>
            /// Circle drawn as an outline.
            /// </summary>
            Outline,
            /// <summary>
            /// Circle drawn filled.
            /// </summary>
            Fill
        }

        /// <summary>
        /// While hardCopyDraw is set, the hard-copy pixel width from SetHardCopySize replaces the
        /// control's width.
        /// </summary>
        protected int CurrentDrawingWidth {
            get {
                if (hardCopyDraw) {
                    return this.hardCopyWidthPixels;
                } else {
                    return this.Width;
                }
            }
        }

        protected int CurrentDrawingHeight {
            get {
                if (hardCopyDraw) {
                    return this.hardCopyHeightPixels;
                } else {
                    return this.Height;
                }
            }
        }

        /// <summary>
        /// These 400 by 400 pixel defaults apply until SetHardCopySize is called.
        /// </summary>
        protected int hardCopyWidthPixels = 400;
        protected int hardCopyHeightPixels = 400;
        protected bool hardCopyDraw;
        protected bool hardCopyDrawMetafile;

        /// <summary>
        /// Height comes first in the arguments. Inches are converted with the screen DPI of this
        /// control and rounded up, so 2.5 inches at 96 DPI gives 240 pixels and 2.51 inches gives
        /// 241.
        /// </summary>
        protected void SetHardCopySize(double heightInches, double widthInches) {
            Graphics graphics = this.CreateGraphics();

            hardCopyHeightPixels = Convert.ToInt32(Math.Ceiling(heightInches * graphics.DpiY));
            hardCopyWidthPixels  = Convert.ToInt32(Math.Ceiling(widthInches * graphics.DpiX));
        }

        /// <summary>
        /// Takes the given settings object as this control's settings, binds it to the existing
        /// plotData, and only then clears the data, so the settings are fixed up before the data is
        /// emptied.
        /// </summary>
        public void Fixup(ThreeDimensionalPlotDrawingSettings plotDrawingSettings) {

            this.plotDrawingSettings = plotDrawingSettings;
            this.plotDrawingSettings.Fixup(this.plotData);

            this.plotData.Clear();
        }

        /// <summary>
        /// The inner panel fills the whole control and is where the viewer is docked; every Paint
        /// event is sent through PaintEventHandler to Redraw.
        /// </summary>
        private void InitializeComponent() {
            this.panel3D = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel3D
            // 
            this.panel3D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3D.Location = new System.Drawing.Point(0, 0);
            this.panel3D.Name = "panel3D";
            this.panel3D.Size = new System.Drawing.Size(456, 402);
            this.panel3D.TabIndex = 4;
            // 
            // ThreeDimensionalPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3D);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(75, 75);
            this.Name = "ThreeDimensionalPlot";
            this.Size = new System.Drawing.Size(456, 402);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintEventHandler);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The base Dispose also disposes child controls, including panel3D and the viewer inside
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3D;
    }
}
