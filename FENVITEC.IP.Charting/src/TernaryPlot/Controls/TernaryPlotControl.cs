/*
 * Shows a ternary plot inside a WinForms control and keeps it in step with the plot settings, the
 * open wells and user actions. Nearly every action (toolbar clicks, resizes, drag-and-drop of
 * curves, zone selector changes and events from the event aggregator) changes `settings` and then
 * calls UpdatePlot. UpdatePlot redraws the chart into the picture box, refreshes the status text
 * and zone selector, and calls the owner's change handler. Printing, clipboard copy and image
 * export build a separate chart at output size instead of reusing the on-screen one. The overlay
 * editor is a small state machine: `currentArea` is non-null only while an area is being drawn,
 * and ResetOverlayEditor returns it to idle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Charting.Properties;
using FENVITEC.IP.Charting.TernaryPlot.Helpers;
using FENVITEC.IP.Charting.TernaryPlot.Settings;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
using FENVITEC.IP.UI.WinForms.Components.Helpers;
using FENVITEC.IP.UI.WinForms.Components.ZoneSelector;
using PRIRORA.Common.Charting.General;
using PRIRORA.Common.Charting.Ternary;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Charting.TernaryPlot.Controls
{
    public partial class TernaryPlotControl : UserControl, ICompositablePlot, IHardCopyPlot
    {
        /// <summary>
        /// The sum of the three ternary values may exceed 1 by this much and still count as inside
        /// the axes, which absorbs floating point rounding.
        /// </summary>
        private const double WithinAxisBoundsTolerance = 0.0001;
        /// <summary>
        /// Point marker size for overlay polygons that are not being edited. Zero draws no vertex
        /// markers.
        /// </summary>
        private const int OverlayPointSizeRegularMode = 0;
        /// <summary>
        /// Point marker size for the polygon in `currentArea`, so its vertices are visible while it
        /// is drawn.
        /// </summary>
        private const int OverlayPointSizeEditMode = 5;

        /// <summary>
        /// Signature of the owner's callback, which is invoked after every redraw in UpdatePlot.
        /// </summary>
        public delegate void TernaryPlotChangedHandler();
        /// <summary>
        /// Set once in the private constructor and called unconditionally at the end of each
        /// UpdatePlot.
        /// </summary>
        private TernaryPlotChangedHandler TernaryPlotChanged;

        /// <summary>
        /// Created by the first UpdatePlot and then reused. It stays null until UpdatePlot has run
        /// once with non-null settings.
        /// </summary>
        private TernaryChart ternaryChart;

        // Stores all variable information about the Ternary Plot
        private TernaryPointInfo ternaryPointInfo;

        /// <summary>
        /// Points removed by undo from the area being drawn. Redo pops them in reverse removal
        /// order. The stack is cleared when a new point is clicked, a new area begins, or the
        /// editor resets.
        /// </summary>
        private readonly Stack<ChartValueTriplet> redoPoints = new Stack<ChartValueTriplet>();
        /// <summary>
        /// Current plot settings. They are replaced wholesale by clear and load actions, so no
        /// other object should cache a reference to them.
        /// </summary>
        private TernaryPlotSettings settings;
        /// <summary>
        /// Non-null only between Begin and the end, cancel or reset of an area edit. Mouse clicks
        /// add points only while it is set.
        /// </summary>
        private ChartPolygon currentArea;

        /// <summary>
        /// Shared UI setup for the public constructors, which assign `settings` afterwards. For
        /// that reason PopulatePointColourModeDropDown here sees null settings and shows the Well
        /// mode.
        /// </summary>
        private TernaryPlotControl(TernaryPlotChangedHandler ternaryPlotChangedHandler)
        {
            // Must run first, because every following call touches designer-created controls.
            InitializeComponent();
            // Builds the colour-mode menu once. Later redraws update only the caption.
            PopulatePointColourModeDropDown();
            // Runs after InitializeComponent, so these selector options override the values set in
            // the designer.
            InitialiseZoneSelector();
            // Registers the owner's callback before any constructor draws, because UpdatePlot
            // invokes it.
            TernaryPlotChanged += ternaryPlotChangedHandler;
            // Can't set this via UI designer as it will cause the control to resize incorrectly
            overlayEditorToolStrip.Visible = showOverlayEditorToolsBtn.Checked = false;
        }

        /// <summary>
        /// Builds a plot for a single well and draws it at once.
        /// </summary>
        public TernaryPlotControl(TernaryPlotChangedHandler ternaryPlotChangedHandler, IWell well)
            : this(ternaryPlotChangedHandler)
        {
            // Create New TernaryPlotSettings For The Well
            settings = new TernaryPlotSettings(well);
            // Subscribes to aggregator events and Resize. Dispose in the designer part undoes this
            // through UnsubscribeFromEvents.
            SubscribeToEvents();
            // Update Plot After Calling This Constructor
            ApplySettingsAndUpdatePlot();
        }

        /// <summary>
        /// Loads settings from a plot format file. Unlike the well constructor, it does not draw,
        /// so `ternaryChart` stays null until UpdatePlot is first called, for example by a Resize.
        /// </summary>
        public TernaryPlotControl(TernaryPlotChangedHandler ternaryPlotChangedHandler, string filePath)
            : this(ternaryPlotChangedHandler)
        {
            // Gets Settings From The File
            settings = TernaryPlotIOHelper.LoadSettings(filePath);
            // Resize is hooked here, so a resize after construction produces the first drawing.
            SubscribeToEvents();
        }

        /// <summary>
        /// Loads a format file but applies it to `overrideWell`. With `prompt:true`, LoadSettings
        /// may ask the user questions during construction.
        /// </summary>
        public TernaryPlotControl(TernaryPlotChangedHandler ternaryPlotChangedHandler, string filePath, IWell overrideWell)
            : this(ternaryPlotChangedHandler)
        {
            // Gets Settings From The File but uses the active well
            settings = TernaryPlotIOHelper.LoadSettings(filePath, overrideWell, prompt:true);
            // As with the file-only constructor, no drawing happens here.
            SubscribeToEvents();
        }

        /// <summary>
        /// Common finishing step after settings are replaced or edited. The UI toggles are synced
        /// first, so UpdatePlot sees the final panel and editor state.
        /// </summary>
        private void ApplySettingsAndUpdatePlot()
        {
            // Can open the zones panel or hide the overlay editor. Both change the layout before
            // the chart is sized to the picture box.
            SyncUiToSettings();
            UpdatePlot();
        }

        /// <summary>
        /// Only ever opens the zones panel here, never closes it. It opens when there is more than
        /// one well or points are coloured by zone, because the selector is then needed to
        /// distinguish them.
        /// </summary>
        public void SyncUiToSettings()
        {
            // A panel that is already open is left alone, even when neither condition holds.
            if (plotZonesSplitContainer.Panel2Collapsed)
            {
                // For example, two well settings, or one well in Zone colour mode, both open the
                // panel.
                if (settings.Well.Count > 1 || settings.General.PointColourMode == TernaryPlotPointColourMode.Zone)
                {
                    // Also sets ShowZonePanel, so the UpdateZoneSelector call inside UpdatePlot
                    // keeps the panel open.
                    SetZonesPanelVisibility(true);
                }
            }
            // With overlays switched off, an open editor toolbar would edit areas that are not
            // drawn, so it is closed.
            if (settings.General.OverlayDisplayMode == OverlayDisplayModeEnum.Off)
            {
                // This path also runs ResetOverlayEditor, which abandons any area being drawn and
                // redraws.
                SetOverlayEditorVisibility(false);
            }
        }

        /// <summary>
        /// Keeps the toolbar button, the settings flag and the split panel in agreement. Any change
        /// to zone panel visibility should go through here.
        /// </summary>
        private void SetZonesPanelVisibility(bool visible)
        {
            // Writing ShowZonePanel makes the choice persist with the settings, and
            // UpdateZoneSelector reads it back on every redraw.
            zonesBtn.Checked = settings.General.ShowZonePanel = visible;
            // A collapsed Panel2 hides the zone selector and gives the plot the full width.
            plotZonesSplitContainer.Panel2Collapsed = !visible;
        }

        /// <summary>
        /// Shows or hides the overlay toolbar and always resets the editor, so no half-drawn area
        /// stays in edit mode.
        /// </summary>
        private void SetOverlayEditorVisibility(bool visible)
        {
            // Set explicitly because this path does not come from the button's own CheckOnClick.
            showOverlayEditorToolsBtn.Checked = visible;
            overlayEditorToolStrip.Visible = visible;
            // Also triggers a redraw through ResetOverlayEditor.
            ResetOverlayEditor();
        }

        /// <summary>
        /// The single redraw path. It does nothing while settings are null, so a caller cannot
        /// force a chart before settings exist.
        /// </summary>
        private void UpdatePlot()
        {
            // Each step below reads `settings`, so the null check covers the whole sequence.
            if (settings != null)
            {
                // Runs before drawing because it can collapse or expand the zone panel, which
                // changes the picture box size used for the chart.
                UpdateZoneSelector();
                // Marker sizes must be set before the chart reads the overlay polygons.
                SetOverlayPointSizes();
                // The chart is sized to the picture box, so a resize or a splitter move needs a
                // redraw to fit the new area.
                if (ternaryChart == null)
                {
                    // if this is the first time updating, create the chart
                    ternaryChart = TernaryChartFactory.CreateTernaryChart(settings, ImageFormat.Bmp, 
                                           plotPicBox.Width, plotPicBox.Height, 
                                           TernaryPlotOutputType.Screen, out ternaryPointInfo);
                }
                else
                {
                    // otherwise, update it. More efficient to reuse.
                    TernaryChartFactory.UpdateTernaryChart(ternaryChart, settings, ImageFormat.Bmp, 
                                                           plotPicBox.Width, plotPicBox.Height, 
                                                           TernaryPlotOutputType.Screen, out ternaryPointInfo);    
                }
                // set background color
                plotPicBox.BackColor = TernaryPlotHelper.GetBackGroundColor(TernaryPlotOutputType.Screen, settings.Output);
                // The picture box centres the image. The mouse handlers subtract half of the size
                // difference to map screen points into chart coordinates.
                plotPicBox.Image = ternaryChart.GetChartImage();
                // Uses the ternaryPointInfo just produced by the chart factory.
                UpdateStatusText();  
                // The caption follows the settings, for example after a format file loads with a
                // different colour mode.
                UpdatePointColourModeDropDown();
                // Notifies the owner after the plot changes, including redraws caused by events
                // from other windows.
                TernaryPlotChanged();
            }
        }

        /// <summary>
        /// Enlarges the vertices of the area being drawn and hides the markers on all other
        /// polygons. The comparison is by reference, so an equal but distinct polygon is not
        /// treated as the current one.
        /// </summary>
        private void SetOverlayPointSizes()
        {
            foreach (var polygon in settings.Overlay)
            {
                // Once ResetOverlayEditor has set currentArea to null, every polygon gets the
                // regular size of 0.
                polygon.PointSize = ReferenceEquals(polygon, currentArea) ? OverlayPointSizeEditMode : OverlayPointSizeRegularMode;
            }
        }

        /// <summary>
        /// Toolbar entry point for the format dialog.
        /// </summary>
        private void settingsBtn_Click(object sender, EventArgs e)
        {
            // Delegates to the public method, so hosts can open the same dialog.
            ShowSettings();
        }

        /// <summary>
        /// Opens the settings dialog modally on the live General, Well and Output objects and
        /// passes ApplySettingsAndUpdatePlot as the callback it uses to apply changes.
        /// </summary>
        public void ShowSettings()
        {
            // The dialog receives the parts of `settings`, not copies made here, so its edits act
            // on the current plot settings.
            var form = new TernaryPlotSettingsForm(ApplySettingsAndUpdatePlot, settings.General, settings.Well, settings.Output );
            // Blocks until the dialog closes. Redraws happen only when the dialog calls back.
            form.ShowDialog();
        }

        /// <summary>
        /// Hooked in SubscribeToEvents, not in the designer, so it is removed again on Dispose.
        /// </summary>
        private void TernaryPlotControl_Resize(object sender, EventArgs e)
        {
            // Rebuilds the chart at the new picture box size. For file-loaded plots this can be
            // the first drawing.
            UpdatePlot();
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked by the time Click fires, so Checked holds the
        /// new state.
        /// </summary>
        private void showOverlayEditorToolsBtn_Click(object sender, EventArgs e)
        {
            // Showing the toolbar follows the button directly.
            overlayEditorToolStrip.Visible = showOverlayEditorToolsBtn.Checked;
            // Opening the editor while overlays are off switches the display mode to Custom, so
            // areas the user draws are rendered.
            if (showOverlayEditorToolsBtn.Checked && settings.General.OverlayDisplayMode == OverlayDisplayModeEnum.Off)
            {
                // Only Off is changed. Any other display mode is kept.
                settings.General.OverlayDisplayMode = OverlayDisplayModeEnum.Custom;
            }
            // Returns the editor to idle and redraws whether the toolbar was opened or closed.
            ResetOverlayEditor();
        }

        /// <summary>
        /// Asks for confirmation first, because the current format is replaced without saving.
        /// </summary>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            // Anything other than Yes leaves the plot untouched.
            if (MessageBox.Show(@"Clear Ternary Plot? Unsaved changes will be lost.",
                                @"Confirm",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Builds fresh settings with a null well argument, then clears areas on those new
                // settings.
                settings = new TernaryPlotSettings(null);
                // Resets the overlay editor state, including any area in progress, against the new
                // settings.
                ClearAreas();
                // Syncs the panels and redraws with the empty settings.
                ApplySettingsAndUpdatePlot();
            }
        }

        /// <summary>
        /// Handles both the split button face and its Load Format menu item.
        /// </summary>
        private void loadFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set by SelectLoadFormatFile to an empty string when the dialog is cancelled.
            string fileName;
            // Settings are replaced only when a file was chosen.
            if (SelectLoadFormatFile(out fileName))
            {
                // Loads the file as saved, keeping its own well references.
                settings = TernaryPlotIOHelper.LoadSettings(fileName);
                // Syncs the zone panel and overlay editor to the loaded settings before drawing.
                ApplySettingsAndUpdatePlot();
            }
        }

        /// <summary>
        /// Loads a format file but applies it to the connected database's active well.
        /// </summary>
        private void loadFormatActiveWellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filled by the dialog helper below.
            string fileName;
            // Cancelling the dialog keeps the current settings.
            if (SelectLoadFormatFile(out fileName))
            {
                // `prompt:true` lets LoadSettings ask the user questions while mapping the file
                // onto the active well.
                settings = TernaryPlotIOHelper.LoadSettings(fileName,
                                                            ServiceContainer.Instance.GetService<IDatabaseFactory>()
                                                                            .GetConnectedDatabase()
                                                                            .ActiveWell,
                                                            prompt:true);
                // Redraws with the replaced settings.
                ApplySettingsAndUpdatePlot();
            }
        }

        /// <summary>
        /// Shows the open dialog, starting in the database path. Returns true with the chosen path,
        /// or false with an empty string.
        /// </summary>
        private bool SelectLoadFormatFile(out string filename)
        {
            // CheckFileExists makes the dialog reject names of files that do not exist.
            var open = new OpenFileDialog
            {
                Filter = TernaryPlotIOHelper.XmlFilter,
                CheckFileExists = true,
                Title = @"Open Ternary Plot",
                InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().DatabasePath,
            };
            // Only OK counts as a selection.
            var result = open.ShowDialog() == DialogResult.OK;
            // An empty string on cancel keeps the out parameter defined.
            filename = result ? open.FileName : "";
            // Callers branch on this result, not on the file name.
            return result;
        }

        /// <summary>
        /// Saving needs an active well, which supplies the initial folder and is passed to
        /// SaveSettings.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            // The well is taken from the connected database at click time, not from the plot
            // settings.
            IWell well = new FenleVexAPI().GetService<IDatabaseFactory>().GetConnectedDatabase().ActiveWell;
            // Without an active well the click does nothing and no message is shown.
            if (well == null)
            {
                // Leaves without opening the save dialog.
                return;
            }
            // OverwritePrompt asks before an existing file is replaced.
            var save = new SaveFileDialog
                           {
                               Filter = TernaryPlotIOHelper.XmlFilter,
                               CheckFileExists = false,
                               OverwritePrompt = true,
                               Title = @"Save Ternary Plot",
                               InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().GetWellSavePath(well)
                           };
            // Cancelling writes nothing.
            if (save.ShowDialog() == DialogResult.OK)
            {
                // Writes the current settings, in memory, together with the active well.
                TernaryPlotIOHelper.SaveSettings(settings, well, save.FileName);
            }
        }

        /// <summary>
        /// Builds a separate chart for the clipboard instead of copying the on-screen bitmap, so
        /// the copy uses the output size and image styling.
        /// </summary>
        private void copyBtn_Click(object sender, EventArgs e)
        {
            // Receives point counts that the copy does not use.
            TernaryPointInfo info;
            // use a metafile for best results
            TernaryChart chart = TernaryChartFactory.CreateTernaryChart(settings, ImageFormat.Emf,
                                                                              settings.Output.ImageWidth,
                                                                              settings.Output.ImageWidth,
                                                                              TernaryPlotOutputType.Image,
                                                                              out info);
            // The clipboard gets this export chart, not the on-screen one.
            TernaryPlotIOHelper.CopyToClipboard(chart);
        }

        /// <summary>
        /// Exports the plot to a file whose format is chosen from the extension the user typed.
        /// </summary>
        private void saveImageBtn_Click(object sender, EventArgs e)
        {
            // The dialog starts in the database folder. The filter sets which extensions are
            // offered.
            var save = new SaveFileDialog
            {
                Filter = TernaryPlotIOHelper.SaveImageFilter,
                CheckFileExists = false,
                OverwritePrompt = true,
                Title = "Save Ternary Plot Image",
                InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().DatabasePath
            };
            // Cancelling skips all rendering.
            if (save.ShowDialog() == DialogResult.OK)
            {
                // The try keeps the wait cursor from sticking if rendering or saving throws.
                try
                {
                    // Rendering at output size can be slow, so the busy cursor is shown.
                    Cursor = Cursors.WaitCursor;
                    // For example, "plot.PNG" gives ".PNG", which maps to Png.
                    ImageFormat format = GetImageFormat(Path.GetExtension(save.FileName));
                    // Receives point counts that the export does not use.
                    TernaryPointInfo info;
                    // As with the clipboard copy, the image is square, with ImageWidth pixels on
                    // each side.
                    TernaryChart chart = TernaryChartFactory.CreateTernaryChart(settings, format,
                                                                                      settings.Output.ImageWidth,
                                                                                      settings.Output.ImageWidth,
                                                                                      TernaryPlotOutputType.Image,
                                                                                      out info);
                    // With openFileAfterSave set, SaveImage is asked to open the saved file
                    // afterwards.
                    TernaryPlotIOHelper.SaveImage(chart, save.FileName, openFileAfterSave:true);
                }
                finally
                {
                    // Runs on both success and failure.
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Used as the hard copy header title through PlotHeaderTitle, and anywhere the control is
        /// shown as text.
        /// </summary>
        public override string ToString()
        {
            // The title is built from the current settings, so it changes when the settings are
            // replaced.
            return TernaryPlotHelper.PlotTitle(settings);
        }

        /// <summary>
        /// Maps a file extension to a GDI+ image format. The comparison ignores case, and null or
        /// unlisted extensions fall back to Bmp.
        /// </summary>
        private ImageFormat GetImageFormat(string type)
        {
            // The null-conditional turns a null extension into a null switch value, which reaches
            // the default case.
            switch (type?.ToLowerInvariant())
            {
                // ".EMF" also matches because the text was lowercased.
                case ".emf":
                    return ImageFormat.Emf;
                // Only ".jpg" is recognised. ".jpeg" falls to the default Bmp.
                case ".jpg":
                    return ImageFormat.Jpeg;
                // The PNG case.
                case ".png":
                    return ImageFormat.Png;
                // Only ".tif" is recognised. ".tiff" falls to the default Bmp.
                case ".tif":
                    return ImageFormat.Tiff;
                // The GIF case.
                case ".gif":
                    return ImageFormat.Gif;
                // Explicit Bmp case, which gives the same result as the default.
                case ".bmp":
                    return ImageFormat.Bmp;
                // Any other extension, or none.
                default:
                    // Bmp is the fallback format.
                    return ImageFormat.Bmp;
            }
        }

        /// <summary>
        /// Prints through the designer's shared PrintDocument, so the printer settings chosen in
        /// the dialog apply to it.
        /// </summary>
        private void printBtn_Click(object sender, EventArgs e)
        {
            // Binding the document lets the dialog write the chosen printer and page settings onto
            // it.
            var print = new PrintDialog {Document = ternaryPrintDocument};
            // Cancelling does not print.
            if (print.ShowDialog() == DialogResult.OK)
            {
                // Print raises PrintPage below once per page.
                ternaryPrintDocument.Print();
            }
        }

        /// <summary>
        /// Page rendering is delegated to the compositor, which reads the header, footer and image
        /// members of this control.
        /// </summary>
        private void ternaryPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Passes this control as the plot whose hard copy members are composed onto the page.
            HardCopyPlotCompositor.PrintPlotToPage(this, e);
        }

        /// <summary>
        /// Live readout while the mouse moves over the plot.
        /// </summary>
        private void plotPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The coordinates are relative to the picture box, not the chart image.
            UpdateStatusText(e.X, e.Y);
        }

        /// <summary>
        /// Shows only the point counts, or a single space when counts are turned off.
        /// </summary>
        private void UpdateStatusText()
        {
            // Relies on ternaryPointInfo having been set by a previous UpdatePlot.
            ternaryPlotStatusInfo.Text = settings.General.ShowStatusInfoPointCounts ? ternaryPointInfo.ToString() : " ";
        }

        /// <summary>
        /// Builds the status text from the point counts and, when enabled, the ternary percentages
        /// under the cursor.
        /// </summary>
        private void UpdateStatusText(int x, int y)
        {
            // Parts are appended in order: counts first, then percentages.
            var sb = new StringBuilder();
            // Counts come from ternaryPointInfo.ToString().
            if (settings.General.ShowStatusInfoPointCounts)
            {
                // Appended through its ToString.
                sb.Append(ternaryPointInfo);
            }
            // The percentage readout needs the chart, which maps pixels to ternary values.
            if (settings.General.ShowStatusInfoPercentages)
            {
                // Removes the centring offset. For example, a 578 pixel wide picture box and a 380
                // pixel image give (578-380)/2 = 99, so mouse x 200 becomes chart x 101.
                x = x - (plotPicBox.Width - ternaryChart.ChartImageSize.Width) / 2;
                // Same correction for the vertical centring offset.
                y = y - (plotPicBox.Height - ternaryChart.ChartImageSize.Height) / 2;
                // Converts chart pixels to A, B and C fractions.
                ChartValueTriplet tv = ternaryChart.MouseLocationToTernPoint(x, y);
                // Positions whose values sum past 1 plus the tolerance get no readout.
                if (WithinAxisBounds(tv))
                {
                    // Axis labels come from the first well only, and only when its curves are
                    // valid. Otherwise the plain letters are used.
                    bool hasCurves = settings.Well != null && settings.Well.Count > 0 && settings.Well[0].IsValid(false);
                    // Display name of the first well's A curve.
                    var a = hasCurves ? settings.Well[0].ACurve.Curve.DisplayName : "A";
                    // Display name of the first well's B curve.
                    var b = hasCurves ? settings.Well[0].BCurve.Curve.DisplayName : "B";
                    // Display name of the first well's C curve.
                    var c = hasCurves ? settings.Well[0].CCurve.Curve.DisplayName : "C";
                    // The separator is added only when both parts are present.
                    if (settings.General.ShowStatusInfoPointCounts)
                    {
                        // Separates the counts from the percentages.
                        sb.Append(" | ");
                    }
                    // P1 shows one decimal as a percent in the current culture, so 0.253 is shown
                    // as about 25.3 %.
                    sb.Append($"{a}: {tv.ValueA:P1}, {b}: {tv.ValueB:P1}, {c}: {tv.ValueC:P1}");
                }
            }
            // A single space replaces empty text when neither part is enabled.
            ternaryPlotStatusInfo.Text = sb.Length > 0 ? sb.ToString() : " ";
        }

        /// <summary>
        /// Checks only the sum of the three values against 1 plus the tolerance. For example, a sum
        /// of 1.00005 passes and 1.001 fails.
        /// </summary>
        private static bool WithinAxisBounds(ChartValueTriplet tv)
        {
            // The sum is compared with a strict less-than.
            return (tv.ValueA + tv.ValueB + tv.ValueC) < (1.0+WithinAxisBoundsTolerance);   //allow a tolerance for floating pt errors
        }

        #region Event Handling

        /// <summary>
        /// Every subscription here has a matching Unsubscribe in UnsubscribeFromEvents. Add or
        /// remove them in pairs, or disposed controls will keep receiving events.
        /// </summary>
        private void SubscribeToEvents()
        {
            // Resize is hooked here, so it is paired with the unsubscribe on Dispose.
            this.Resize += TernaryPlotControl_Resize;
            // Handle REMOVALS from Well
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<WellClosingEvent>().Subscribe(WellClosing);
            // Handle Name/Data Changes
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveChangedEvent>().Subscribe(CurveChanged);
            // Keeps curve names in settings and labels current.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveNameChangedEvent>().Subscribe(CurveRenamed);
            // Drops curves from the settings before they are deleted.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveDeletingEvent>().Subscribe(CurveDeleting);
            // Curve set renames are applied curve by curve in the handler.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveSetRenamedEvent>().Subscribe(CurveSetRenamed);
            // Curve set deletions are removed curve by curve in the handler.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveSetDeletingEvent>().Subscribe(CurveSetDeleting);
            // Global refresh request.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UpdateAllWindowsEvent>().Subscribe(UpdateAllWindows);
        }

        /// <summary>
        /// Called from Dispose, so the event aggregator no longer holds references to this control.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            // Mirrors the Resize subscription.
            this.Resize -= TernaryPlotControl_Resize;
            // Handle REMOVALS from Well
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<WellClosingEvent>().Unsubscribe(WellClosing);
            // Handle Name/Data Changes
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveChangedEvent>().Unsubscribe(CurveChanged);
            // Each line mirrors one line in SubscribeToEvents.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveNameChangedEvent>().Unsubscribe(CurveRenamed);
            // Mirror of the CurveDeleting subscription.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveDeletingEvent>().Unsubscribe(CurveDeleting);
            // Mirror of the CurveSetRenamed subscription.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveSetRenamedEvent>().Unsubscribe(CurveSetRenamed);
            // Mirror of the CurveSetDeleting subscription.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<CurveSetDeletingEvent>().Unsubscribe(CurveSetDeleting);
            // Mirror of the UpdateAllWindows subscription.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UpdateAllWindowsEvent>().Unsubscribe(UpdateAllWindows);
        }

        /// <summary>
        /// Removes the closing well from the plot. When no wells are left, Fixup runs on the
        /// settings before the redraw.
        /// </summary>
        private void WellClosing(WellEventArgs e)
        {
            // Runs for every closing well, whether or not it is in this plot.
            settings.RemoveWell(e.Well);
            // Fixup runs only when the last well is gone.
            if (settings.Well.Count == 0)
                settings.Fixup();
            // Always redraws, even when the well was not part of this plot.
            UpdatePlot();
        }

        /// <summary>
        /// Redraws only when the changed curve is used by this plot.
        /// </summary>
        private void CurveChanged(CurveEventArgs e)
        {
            // Other plots' curves are ignored.
            if (settings.ContainsCurve(e.Curve))
                UpdatePlot();
        }

        /// <summary>
        /// RenameCurveSettings returns true when it changed these settings, and only then is there
        /// a redraw.
        /// </summary>
        private void CurveRenamed(CurveEventArgs e)
        {
            // A redraw is needed because labels may show the curve name.
            if (settings.RenameCurveSettings(e.Curve))
                UpdatePlot();
        }

        /// <summary>
        /// Runs before the curve is deleted, so the settings stop referencing it first.
        /// </summary>
        private void CurveDeleting(CurveEventArgs e)
        {
            // Redraws only when something was removed.
            if (settings.RemoveCurveSettings(e.Curve))
                UpdatePlot();
        }

        /// <summary>
        /// Applies a curve set rename to each of its curves and redraws once.
        /// </summary>
        private void CurveSetRenamed(CurveSetEventArgs e)
        {
            // Set when any single curve changed.
            bool anyChange = false;
            // `|=` does not short-circuit, so every curve is processed even after the first
            // change.
            foreach (var cv in e.CurveSet.Curves)
                anyChange |= settings.RenameCurveSettings(cv);
            // One redraw for the whole set.
            if (anyChange) 
                UpdatePlot();
        }

        /// <summary>
        /// Removes each curve of a set that is being deleted, then redraws once.
        /// </summary>
        private void CurveSetDeleting(CurveSetEventArgs e)
        {
            // Set when any single curve was removed.
            bool anyChange = false;
            // Again, each curve is removed even after the first true result.
            foreach (var cv in e.CurveSet.Curves)
                anyChange |= settings.RemoveCurveSettings(cv);
            // No redraw when none of the set's curves were used.
            if (anyChange) 
                UpdatePlot();
        }

        /// <summary>
        /// Unconditional refresh requested by the application.
        /// </summary>
        private void UpdateAllWindows(UpdateAllWindowsEventArgs e)
        {
            // Redraws from the current settings.
            UpdatePlot();
        }

        #endregion

        #region Drag and Drop
        /// <summary>
        /// Accepts only curve drags, shown as Copy. Anything else shows the no-drop cursor.
        /// </summary>
        private void TernaryPlotControl_DragOver(object sender, DragEventArgs e)
        {
            // The item type is decided by DragDropHelper from the drag data.
            e.Effect = DragDropHelper.GetTypeFromDragEventArgs(e) == DragDropHelper.DragItemType.Curve 
                            ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Assigns a dropped curve to A, B, C or Z according to where it lands relative to the
        /// triangle.
        /// </summary>
        private void TernaryPlotControl_DragDrop(object sender, DragEventArgs e)
        {
            // Without settings there is nothing to assign to.
            if (settings == null)
                return;

            // Only the first dragged item is used.
            var draggedItems = DragDropHelper.GetItemsFromDragEventArgs(e);
            // An empty or missing list skips assignment but still redraws.
            if (draggedItems != null && draggedItems.Count > 0)
            {
                // A first item that is not an ICurve cancels the drop.
                var srcCrv = draggedItems[0] as ICurve;
                // Leaves without a redraw.
                if (srcCrv == null)
                    return;
                // The curve's own well, used to offer adding it to the plot.
                IWell well = srcCrv.CurveSet.Well;
                // If the user declines, the curve is still copied into the existing wells' slots
                // below.
                if (settings.Well.Find(w => w.Well == well) == null)
                    if (MessageBox.Show($"Well {well.Identity.ExtendedPwi} is not currently included in plot. Add well?",
                                    @"Confirm",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                        settings.Well.Add(new TernaryPlotWellSettings(well));

                // Every well setting receives the curve in the same slot, through CopyFrom with
                // that setting's own well.
                foreach (TernaryPlotWellSettings wellSettings in settings.Well)
                {
                    // Screen coordinates from the drag event are converted to picture box
                    // coordinates.
                    Point pt = plotPicBox.PointToClient(new Point(e.X, e.Y));
                    // Removes the centring offset, as in the mouse handlers.
                    int x = pt.X - (plotPicBox.Width - ternaryChart.ChartImageSize.Width) / 2;
                    // Vertical offset correction.
                    int y = pt.Y - (plotPicBox.Height - ternaryChart.ChartImageSize.Height) / 2;
                    // The tests run in order: below the base is C, left of the left edge is B,
                    // right of the right edge is A, and anywhere else, including inside the
                    // triangle, is Z.
                    if (PointIsCCurve(y))
                        wellSettings.CCurve.CopyFrom(srcCrv, wellSettings.Well);
                    else if (PointIsBCurve(x, y))
                        wellSettings.BCurve.CopyFrom(srcCrv, wellSettings.Well);
                    else if (PointIsACurve(x, y))
                        wellSettings.ACurve.CopyFrom(srcCrv, wellSettings.Well);
                    else
                        wellSettings.ZCurve.CopyFrom(srcCrv, wellSettings.Well);
                }
            }
            // Redraws after any assignment, or with no change.
            UpdatePlot();
        }

        /// <summary>
        /// True when the drop point is on the positive side of the line from the bottom right
        /// corner to the apex. For example, with the right corner at (300,300), apex (160,20) and
        /// point (300,100), the result is (-140)(-200) - (-280)(0) = 28000, which is positive, so
        /// A. The inside point (160,200) gives -25200, so not A.
        /// </summary>
        private bool PointIsACurve(int dropX, int dropY)
        {
            return (PointPositionRelativeToLine(new Point(ternaryChart.MarginLeft + ternaryChart.BaseLength, ternaryChart.ChartImageSize.Height - ternaryChart.MarginBottom),
                    new Point(ternaryChart.ChartImageSize.Width / 2, ternaryChart.MarginTop),
                    new Point(dropX, dropY)) > 0);
        }

        /// <summary>
        /// True when the point is on the negative side of the line from the bottom left corner to
        /// the apex. For example, with the left corner at (20,300), apex (160,20) and point
        /// (20,100), the result is 140 × (-200) = -28000, so B.
        /// </summary>
        private bool PointIsBCurve(int dropX, int dropY)
        {
            return (PointPositionRelativeToLine(new Point(ternaryChart.MarginLeft, ternaryChart.ChartImageSize.Height - ternaryChart.MarginBottom), 
                    new Point(ternaryChart.ChartImageSize.Width / 2, ternaryChart.MarginTop),
                    new Point(dropX, dropY)) < 0);
        }

        /// <summary>
        /// Image y grows downward, so a y greater than the base line means below the triangle.
        /// </summary>
        private bool PointIsCCurve(int dropY)
        {
            return dropY > ternaryChart.ChartImageSize.Height - ternaryChart.MarginBottom;
        }

        /// <summary>
        /// Sign of the two dimensional cross product of the line direction and the vector to the
        /// point: 1, -1, or 0 when the point lies on the line. For example, a start (0,0), end
        /// (10,0) and point (5,3) give 10×3 - 0×5 = 30, so 1.
        /// </summary>
        private int PointPositionRelativeToLine(Point lineStart, Point lineEnd, Point point)
        {
            // if == 0 then point is on the line
            int pos = (lineEnd.X - lineStart.X) * (point.Y - lineStart.Y) - (lineEnd.Y - lineStart.Y) * (point.X - lineStart.X);
            // pos cannot be zero in the inner test, so it returns -1 for every negative value.
            return (pos == 0) ? 0 : (pos <= 0 ? -1 : 1);
        }

        #endregion

        #region HardCopyPlot

        #region ICompositablePlot Members

        /// <summary>
        /// The compositor uses the same title text as ToString.
        /// </summary>
        public string PlotHeaderTitle
        {
            // Built from the current settings.
            get { return ToString(); }
        }

        /// <summary>
        /// A new Font is created on every read.
        /// </summary>
        public Font HardCopyHeaderFont
        {
            // Bold 10 point Tahoma for the header.
            get { return new Font("Tahoma", 10f, FontStyle.Bold); }
        }

        /// <summary>
        /// A new Font is created on every read.
        /// </summary>
        public Font HardCopyFooterFont
        {
            // Regular 8 point Tahoma for the footer.
            get { return new Font("Tahoma", 8f, FontStyle.Regular); }
        }

        /// <summary>
        /// Footer pairs: five point counts from the last redraw, then a block for each valid well
        /// with its name, its interval or zone set, and its curves.
        /// </summary>
        public List<KeyValuePair<string, string>> GetFooterValues(ICompositablePlot plot)
        {
            // The counts come from the on-screen chart's ternaryPointInfo, not from a chart
            // rendered for print.
            var footerValues = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Points: Total ", ternaryPointInfo.Total.ToString()),
                new KeyValuePair<string, string>("Points: Plotted", ternaryPointInfo.Plotted.ToString()),
                new KeyValuePair<string, string>("Points: Discriminated", ternaryPointInfo.Discriminated.ToString()),
                new KeyValuePair<string, string>("Points: Nulls", ternaryPointInfo.Nulls.ToString()),
                new KeyValuePair<string, string>("Points: Outliers", ternaryPointInfo.Outliers.ToString())
            };

            // Wells that fail IsValid(false) or have no well object are left out of the footer.
            foreach( var wellSet in settings.Well)
            {
                // Both checks must pass.
                if (wellSet.IsValid(false) && wellSet.Well != null)
                {
                    // Each valid well starts its block with the well name.
                    footerValues.Add(new KeyValuePair<string, string>("Well", wellSet.Well.Identity.WellName));
                    // Without zone settings, neither the interval nor the zone lines are written.
                    if (wellSet.Zones != null)
                    {
                        // Well colour mode shows the depth interval. Any other mode shows the zone
                        // set and visible zones.
                        if (settings.General.PointColourMode == TernaryPlotPointColourMode.Well)
                            footerValues.Add(new KeyValuePair<string, string>("Interval", wellSet.IntervalWithUnitsLabel));
                        else
                        {
                            // The zone set name, for the non-Well colour modes.
                            footerValues.Add(new KeyValuePair<string, string>("Zone Set", wellSet.Zones.ZoneSetName));
                            // Label listing the visible zones.
                            footerValues.Add(new KeyValuePair<string, string>("Zones", wellSet.Zones.VisibleZonesLabel));
                        }
                    }
                    // Curve keys are prefixed with the well name, so keys from several wells stay
                    // distinct.
                    footerValues.Add(new KeyValuePair<string, string>(wellSet.Well.Identity.WellName + " Curve A", wellSet.ACurve.ToString()));
                    // The B curve entry.
                    footerValues.Add(new KeyValuePair<string, string>(wellSet.Well.Identity.WellName + " Curve B", wellSet.BCurve.ToString()));
                    // The C curve entry.
                    footerValues.Add(new KeyValuePair<string, string>(wellSet.Well.Identity.WellName + " Curve C", wellSet.CCurve.ToString()));
                    // The Z curve line appears only when IsValid(true) also holds.
                    if (wellSet.IsValid(true))
                    {
                        // The Z curve entry.
                        footerValues.Add(new KeyValuePair<string, string>(wellSet.Well.Identity.WellName + " Curve Z", wellSet.ZCurve.ToString()));
                    }
                }
            }

            // The list keeps insertion order, which is the footer's display order.
            return footerValues; 
        }

        /// <summary>
        /// Renders a print-quality chart at the hard copy width converted to pixels with this
        /// control's Graphics.
        /// </summary>
        public Bitmap HardCopyAsBitmap
        {
            get
            {
                // Inches are converted to pixels using this control's Graphics.
                int width = TernaryPlotIOHelper.GetWidthInPixels(CreateGraphics(), settings.Output.HardCopy.WidthInches);
                // Height uses the width value too, so the bitmap is square.
                int height = TernaryPlotIOHelper.GetWidthInPixels(CreateGraphics(), settings.Output.HardCopy.WidthInches); // Always want this square
                // Receives point counts that this image does not use.
                TernaryPointInfo info = null;
                // The Print output type selects print styling instead of screen styling.
                var chart = TernaryChartFactory.CreateTernaryChart(settings, ImageFormat.Bmp, width, height, TernaryPlotOutputType.Print, out info);
                // Returns the image cast to Bitmap.
                return chart.GetChartImage() as Bitmap;
            }
        }

        /// <summary>
        /// Same as HardCopyAsBitmap but rendered as an EMF metafile.
        /// </summary>
        public Metafile HardCopyAsMetafile
        {
            // Sizing follows the bitmap version.
            get
            {
                // Width from the hard copy inches.
                int width = TernaryPlotIOHelper.GetWidthInPixels(CreateGraphics(), settings.Output.HardCopy.WidthInches);
                // Square, as for the bitmap.
                int height = TernaryPlotIOHelper.GetWidthInPixels(CreateGraphics(), settings.Output.HardCopy.WidthInches); // Always want this square
                // Receives point counts that this image does not use.
                TernaryPointInfo info = null;
                // Emf makes GetChartImage produce vector output.
                TernaryChart chart = TernaryChartFactory.CreateTernaryChart(settings, ImageFormat.Emf, width, height, TernaryPlotOutputType.Print, out info);
                // Returns the image cast to Metafile.
                return chart.GetChartImage() as Metafile;
            }
        }

        /// <summary>
        /// Returns null when there are no settings or no output section, instead of throwing.
        /// </summary>
        public IHardCopySettings HardCopySettings
        {
            // Both levels are checked before HardCopy is read.
            get { return settings != null && settings.Output != null ? settings.Output.HardCopy : null; }
        }

        #endregion
        #endregion

        #region Custom Area Overlay

        /// <summary>
        /// Starts drawing a new polygon. It is added to the overlay at once, so each clicked point
        /// is drawn as it is added.
        /// </summary>
        private void beginAreaBtn_Click(object sender, EventArgs e)
        {
            // Redo entries from an earlier area must not leak into this one.
            redoPoints.Clear();
            // Create a new area
            currentArea = new ChartPolygon
            {
                Text = "Area " + (ternaryChart.PolygonCount + 1),
                Color = Color.LightGray,
                PointSize = OverlayPointSizeEditMode
            };
            // The area is part of the settings from now on. Cancel and empty ends remove it.
            settings.Overlay.Add(currentArea);
            // Enable Options
            beginAreaBtn.Enabled = undoPointBtn.Enabled = redoPointBtn.Enabled = importOverlayBtn.Enabled = exportOverlayBtn.Enabled = false;
            // These are the exits from edit mode.
            endAreaBtn.Enabled = cancelAreaBtn.Enabled = true;
        }

        /// <summary>
        /// Adds a vertex to the area being drawn. Clicks outside edit mode do nothing.
        /// </summary>
        private void plotPicBox_MouseClick(object sender, MouseEventArgs e)
        {
            // If within an area definition we want to add more points
            if (currentArea != null)
            {
                // Right click finishes the area, with the same checks as the End button.
                if (e.Button == MouseButtons.Right)
                {
                    // Right click ends the area edit
                    EndEditArea();
                }
                else
                {
                    // Removes the picture box centring offset before converting to ternary values.
                    int x = e.X - (plotPicBox.Width - ternaryChart.ChartImageSize.Width) / 2;
                    // Vertical offset correction.
                    int y = e.Y - (plotPicBox.Height - ternaryChart.ChartImageSize.Height) / 2;
                    // Pixel to A, B and C fractions.
                    ChartValueTriplet tv = ternaryChart.MouseLocationToTernPoint(x, y);
                    // Clicks outside the axes are ignored.
                    if (WithinAxisBounds(tv))
                    {
                        // check to see if they want to snap to the grid
                        if (overlaySnapToGridMenuItem.Checked)
                            tv.SnapToGrid(1f/ternaryChart.NumberOfAxisIntervals);
                        // A new triplet is built from the values, so the stored point is separate
                        // from the one returned by the chart.
                        currentArea.AddPoint(new ChartValueTriplet(tv.ValueA, tv.ValueB, tv.ValueC));
                        // Redraws so the new vertex appears with edit-size markers.
                        UpdatePlot();
                        // There is now at least one point to undo.
                        undoPointBtn.Enabled = true;
                        // A new point makes the undone points stale, so redo is cleared.
                        redoPointBtn.Enabled = false;
                        // Clears the redo history to match the disabled button.
                        redoPoints.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Same finishing logic as a right click.
        /// </summary>
        private void endAreaBtn_Click(object sender, EventArgs e)
        {
            // Delegates to EndEditArea.
            EndEditArea();
        }

        /// <summary>
        /// Ending with no points discards silently. Ending with 1 or 2 points asks first, because a
        /// polygon needs 3. With 3 or more points the area dialog opens, and edit mode ends only if
        /// it returns OK.
        /// </summary>
        private void EndEditArea()
        {
            // Nothing was drawn, so the area is removed without asking.
            if (currentArea.Points.Count == 0)
            {
                // Removes the area and resets the editor.
                CancelCurrentArea();
            }
            else if (currentArea.Points.Count < 3)
            {
                // Answering No keeps edit mode on, so more points can be added.
                if (MessageBox.Show("Overlay area is incomplete. Discard edit?",
                                    "Confirm",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Removes the incomplete area.
                    CancelCurrentArea();
                }
            }
            else if (ConfigureArea(currentArea))
            {
                // A cancelled dialog leaves the area still open for editing.
                ResetOverlayEditor();
            }
        }

        /// <summary>
        /// Discards the area being drawn.
        /// </summary>
        private void cancelAreaBtn_Click(object sender, EventArgs e)
        {
            // Delegates to CancelCurrentArea.
            CancelCurrentArea();
        }

        /// <summary>
        /// Removes the in-progress polygon from the overlay, then returns the editor to idle.
        /// </summary>
        private void CancelCurrentArea()
        {
            // Removes by reference to the current area.
            settings.Overlay.Remove(currentArea);
            // Also clears currentArea and redraws.
            ResetOverlayEditor();
        }

        /// <summary>
        /// Moves the last vertex onto the redo stack.
        /// </summary>
        private void undoPointBtn_Click(object sender, EventArgs e)
        {
            // Guard for an empty area.
            if (currentArea.Points.Count == 0)
                return;
            // The last point added.
            ChartValueTriplet point = currentArea.Points[currentArea.Points.Count - 1];
            // Removes the point by value from the point list.
            currentArea.Points.Remove(point);
            // Redo can restore this point.
            redoPoints.Push(point);
            // There is now something to redo.
            redoPointBtn.Enabled = true;
            // Undo stays enabled while points remain.
            undoPointBtn.Enabled = currentArea.Points.Count > 0;
            // Redraws the shortened polygon.
            UpdatePlot();
        }

        /// <summary>
        /// Restores the most recently undone point. For example, undoing p3 then p2 pushes p3 and
        /// p2, and redo restores p2 and then p3 in their original order.
        /// </summary>
        private void redoPointBtn_Click(object sender, EventArgs e)
        {
            // Pops only while the stack has entries.
            if (redoPoints.Count > 0)
            {
                // The point is appended to the end of the polygon again.
                currentArea.Points.Add(redoPoints.Pop());
            }
            // Disabled once the stack is empty.
            redoPointBtn.Enabled = redoPoints.Count > 0;
            // The restored point can be undone again.
            undoPointBtn.Enabled = true;
            // Redraws with the restored point.
            UpdatePlot();
        }

        /// <summary>
        /// Removes all overlay areas after confirmation. With no areas there is no prompt and no
        /// change.
        /// </summary>
        private void newOverlayBtn_Click(object sender, EventArgs e)
        {
            // The early return covers both an empty overlay and a No answer.
            if (settings.Overlay.Count == 0 || MessageBox.Show(@"Remove all overlay areas?",
                    @"Confirm",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                return;
            // Confirmed, so every area is removed.
            ClearAreas();
        }

        /// <summary>
        /// Empties the overlay list and resets the editor, which also redraws.
        /// </summary>
        private void ClearAreas()
        {
            // Any area being drawn is removed along with the rest.
            settings.Overlay.Clear();
            // Rebuilds the empty Edit and Remove menus and redraws.
            ResetOverlayEditor();
        }

        /// <summary>
        /// Loads polygons from an overlay file into settings.Overlay.
        /// </summary>
        private void importOverlayBtn_Click(object sender, EventArgs e)
        {
            // CheckFileExists is false, so the dialog itself accepts names that do not exist.
            OpenFileDialog open = new OpenFileDialog
                                        {
                                            Filter = TernaryPlotIOHelper.OverlayFileFilter,
                                            CheckFileExists = false,
                                            Title = @"Import Ternary Plot Overlay File",
                                            InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().DatabasePath
                                        };
            // Cancelling leaves the overlay unchanged.
            if (open.ShowDialog() == DialogResult.OK)
            {
                // The polygons are loaded into the existing overlay collection.
                BaseChart.LoadPolygons(open.FileName, settings.Overlay);
                // Fixup runs on the loaded polygons before they are listed or drawn.
                settings.FixupOverlay();
                // Rebuilds the menus to include the imported areas and redraws.
                ResetOverlayEditor();
            }
        }

        /// <summary>
        /// Writes the current overlay polygons to a file.
        /// </summary>
        private void exportOverlayBtn_Click(object sender, EventArgs e)
        {
            // Asks before overwriting an existing file.
            SaveFileDialog save = new SaveFileDialog
                                        {
                                            Filter = TernaryPlotIOHelper.OverlayFileFilter,
                                            CheckFileExists = false,
                                            OverwritePrompt = true,
                                            Title = @"Export Ternary Plot Overlay File",
                                            InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().DatabasePath
                                        };
            // Cancelling writes nothing.
            if (save.ShowDialog() == DialogResult.OK)
            {
                // Fixup runs before writing, so the saved polygons are the fixed-up ones.
                settings.FixupOverlay();
                // Writes all current overlay polygons.
                BaseChart.SavePolygons(save.FileName, settings.Overlay);
                // Returns the editor to idle, ending any area in progress.
                ResetOverlayEditor();
            }
        }

        /// <summary>
        /// The single way back to idle: resets the buttons, ends area editing, fixes up the
        /// overlay, clears redo, rebuilds the area menus and redraws.
        /// </summary>
        private void ResetOverlayEditor()
        {
            // The idle state enables only the buttons that start or transfer areas.
            beginAreaBtn.Enabled = importOverlayBtn.Enabled = exportOverlayBtn.Enabled = true;
            // The edit-mode buttons are all disabled.
            endAreaBtn.Enabled = cancelAreaBtn.Enabled = undoPointBtn.Enabled = redoPointBtn.Enabled = false;
            // Shrinks the markers of the area that just stopped being edited.
            if (currentArea != null)
                currentArea.PointSize = OverlayPointSizeRegularMode;
            // Ends edit mode, so mouse clicks stop adding points.
            this.currentArea = null;
            // Fixup runs on every reset, so polygons stay fixed up after each edit.
            settings.FixupOverlay();
            // Undo history belongs to a single area edit.
            redoPoints.Clear();
            // The menus must match the list after fixup, because menu indexes map to overlay
            // indexes.
            PopulateOverlayDropDowns();
            // Redraws with the new state.
            UpdatePlot();
        }

        /// <summary>
        /// Rebuilds the Edit and Remove menus with one item per overlay polygon, in list order. The
        /// click handlers rely on a menu item's index matching its polygon's index in
        /// settings.Overlay.
        /// </summary>
        private void PopulateOverlayDropDowns()
        {
            // Old items are removed, so entries for deleted areas go away.
            editAreasBtn.DropDownItems.Clear();
            // Same for the Remove menu.
            removeAreasBtn.DropDownItems.Clear();
            // One entry per area, in list order.
            for (int i = 0; i < settings.Overlay.Count; i++)
            {
                // The item text is the polygon's ToString.
                editAreasBtn.DropDownItems.Add(new ToolStripMenuItem(settings.Overlay[i].ToString(), null, EditOverlayAreaMenuItem_Click));
                // The Remove menu gets a matching entry at the same index.
                removeAreasBtn.DropDownItems.Add(new ToolStripMenuItem(settings.Overlay[i].ToString(), null, RemoveOverlayAreaMenuItem_Click));
            }
            // Both menus are disabled when there are no areas.
            editAreasBtn.Enabled = removeAreasBtn.Enabled = editAreasBtn.DropDownItems.Count > 0;
        }

        /// <summary>
        /// Opens the area dialog for the polygon at the clicked item's index, then resets the
        /// editor whatever the result.
        /// </summary>
        private void EditOverlayAreaMenuItem_Click(object sender, EventArgs e)
        {
            // Finds the item's position, which equals the polygon's position in the overlay list.
            int index = editAreasBtn.DropDownItems.IndexOf(sender as ToolStripItem);
            // Guards against the list having shrunk since the menu was built.
            if (index < settings.Overlay.Count)
            {
                // Polygon at the same index.
                ChartPolygon polygon = settings.Overlay[index];
                // A null entry is skipped.
                if (polygon != null)
                    ConfigureArea(polygon);
            }
            // Runs even if the dialog was cancelled, which also ends any area being drawn.
            ResetOverlayEditor();  
        }

        /// <summary>
        /// Removes the polygon at the clicked item's index after confirmation.
        /// </summary>
        private void RemoveOverlayAreaMenuItem_Click(object sender, EventArgs e)
        {
            // Menu index equals overlay index.
            int index = removeAreasBtn.DropDownItems.IndexOf(sender as ToolStripItem);
            // Confirms using the area's Text.
            if (index < settings.Overlay.Count &&
                MessageBox.Show("Remove area " + settings.Overlay[index].Text, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                settings.Overlay.RemoveAt(index);
            // Rebuilds the menus so later indexes stay aligned after a removal.
            ResetOverlayEditor();
        }

        /// <summary>
        /// Shows the area properties dialog modally. The plot redraws whatever the result, and the
        /// method returns true only for OK.
        /// </summary>
        private bool ConfigureArea(ChartPolygon area)
        {
            // The dialog edits the polygon in place.
            DialogResult result = new TernaryPlotOverlayAreaForm(area).ShowDialog();
            // Redraws even after Cancel, because the dialog works on the live polygon.
            UpdatePlot();
            // Callers use OK to decide whether editing has finished.
            return result == DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// Opens the plot's help.
        /// </summary>
        private void helpBtn_Click(object sender, EventArgs e)
        {
            // Delegated to the helper.
            TernaryPlotHelper.ShowHelp();
        }

        #region Zone Selector Region

        /// <summary>
        /// Runs after InitializeComponent, so SelectWhenActive, ShowCumulativeSetLabel and
        /// PreventActiveZoneChange replace the designer values.
        /// </summary>
        private void InitialiseZoneSelector()
        {
            // Several zones can be selected at once.
            ternaryZoneSelector.MultiZone = true;
            // Overrides the designer value of false.
            ternaryZoneSelector.SelectWhenActive = true;
            // Overrides the designer value of true.
            ternaryZoneSelector.ShowCumulativeSetLabel = false;
            // Adds the all-zones checkbox.
            ternaryZoneSelector.AllZoneCheckBox = true;
            // Allows switching between single and multi zone.
            ternaryZoneSelector.AllowSingleMultiZoneToggle = true;
            // Overrides the designer value of false.
            ternaryZoneSelector.PreventActiveZoneChange = true;
        }

        /// <summary>
        /// Applies ShowZonePanel and, when the panel is shown, rebuilds the selector with one
        /// source per well.
        /// </summary>
        private void UpdateZoneSelector()
        {
            // show or hide zone panel
            SetZonesPanelVisibility(settings.General.ShowZonePanel);
            // A hidden panel is not repopulated.
            if (!settings.General.ShowZonePanel)
                return;

            // True as soon as any well has a zone set with at least one zone.
            bool wellsHaveZones = WellsHaveZones(settings);

            // Spreadsheet mode only when there are zones to list.
            ternaryZoneSelector.Mode = wellsHaveZones ? ZoneSelectorMode.Spreadsheet : ZoneSelectorMode.NoZoneNoSpreadsheet;
            // In Zone colour mode, points are coloured by zone, so well colours are not shown.
            ternaryZoneSelector.DisplayWellColor = settings.General.PointColourMode != TernaryPlotPointColourMode.Zone;
            // Shading follows the same rule as well colour.
            ternaryZoneSelector.DisplayWellShading = settings.General.PointColourMode != TernaryPlotPointColourMode.Zone;

            // A new list for this refresh.
            List<SelectorDataSource> sources = new List<SelectorDataSource>();
            // The list is empty here already.
            sources.Clear();
            // Skips sources when there are no wells.
            if (settings != null && settings.Well != null)
            {
                // Wells with no well object are skipped.
                foreach (TernaryPlotWellSettings wellSetting in settings.Well)
                {
                    // Only wells with a well object get a source.
                    if (wellSetting.Well != null)
                    {
                        // The zone set name is used as the label only when zones exist.
                        string zoneSetLabel = wellsHaveZones ? wellSetting.Zones.ZoneSetName : "";
                        // The well settings object is stored as the Tag, which
                        // ternaryZoneSelector_VisibilityChanged reads back.
                        SelectorDataSource source = new SelectorDataSource(wellSetting.Well, zoneSetLabel, wellSetting)
                        {
                            WellColor = wellSetting.PointColor,
                            Visible = wellsHaveZones || wellSetting.ShowData
                        };
                        // add the visible zones if we are using zone mode
                        if (wellsHaveZones && wellSetting.ShowData)
                        {
                            // Visible zones are copied only when zones exist and the well's data
                            // is shown.
                            foreach (int zoneNumber in wellSetting.Zones.VisibleZones)
                                source.VisibleZones.Add(zoneNumber);
                        }

                        // One source per well.
                        sources.Add(source);
                    }
                }
            }
            // The selector is refilled from the new list.
            ternaryZoneSelector.Populate(sources);
        }

        /// <summary>
        /// Returns true on the first zone set with a zone count above zero. Null settings, null
        /// wells or no zones give false.
        /// </summary>
        private bool WellsHaveZones(TernaryPlotSettings settings)
        {
            // Null settings or wells give false.
            if (settings != null && settings.Well != null)
            {
                // Stops at the first zone set that has zones.
                foreach (TernaryPlotWellSettings wellSetting in settings.Well)
                    if (wellSetting.Well != null)
                        foreach (IZoneSet zoneSet in wellSetting.Well.ZoneSets)
                            if (zoneSet.ZoneCount > 0)
                                return true;
            }
            // No zone set had zones.
            return false;
        }

        /// <summary>
        /// Fills the colour-mode menu with the formatted enum names. TogglePointColourMode relies
        /// on RemoveSpacesFromString turning this text back into a name Enum.Parse accepts.
        /// </summary>
        private void PopulatePointColourModeDropDown()
        {
            // Clears old items.
            pointColourModeDropDown.DropDownItems.Clear();
            // One item per enum value.
            foreach (string item in NiceStringFormatter.AddSpacesBeforeCapsInStrings(Enum.GetNames(typeof(TernaryPlotPointColourMode))))
            {
                // Each item calls TogglePointColourMode.
                pointColourModeDropDown.DropDownItems.Add(new ToolStripMenuItem(item, null, TogglePointColourMode));
            }
            // Shows the default caption before settings exist.
            UpdatePointColourModeDropDown();
        }

        /// <summary>
        /// The caption uses the raw enum name. It falls back to Well when settings or General is
        /// missing, as in the private constructor.
        /// </summary>
        private void UpdatePointColourModeDropDown()
        {
            // The current mode, or the Well fallback.
            pointColourModeDropDown.Text = (settings != null && settings.General != null) 
                                                ? settings.General.PointColourMode.ToString() 
                                                : TernaryPlotPointColourMode.Well.ToString();
        }

        /// <summary>
        /// Sets the colour mode from the clicked item's text and redraws.
        /// </summary>
        private void TogglePointColourMode(object sender, EventArgs e)
        {
            // The caption shows the formatted name until UpdatePlot rewrites it with the raw enum
            // name.
            pointColourModeDropDown.Text = (sender as ToolStripItem).Text;
            // An item text that does not map back to an enum name makes Enum.Parse throw.
            settings.General.PointColourMode = (TernaryPlotPointColourMode)Enum.Parse(typeof(TernaryPlotPointColourMode), NiceStringFormatter.RemoveSpacesFromString(pointColourModeDropDown.Text));  
            UpdatePlot();  // want to try and preserve zone selections, well colors, etc., hence the update call here instead of a reset settings
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked. The redraw applies it through
        /// UpdateZoneSelector and SetZonesPanelVisibility.
        /// </summary>
        private void zonesBtn_Click(object sender, EventArgs e)
        {
            // If they toggle the zone panel we need to update the Settings and re-create the Plot..
            settings.General.ShowZonePanel = zonesBtn.Checked;
            // Also resizes the chart for the new panel width.
            UpdatePlot();
        }

        /// <summary>
        /// Copies the selector state back into the well settings, then redraws.
        /// </summary>
        private void ternaryZoneSelector_VisibilityChanged(object sender, DataSourceEventArgs e)
        {
            // Each changed source is processed.
            foreach (SelectorDataSource source in e.DataSources)
            {
                // does nothing if the source.Tag is not an instance of TernaryPlotWellSettings
                var well = source.Tag as TernaryPlotWellSettings;
                // Sources whose Tag is not well settings are skipped.
                if (well != null)
                {
                    // In Zone mode every well stays shown and zones control visibility. Otherwise
                    // the source's Visible flag sets ShowData.
                    well.ShowData = (settings.General.PointColourMode == TernaryPlotPointColourMode.Zone || source.Visible);
                    // Only Zone mode copies zone choices.
                    if (settings.General.PointColourMode == TernaryPlotPointColourMode.Zone)
                    {
                        // The selector's zones replace the stored list.
                        well.Zones.VisibleZones.Clear();
                        // Copied one by one.
                        foreach (int zone in source.VisibleZones)
                            well.Zones.VisibleZones.Add(zone);
                    }
                }
            }
            // Redraws with the new visibility.
            UpdatePlot();
        }

        /// <summary>
        /// Fires after the user drags the splitter between the plot and the zone panel.
        /// </summary>
        private void plotZonesSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Want to update the Plot when the Zone Picker Panel Size Changes so the Fonts can Scale Accordingly
            UpdatePlot();
        }

        /// <summary>
        /// Passes the live chart and settings to the helper, which works from the current overlay.
        /// </summary>
        private void createTextCurveBtn_Click(object sender, EventArgs e)
        {
            // Uses the chart as last drawn.
            TernaryPlotHelper.CreateTextCurveFromOverlay(ternaryChart, settings);
        }
        #endregion
    }
}
