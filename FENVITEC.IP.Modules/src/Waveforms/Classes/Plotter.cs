/*
 * Builds and tracks the log plots used to review waveform-processing sessions. One shared instance
 * creates a plot for a session and fills it with tracks, VDL images, waveforms and slowness curves
 * according to the requested plot type, and it records every plot it manages together with that
 * type. Plot stores the session and processing interface, creates and registers the plot, sets up
 * the shared curve edit tools and editing palette, then either loads a template or builds gamma
 * and depth tracks in code before adding the type-specific content and refreshing. Most track
 * builders first look for a track by title, so tracks a template already supplies are not added
 * twice. The curve edit tools call back into AddFirstBreakToTracks and
 * UpdateActivePlotWaveformAndVDLScales, ChangePlot switches their selection mode to match the
 * active plot, and a plot-closed event subscription removes closed plots from the map.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.Events;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.API.UI.WaveData;
using FENVITEC.IP.Drawing;
using FENVITEC.IP.DTDeDisp;
using FENVITEC.IP.Events;
using FENVITEC.IP.Logging;
using FENVITEC.IP.MiniPlots;
using FENVITEC.IP.Modules.Waveforms.Forms;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using FENVITEC.IP.Modules.Waveforms.Properties;
using FENVITEC.IP.Modules.Waveforms.Search;
using FENVITEC.IP.Modules.Waveforms.Utilities;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Charting;
using FENVITEC.IP.Utils;
using FENVITEC.Utils;
using FENVITEC.IP.Util;
using PRIRORA.Common.EventAggregation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FENVITEC.IP.Modules.Waveforms.Classes {
    /// <summary>
    /// Holds the plotting state shared across sessions: the plot factory, the map of managed plots,
    /// the one set of curve edit tools with their palette, and the session and processing interface
    /// from the most recent Plot call.
    /// </summary>
    public class Plotter : IDisposable {
        private const float _defaultPlottedWaveformSpacing = 5;
        private const int _defaultFirstBreakTimeLineThickness = 1;

        /// <summary>
        /// Set on the first read of Instance and kept from then on; the constructor is protected,
        /// so code outside this class and its subclasses reaches the object only through Instance.
        /// </summary>
        private static Plotter _instance;
        /// <summary>
        /// Editing form built around _curveEditTools; it is rebuilt by CreateEditToolsAndEditingUI
        /// when its Created flag is false.
        /// </summary>
        private LogPlotEditingPalette _logEditingPalette;
        /// <summary>
        /// Created on the first Plot call that has a session and reused by every later plot; its
        /// PlotSelectionMode is switched between VDL and FirstBreak by Plot and ChangePlot.
        /// </summary>
        private CurveEditToolSelection _curveEditTools;
        /// <summary>
        /// Fetched once in the constructor; CreatePlot uses it to build plots, and ActivePlot tells
        /// ChangePlot, RefreshPlot and the scale update which plot the user is on.
        /// </summary>
        private IPlotFactory factory;
        private IWell _well;
        /// <summary>
        /// Every plot this class manages, mapped to the plot type it was built as; the type decides
        /// whether the edit tools work on first breaks or VDLs for that plot.
        /// </summary>
        private Dictionary<IPlot, PlotType> _logPlots;
        /// <summary>
        /// The session from the latest successful Plot call; GenerateFinalAndSmoothCurves passes it
        /// to the processing interface.
        /// </summary>
        private Session _activeSession;
        /// <summary>
        /// Set together with _activeSession in Plot; also read at click time by the anisotropy wave
        /// button, so the button uses whichever interface was stored last.
        /// </summary>
        private MatlabInterface _matlabInterface;

        #region Plotter Types
        /// <summary>
        /// Stored as the value in _logPlots; only FirstBreak changes behaviour after creation, by
        /// putting the edit tools into first-break mode.
        /// </summary>
        public enum PlotType {
            Basic = 0,
            FirstBreak = 1,
            Vendor = 2,
            Reflections = 3,
            Anisotropy = 4,
        }
        #endregion

        #region Constructor and Destructor and Dispose
        /// <summary>
        /// The factory is looked up once here, and the plot-closed subscription is made here, so a
        /// closed plot is dropped from _logPlots for the life of the instance.
        /// </summary>
        protected Plotter() {
            _logPlots = new Dictionary<IPlot, PlotType>();
            factory = ServiceContainer.Instance.GetService<IPlotFactory>();

            SubscribeToEvents();
        }

        public static Plotter Instance {
            get {
                // Lazy creation on the first read; there is no locking around the null check.
                if (_instance == null) {
                    _instance = new Plotter();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Managed cleanup (event unsubscription, palette, edit tools, plot map) runs only when
        /// disposing is true; the finalizer path only clears the two session references.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                UnSubScribeToEvents();

                // Area selection was switched on for each plot by AddAndActivatePlot, so it is
                // switched off here before the map is cleared.
                foreach (var keyValuePair in _logPlots) {
                    keyValuePair.Key.EnableAreaSelection = false;
                }
                if (_logEditingPalette != null) {
                    _logEditingPalette.Close();
                }
                _logEditingPalette = null;
                if (_curveEditTools != null) {
                    _curveEditTools.Dispose();
                }
                _curveEditTools = null;
                _logPlots.Clear();
            }

            // These two assignments sit outside the disposing check, so they also run when called
            // from the finalizer.
            _matlabInterface = null;
            _activeSession = null;
        }

        ~Plotter() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            // The finalizer is suppressed because Dispose(true) has already done all the cleanup
            // the finalizer would do.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Properties
        public IWell Well {
            get {
                return _well;
            }
            set {
                _well = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers that change it change the set of
        /// plots this class manages.
        /// </summary>
        public Dictionary<IPlot, PlotType> Plots {
            get {
                return _logPlots;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// A null plot or one already in the map is ignored, so the type recorded first for a plot
        /// is kept and area selection is enabled once.
        /// </summary>
        public void AddAndActivatePlot(IPlot plot, PlotType type) {
            if (plot != null && !_logPlots.ContainsKey(plot)) {
                plot.EnableAreaSelection = true;
                _logPlots.Add(plot, type);
            }
        }

        /// <summary>
        /// Only a plot that was in the map is deactivated; its custom buttons are also cleared so a
        /// later anisotropy build can add the regenerate button again.
        /// </summary>
        public void RemoveAndDeactivatePlot(IPlot plot) {
            if (_logPlots.Remove(plot)) {

                plot.EnableAreaSelection = false;
                if (plot.CustomButtons.Any()) {
                    plot.CustomButtons.Clear();
                }
            }
        }

        /// <summary>
        /// Builds a complete plot of the given type for the session; with a null session or
        /// interface it returns before changing any state.
        /// </summary>
        public void Plot(Session session, PlotType plotType, MatlabInterface matlabInterface) {
            if (session == null || matlabInterface == null) {
                return;
            }

            // These must be stored before CreateEditToolsAndEditingUI, which does nothing when
            // _activeSession is null, and before the anisotropy button, whose click handler reads
            // the stored interface.
            this._activeSession = session;
            this._matlabInterface = matlabInterface;

            // Create the plot
            IPlot newPlot = CreatePlot(session.Well, plotType);
            // CreatePlot returns null for a well-less session or when the factory throws; nothing
            // else is built in that case.
            if (newPlot == null) {
                return;
            }

            // Runs before the switch because the FirstBreak case writes to _curveEditTools, which
            // this call creates on first use; it also resets the selection mode to VDL.
            CreateEditToolsAndEditingUI();

            // Folder for plot templates; a case that loads a template appends the tool's template
            // file name to this path.
            string plotFileName = TemplateManager.GetPlotsPath();
            switch (plotType) {
                case PlotType.Basic:
                    // Plot the primary content
                    if (string.IsNullOrEmpty(session.DefinedTool.PlotFileNameBasic) || session.Well.DatabaseNumber < 0) {
                        // Fallback when the tool names no basic template or the well has a
                        // negative database number: the gamma and depth tracks are built in code
                        // instead of loaded.
                        AddGammaTrack(newPlot, session, 2);
                        AddDepthTrack(newPlot, session);
                    }
                    else {
                        plotFileName += session.DefinedTool.PlotFileNameBasic;
                        newPlot.LoadPlotFormat(plotFileName);
                    }

                    // Add the standard tracks
                    AddZoneTrack(newPlot, session, 0.35f);
                    AddDTComparisonTrack(newPlot, session, 2);
                    // With forAniso false PlotModalVDLs only plots modes whose names do not
                    // contain SHEAR.
                    PlotModalVDLs(newPlot, session, 2, "BGR.pal", true, false);
                    AddOverViewTrack(newPlot, session);
                    // Adds TT curves to the existing Depth track, so it has to run after the Depth
                    // track is built or loaded from the template; it adds no track of its own.
                    AddTTtoDepthTrack(newPlot, session);
                    break;
                case PlotType.FirstBreak:
                    // Plot the primary content
                    if (string.IsNullOrEmpty(session.DefinedTool.PlotFileNameBasic) || session.Well.DatabaseNumber < 0) {
                        AddGammaTrack(newPlot, session, 2);
                        AddDepthTrack(newPlot, session);
                    }
                    else {
                        plotFileName += session.DefinedTool.PlotFileNameBasic;
                        newPlot.LoadPlotFormat(plotFileName);
                    }

                    // Add the standard tracks
                    AddZoneTrack(newPlot, session, 0.35f);

                    // Tell the edit tools we're plotting for first breaks
                    _curveEditTools.PlotSelectionMode = CurveEditToolSelection.PlotSelection.FirstBreak;
                    // Set after CreateEditToolsAndEditingUI has put the tools into VDL mode, so
                    // the FirstBreak selection mode set just above is the one that remains.
                    _curveEditTools.AddNewlyCreatedCurvesToTrack = true;
                    AddFirstBreakDTComparisonTrack(newPlot, session, 2);
                    PlotFirstBreakWaves(newPlot, session, 2);
                    AddOverViewTrack(newPlot, session);
                    break;
                case PlotType.Vendor:
                    // A vendor plot needs its own template; without one the method returns before
                    // the edit UI is reinitialised and before any refresh.
                    if (string.IsNullOrEmpty(session.DefinedTool.PlotFileNameVendor) || session.Well.DatabaseNumber < 0) {
                        return;
                    }

                    // Plot the primary content
                    plotFileName += session.DefinedTool.PlotFileNameVendor;
                    newPlot.LoadPlotFormat(plotFileName);
                    // After the template is loaded, curve names left unresolved are prefixed with
                    // the session curve set so they can be found.
                    RenamePlotCurvesFromTemplate(newPlot, session);
                    // Users cannot add content to vendor plots
                    break;

                // Reflection plots reuse the basic template or fallback, then add the caliper
                // image track and reflection VDLs with their recorder waves.
                case PlotType.Reflections:
                    // Plot the primary content
                    if (string.IsNullOrEmpty(session.DefinedTool.PlotFileNameBasic) || session.Well.DatabaseNumber < 0) {
                        AddGammaTrack(newPlot, session, 2);
                        AddDepthTrack(newPlot, session);
                    }
                    else {
                        plotFileName += session.DefinedTool.PlotFileNameBasic;
                        newPlot.LoadPlotFormat(plotFileName);
                    }

                    // Add the standard tracks
                    AddZoneTrack(newPlot, session, 0.35f);
                    AddCaliperMirrorTrack(newPlot, session, 1f, "Brown.pal");
                    PlotReflectionVDLs(newPlot, session, 2, "BGR.pal", "EarthDark.pal", true);
                    AddOverViewTrack(newPlot, session);
                    break;

                case PlotType.Anisotropy:
                    // The anisotropy plot checks its own template name, not the basic one, before
                    // falling back to gamma and depth tracks.
                    if (string.IsNullOrEmpty(session.DefinedTool.PlotFileNameAnisotropy) || session.Well.DatabaseNumber < 0) {
                        AddGammaTrack(newPlot, session, 2);
                        AddDepthTrack(newPlot, session);
                    }
                    else {
                        plotFileName += session.DefinedTool.PlotFileNameAnisotropy;
                        newPlot.LoadPlotFormat(plotFileName);
                    }

                    // Add the standard tracks
                    AddZoneTrack(newPlot, session, 0.35f);
                    AddDTComparisonTrack(newPlot, session, 2);
                    AddAnisoComparisonTrack(newPlot, session, 2);
                    PlotAnisoWaves(newPlot, session, 2);
                    PlotAnisoVDLs(newPlot, session, 2, "BGR.pal", true);
                    PlotAnisoRosePlot(newPlot, session, 2, true);
                    // With forAniso true only shear modes are plotted, the opposite selection to
                    // the Basic case.
                    PlotModalVDLs(newPlot, session, 2, "BGR.pal", true, true);
                    PlotAnisoFVDL2CrossOverWaves(newPlot, session, 2, "BGR.pal", true);
                    AddOverViewTrack(newPlot, session);

                    // Adds the regenerate button only if the plot has no custom buttons yet.
                    AddAnisoWaveCreationButtonToPlot(newPlot, session);
                    break;
                // An unknown plot type returns after the plot has been created and registered,
                // without edit UI reinitialisation or refresh.
                default:
                    return;
            }
            
            // Reinitialised after all tracks exist so the editing UI sees the plot's final
            // content, then the plot is redrawn.
            _curveEditTools.ReInitEditingUI();
            RefreshPlot(newPlot);
        }

        /// <summary>
        /// Reinitialises the editing UI for the current tool; before the first Plot call there are
        /// no edit tools and nothing happens.
        /// </summary>
        public void ChangeTool() {
            if (_curveEditTools != null) {
                _curveEditTools.ReInitEditingUI();
            }
        }

        /// <summary>
        /// Runs the final processing step only after Plot has stored a session and interface.
        /// </summary>
        public void GenerateFinalAndSmoothCurves() {
            if (_activeSession != null && _matlabInterface != null) {
                _matlabInterface.Final(_activeSession);
            }
        }

        /// <summary>
        /// Keeps the edit tools' selection mode in step with the plot the user is now on; any
        /// missing factory, active plot or edit tools makes this a no-op.
        /// </summary>
        public void ChangePlot() {
            if (factory == null) {
                return;
            }
            else if (factory.ActivePlot == null) {
                return;
            }
            else if (_curveEditTools == null) {
                return;
            }

            // A plot this class did not build leaves the selection mode as it was; FirstBreak
            // plots select first-break editing and every other managed type selects VDL editing.
            if (_logPlots.ContainsKey(factory.ActivePlot)) {
                if (_logPlots[factory.ActivePlot] == PlotType.FirstBreak) {
                    _curveEditTools.PlotSelectionMode = CurveEditToolSelection.PlotSelection.FirstBreak;
                }
                else {
                    _curveEditTools.PlotSelectionMode = CurveEditToolSelection.PlotSelection.VDL;
                }
            }
        }

        /// <summary>
        /// Refreshes whatever plot the factory reports as active; the private overload ignores a
        /// null plot.
        /// </summary>
        public void RefreshPlot() {
            if (factory != null) {
                RefreshPlot(factory.ActivePlot);
            }
        }

        /// <summary>
        /// This method is used when first break waves are manually created by the user.
        /// Since possibility exists for the user to change which slowness curve belongs
        ///  to which track and a new wave could be created with reference to a new slowness curve,
        ///  we need to fix 
        ///  - the scales of the wave 
        ///  - the scales of the VDL 
        ///  so that the matching VDL stays synchronized with the new waveform added to the track.
        /// </summary>
        public void UpdateActivePlotWaveformAndVDLScales() {
            // Each of these guards returns before touching scales, so only plots this class
            // manages and registered in _logPlots are changed.
            if (factory == null) {
                return;
            }
            else if (factory.ActivePlot == null) {
                return;
            }
            else if (!_logPlots.ContainsKey(factory.ActivePlot)) {
                return;
            }

            // First-break plots update every track that has a VDL, including its waveforms; other
            // plot types update only STC and FSVDL2 VDL tracks and leave waveforms alone.
            bool updateFirstBreakTracks = (_logPlots[factory.ActivePlot] == PlotType.FirstBreak);
            if (updateFirstBreakTracks) {
                #region First Break Tracks
                foreach (ITrack aTrack in factory.ActivePlot.Tracks) {
                    // The as-cast yields null for a track that is not a TTrack; GetVDLSettings
                    // returning null is what marks a track without a VDL.
                    Plotting.TTrack castedTrack = aTrack as Plotting.TTrack;

                    // VDL scale is on the track
                    VDLSettings vdlSettings = castedTrack.GetVDLSettings();
                    if (vdlSettings != null) {
                        // There is a VDL on this track.  Change its scales
                        castedTrack.VDLLeftSc = (float)_curveEditTools.LeftScale;
                        castedTrack.VDLRightSc = (float)_curveEditTools.RightScale;

                        // Now loop through all the waveforms on this track and update their scales
                        foreach (Plotting.TWaveForm wave in castedTrack.WVFList) {
                            wave.WVFLeftSc = (float)_curveEditTools.LeftScale;
                            wave.WVFRightSc = (float)_curveEditTools.RightScale;
                        }

                        // Now also update the curve scale too.
                        foreach (ICurve curve in castedTrack.Curves) {
                            if (curve != null) {
                                // Frame curves for the VDL are considered part of the VDL.  Update these curves too.
                                curve.LScale = _curveEditTools.LeftScale;
                                curve.RScale = _curveEditTools.RightScale;

                                // Call update scales to increment this counter
                                castedTrack.UpdateScales(curve);
                            }
                        }
                    }
                }
                #endregion
            }
            else{
                #region VDL Tracks
                foreach (ITrack aTrack in factory.ActivePlot.Tracks) {
                    Plotting.TTrack castedTrack = aTrack as Plotting.TTrack;
                    VDLSettings vdlSettings = castedTrack.GetVDLSettings();
                    if (vdlSettings != null) {
                        // Matched by substring of the VDL curve's full name, so any curve whose
                        // name contains STC or FSVDL2 has its track rescaled.
                        if (vdlSettings.Curve.FullName.IndexOf("STC") > -1 || vdlSettings.Curve.FullName.IndexOf("FSVDL2") > -1) {

                            // VDL scale is on the track
                            // There is a VDL on this track.  Change its scales
                            castedTrack.VDLLeftSc = (float)_curveEditTools.LeftScale;
                            castedTrack.VDLRightSc = (float)_curveEditTools.RightScale;

                            // Now also update the curve scale too.
                            foreach (ICurve curve in castedTrack.Curves) {
                                if (curve != null) {
                                    // Frame curves for the VDL are considered part of the VDL.  Update these curves too.
                                    curve.LScale = _curveEditTools.LeftScale;
                                    curve.RScale = _curveEditTools.RightScale;

                                    // Call update scales to increment this counter
                                    castedTrack.UpdateScales(curve);
                                }
                            }
                        }
                    }
                }
                #endregion
            }

            // Refresh the plot
            RefreshPlot(factory.ActivePlot);
        }

        /// <summary>
        /// Scales the new break curve to the first waveform already on the track and colours it by
        /// wave number, then mirrors it onto the SFA Comparison track of the same plot.
        /// </summary>
        public void AddFirstBreakToTracks(Plotting.TTrack track, ICurve fbCurve, ICurve waveform) {
            // This method gets called by the curve edit tools when the user adds in a new break.

            CurveScale arriveScale = CreateFirstBreakArriveCurveScale(track);
            // Colour comes from the wave number inside the waveform's display name, so the break
            // on the track and on the comparison track match.
            CurveDisplay arriveDisplay = CreateFirstBreakArriveCurveDisplay(waveform);

            // Add it to the appropriate track
            track.AddDataCurve(fbCurve, arriveScale, arriveDisplay);

            // Add it to the DT comparison track
            AddFirstBreakCurveToBreakComparisonTrack(track.ParentPlot, fbCurve, waveform);
        }
        #endregion

        #region Creation Methods

        /// <summary>
        /// Creates the initial plot that houses all the tracks.
        /// It is left up to the caller to add the content to the plot
        /// </summary>
        IPlot CreatePlot(IWell well, PlotType type) {
            // A null well gives no plot, and Plot stops.
            if (well == null) {
                return null;
            }

            IPlot newPlot = null;
            try {
                // The plot is built on the well's default curve set depth curve; any exception
                // from the factory is caught below and reported as a null plot.
                newPlot = factory.CreatePlot(new LogPlotCreationSettings(well) { DepthCurve = well.DefaultCurveSet.DepthCurve });
            }
            catch (Exception) {
                return null;
            }

            // Registers the new plot in _logPlots and enables area selection before any content is
            // added.
            AddAndActivatePlot(newPlot, type);
            return newPlot;
        }

        /// <summary>
        /// If we have active sessions running, load the curve edit tools and the log edit palette forms
        /// </summary>
        void CreateEditToolsAndEditingUI() {
            // Without an active session no edit tools are built, so Plot must store the session
            // first.
            if (_activeSession == null) {
                return;
            }

            // Built once with the first session; later sessions reuse the same edit tools object.
            if (_curveEditTools == null) {
                _curveEditTools = new CurveEditToolSelection(_activeSession);
            }

            // Check if the editing palette already exists
            if (_logEditingPalette != null && !_logEditingPalette.Created) {
                _logEditingPalette = null;
            }

            // Create the editing palette, specify the edit tools used for slowness editing
            if (_logEditingPalette == null) {
                // The palette is handed the edit tools so its slowness editing acts on the same
                // object Plot configures.
                _logEditingPalette = new LogPlotEditingPalette(_curveEditTools);
            }

            // Set the default plot mode.
            _curveEditTools.PlotSelectionMode = CurveEditToolSelection.PlotSelection.VDL;
        }

        /// <summary>
        /// Adds a 0.7-wide Depth track on the well depth curve unless a track titled Depth already
        /// exists, for example from a template.
        /// </summary>
        void AddDepthTrack(IPlot logPlot, Session session) {
            // Tracks are matched by exact title, so a template track with a different title is not
            // recognised and a second depth track would be added.
            ITrack existingDepthTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Depth").FirstOrDefault();

            if (existingDepthTrack == null) {
                // Add in a depth track if one doesn't exist
                TrackFormat depthTrackFormat = new TrackFormat() { TrackName = "Depth", TrackWidth = 0.7f };
                CurveScale depthTrackCurveScale = new CurveScale() { LeftScale = 0, RightScale = 1 };
                CurveDisplay depthTrackCurveDisplay = new CurveDisplay();

                logPlot.AddDepthTrack(depthTrackFormat, depthTrackCurveScale, depthTrackCurveDisplay, session.Well.DepthCurve);
            }
        }

        /// <summary>
        /// Builds a narrow depth-based overview track with diamond point markers and the gamma ray
        /// curve, and makes it the non-scrolling track; nothing happens if an Overview track
        /// already exists.
        /// </summary>
        void AddOverViewTrack(IPlot logPlot, Session session) {
            ITrack existingOverViewTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Overview").FirstOrDefault();

            if (existingOverViewTrack == null) {
                // Add in an overview track if one doesn't exist
                ICurve depth = session.Well.DepthCurve;
                TrackFormat overViewTrackFormat = new TrackFormat();
                overViewTrackFormat.TrackWidth = 0.5f;
                CurveDisplay overViewCurveDisplay = new CurveDisplay();
                // Curves on the overview track are drawn as points rather than lines.
                overViewCurveDisplay.PointShape = LogPlotPointStyle.DiamondSolid;
                overViewCurveDisplay.PlotAsPoints = true;
                CurveScale overViewTrackCurveScale = new CurveScale();
                overViewTrackCurveScale.LeftScale = 0;
                overViewTrackCurveScale.RightScale = 1;

                // plot the depth and plot the gamma curve
                existingOverViewTrack = logPlot.AddDepthTrack(overViewTrackFormat, overViewTrackCurveScale, overViewCurveDisplay, depth);
                // The gamma ray curve is found by alias; if the well has none the track keeps only
                // its depth content.
                AddCurveToTrack(session, logPlot, existingOverViewTrack, "@GammaRay");

                // Set the new track as the non scrolling
                // Don't need to set an existing overview track as non scrolling, as it already exists and plots
                SetNonScrollTrack(logPlot);
            }
        }

        /// <summary>
        /// The zone track is only added when the session has an acoustic zone set; without one no
        /// Zones track appears.
        /// </summary>
        void AddZoneTrack(IPlot logPlot, Session session, float width) {
            ITrack existingZoneTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Zones").FirstOrDefault();

            if (existingZoneTrack == null) {
                TrackFormat zoneTrackFormat = new TrackFormat() { TrackName = "Zones", TrackWidth = width };

                if (session.AcousticZoneSet != null) {
                    logPlot.AddZoneTrack(zoneTrackFormat, session.AcousticZoneSet);
                }
            }
        }

        /// <summary>
        /// Builds a gridded Gamma track holding gamma ray, caliper, bit size with shading between
        /// them, and any VPVS outputs; it is skipped when a Gamma track already exists.
        /// </summary>
        void AddGammaTrack(IPlot logPlot, Session session, float width) {
            ITrack existingGammaTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Gamma").FirstOrDefault();

            if (existingGammaTrack == null) {
                // Add a blank track
                TrackFormat trackFormat = new TrackFormat() { TrackName = "Gamma", TrackWidth = 2f, Grid = true };

                // Add the blank track then plot the curves wanted on it.
                existingGammaTrack = logPlot.AddBlankTrack(trackFormat);

                AddCurveToTrack(session, logPlot, existingGammaTrack, "@GammaRay");

                // The session's own caliper curve wins; only when it is null is the well searched
                // by the @Caliper alias, and the same rule applies to bit size below.
                ICurve caliper = session.CaliperCurve == null ? session.Well.FindCurve("@Caliper") : session.CaliperCurve;
                if (caliper != null) {
                    existingGammaTrack.AddDataCurve(caliper, false);
                }

                ICurve bitSize = session.BitCurve == null ? session.Well.FindCurve("@BitSize") : session.BitCurve;
                if (bitSize != null) {
                    existingGammaTrack.AddDataCurve(bitSize, false);
                }

                // Shading needs both curves, so a well with only one of them gets the curve but no
                // red fill.
                if (bitSize != null && caliper != null) {
                    existingGammaTrack.AddShading(new ShadingSettings(bitSize, caliper, "Red"));
                }

                // Only outputs whose description is exactly VPVS are plotted here, each with its
                // _Smooth companion when that curve exists.
                foreach (OutputCurve outputCurve in session.OutputCurves) {
                    if (outputCurve.Description == "VPVS") {
                        ICurve vpvs = session.Well.FindCurve(outputCurve.IPCurveName, true);
                        ICurve smoothVpvs = session.Well.FindCurve(outputCurve.IPCurveName + "_Smooth", true);

                        if (vpvs != null) {
                            CurveScale scale = new CurveScale();
                            // VPVS curves are drawn on a fixed 1 to 3 scale rather than their own
                            // curve scales.
                            scale.LeftScale = 1f;
                            scale.RightScale = 3f;

                            existingGammaTrack.AddDataCurve(vpvs, scale, DisplayStyleChooser(vpvs.DisplayName));
                            if (smoothVpvs != null) {
                                existingGammaTrack.AddDataCurve(smoothVpvs, scale, DisplayStyleChooser(smoothVpvs.DisplayName));
                            }
                        }
                    }
                }
            }
        }

        void AddCaliperMirrorTrack(IPlot logPlot, Session session, float width, string calPalette) {
            ITrack existingCaliperTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Caliper").FirstOrDefault();

            if (existingCaliperTrack == null) {
                // Add a blank track
                TrackFormat trackFormat = new TrackFormat() { TrackName = "Caliper", TrackWidth = width, Grid = false };
                CurveScale caliperScale = new CurveScale();
                CurveDisplay caliperDisplay = new CurveDisplay();
                caliperDisplay.PlotAsPoints = true;
                caliperDisplay.PointShape = LogPlotPointStyle.PlusOutlineSolid;

                // Add the blank track then plot the curves wanted on it.
                ICurve caliper = session.Well.FindCurve("@Caliper");
                // The track is created inside this check, so a missing caliper leaves the plot
                // without a Caliper track at all.
                if (caliper != null) {
                    existingCaliperTrack = logPlot.AddBlankTrack(trackFormat);

                    // Scales come from the caliper value at the middle of its data range, widened
                    // to 80 and 120 percent; see CaliperCurveRange.
                    float[] caliperScales = new float[2];
                    caliperScales = CaliperCurveRange(caliper);
                    caliperDisplay.CurveColor = Color.Gray;
                    caliperScale.LeftScale = caliperScales[0];
                    caliperScale.RightScale = caliperScales[1];
                    WaveformScalesType scaleType = WaveformScalesType.Amplitude;

                    Plotting.TfacShad facs = new Plotting.TfacShad();
                    existingCaliperTrack.AddDataCurve(caliper, caliperScale, caliperDisplay);
                    Plotting.TTrack castedCaliperTrack = existingCaliperTrack as Plotting.TTrack;
                    // The caliper is also added as a VDL so its value is shown as colour across
                    // the track, with its right and left scales passed in that order.
                    castedCaliperTrack.AddVDL(caliper.FullName, false, false, true, true, caliperScale.RightScale, caliperScale.LeftScale,
                        0, 1,
                        facs,
                        1f, 1f, 1, 1,
                        calPalette,
                        true, scaleType, true, false, false, false, false);

                    // Add in the Bit Size
                    ICurve bitSize = session.Well.FindCurve("@BitSize");
                    // Bit size is drawn on the same scale as the caliper, so the two can be
                    // compared directly.
                    if (bitSize != null) {
                        caliperDisplay.CurveColor = Color.SaddleBrown;
                        existingCaliperTrack.AddDataCurve(bitSize, caliperScale, caliperDisplay);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a thin PSV track beside a VDL track, holding a red-shaded curve for each track
        /// curve that has a matching _psv curve; the track is named after the VDL track plus "
        /// PSV".
        /// </summary>
        void AddPSVTrack(IPlot logPlot, Session session, Plotting.TTrack track) {
            if (logPlot == null || track == null) {
                return;
            }

            // Looked up once; a new PSV track is created on the first matching curve and reused
            // for the rest.
            ITrack existingPSVTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == (track.TrackTitle + " PSV")).FirstOrDefault();
            ICurve psvCurve = null;
            // Cnum and CName are indexed from 1 up to Cnum.Count, matching how
            // RenamePlotCurvesFromTemplate walks them.
            for (int i = 1; i <= track.Cnum.Count; i++) {

                // Only curve slots with a Cnum above 1 and a non-empty name are checked for a _psv
                // companion.
                if (track.Cnum[i] > 1 && !string.IsNullOrEmpty(track.CName[i])) {

                    psvCurve = session.Well.FindCurve(track.CName[i] + "_psv", true);

                    if (psvCurve != null) {
                        if (existingPSVTrack == null) {
                            // create a psv track if we haven't already
                            TrackFormat psvTrackFormat = new TrackFormat() { TrackName = track.TrackTitle + " PSV", TrackWidth = 0.2f };
                            existingPSVTrack = logPlot.AddBlankTrack(psvTrackFormat);
                        }

                        if (existingPSVTrack != null) {
                            CurveScale arriveScale = new CurveScale();
                            arriveScale.LeftScale = 0;
                            arriveScale.RightScale = 1;

                            CurveDisplay psvCurveDisplay = new CurveDisplay(psvCurve);
                            existingPSVTrack.AddDataCurve(psvCurve, arriveScale, psvCurveDisplay);
                            // The shading runs from zero to the PSV curve.
                            existingPSVTrack.AddShading(new ShadingSettings(0, psvCurve, "Red"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the gridded DT Comparison track with every output whose description contains DT
        /// and its smoothed twin; nothing is done if the track already exists.
        /// </summary>
        void AddDTComparisonTrack(IPlot logPlot, Session session, float width) {
            ITrack existingDTTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "DT Comparison").FirstOrDefault();

            if (existingDTTrack == null) {
                // Add a blank track
                TrackFormat trackFormat = new TrackFormat() { TrackName = "DT Comparison", TrackWidth = 2f, Grid = true, GridLines = 10 };

                // Add the blank track then plot the curves wanted on it.
                existingDTTrack = logPlot.AddBlankTrack(trackFormat);

                // Plot DTC curve with smooth
                CurveScale scales = new CurveScale();

                // One CurveScale object is shared by all outputs; each raw slowness resets it
                // before being added.
                foreach (OutputCurve outputCurve in session.OutputCurves) {
                    // A substring test, so any description containing DT is included, such as DTC,
                    // DTXX, DTS or DTFast.
                    if (outputCurve.Description.IndexOf("DT") >= 0) { // DTC, DTXX, DTYY, DTST, DTS, DTFast, DTSlow, DTYX, DTXY
                        ICurve slowness = session.Well.FindCurve(outputCurve.IPCurveName, true);
                        ICurve smoothSlowness = session.Well.FindCurve(outputCurve.IPCurveName + "_Smooth", true);

                        if (slowness != null) {

                            // Units containing f (case-insensitive) get a 440 to 40 scale, any
                            // other units 1100 to 100; both run from high on the left to low on
                            // the right.
                            if (slowness.Units.ToLower().IndexOf("f") >= 0) {
                                // slowness.unit = usft
                                scales.LeftScale = 440;
                                scales.RightScale = 40;
                            }
                            else {
                                scales.LeftScale = 1100;
                                scales.RightScale = 100;
                            }

                            existingDTTrack.AddDataCurve(slowness, scales, DisplayStyleChooser(slowness.DisplayName));
                        }

                        // The smoothed curve is added even when the raw curve is missing, and in
                        // that case it takes whatever values the shared scale last held, or the
                        // CurveScale defaults if no raw curve set them.
                        if (smoothSlowness != null) {
                            existingDTTrack.AddDataCurve(smoothSlowness, scales, DisplayStyleChooser(smoothSlowness.DisplayName));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each mode output that has a _RFL curve, adds a reflection VDL track and, when
        /// present, image tracks for the first and last receiver's filtered waves.
        /// </summary>
        void PlotReflectionVDLs(IPlot logPlot, Session session, float width, string semblancePalette, string wavePalette, bool isVisible) {
            // Add for each VDL and for each image curve
            foreach (ModeSettings modeSetting in session.DefinedTool.Modes) {
                if (modeSetting != null) {
                    for (int i = 0; i < modeSetting.ModeOutputCurves.Count; i++) {
                        // The reflection image is the output curve name with _RFL appended.
                        ICurve VDL = session.Well.FindCurve(modeSetting.ModeOutputCurves[i].IPCurveName + "_RFL", true);
                        // Keeps the curve set prefix up to and including the colon, e.g. Set:DTC
                        // gives Set:; with no colon IndexOf is -1 and Remove(0) gives an empty
                        // prefix.
                        String repCurveName = modeSetting.ModeOutputCurves[i].IPCurveName.Remove(modeSetting.ModeOutputCurves[i].IPCurveName.IndexOf(':') + 1);
                        ICurve firstRecorderWave = session.Well.FindCurve(repCurveName + modeSetting.ModeName + "Wave1_filtered", true);
                        // The last receiver is the one numbered ReceiverCount, e.g. mode Mono with
                        // 8 receivers gives Set:MonoWave8_filtered.
                        ICurve lastRecorderWave = session.Well.FindCurve(repCurveName + modeSetting.ModeName + "Wave" + modeSetting.ReceiverCount.ToString() + "_filtered", true);

                        if (VDL != null) {
                            // Create a new track
                            string startAttribute = VDL.Attribute["wfStartTime"];
                            string stopAttribute = VDL.Attribute["wfStopTime"];

                            // Defaults used for the VDL time axis when the wfStartTime and
                            // wfStopTime attributes are not numeric; a FormatException leaves any
                            // not-yet-assigned value at its default.
                            float startTime = 240;
                            float stopTime = 40;
                            float leftScale = 0;
                            float rightScale = 1;

                            try {
                                startTime = (float)Convert.ToDouble(stopAttribute);
                                stopTime = (float)Convert.ToDouble(startAttribute);
                            }
                            catch (FormatException) {
                            }

                            // Each reflection VDL gets its own track named after the curve's
                            // display name.
                            TrackFormat trackFormat = new TrackFormat { TrackName = VDL.DisplayName, TrackWidth = width };
                            // The reflection image uses offset scaling; the recorder wave images
                            // below switch to amplitude scaling.
                            WaveformScalesType scaleType = WaveformScalesType.Offset;

                            ITrack newTrack = logPlot.AddBlankTrack(trackFormat);
                            Plotting.TTrack castedTrack = newTrack as Plotting.TTrack;

                            Plotting.TfacShad facs = new Plotting.TfacShad();
                            castedTrack.AddVDL(VDL.FullName, false, false, true, true, rightScale, leftScale,
                                0, 1,
                                facs,
                               startTime, stopTime, 1, 201,
                                semblancePalette,
                                true, scaleType, true, false, false, false, false);


                            // add in the recorder data too
                            if (firstRecorderWave != null) {
                                trackFormat = new TrackFormat { TrackName = firstRecorderWave.DisplayName, TrackWidth = width };
                                scaleType = WaveformScalesType.Amplitude;

                                newTrack = logPlot.AddBlankTrack(trackFormat);
                                castedTrack = newTrack as Plotting.TTrack;

                                // The recorder image is centred on zero at half the sampled
                                // maximum amplitude, e.g. a maximum of 800 gives -400 to 400.
                                rightScale = 0.5f * WaveformAmplitudeRange(firstRecorderWave)[1];
                                leftScale = -1f * rightScale;

                                // The time axis covers samples 1 to the curve's MaximumXDimension,
                                // so the whole recorded trace is shown.
                                castedTrack.AddVDL(firstRecorderWave.FullName, false, false, true, true, leftScale, rightScale,
                                    0, 1,
                                   facs,
                                   1f, firstRecorderWave.LogReadings.ArrayLogReadings.MaximumXDimension, 1, firstRecorderWave.LogReadings.ArrayLogReadings.MaximumXDimension,
                                    wavePalette,
                                    true, scaleType, true, false, false, false, false);
                            }

                            if (lastRecorderWave != null) {
                                trackFormat = new TrackFormat { TrackName = lastRecorderWave.DisplayName, TrackWidth = width };
                                scaleType = WaveformScalesType.Amplitude;

                                newTrack = logPlot.AddBlankTrack(trackFormat);
                                castedTrack = newTrack as Plotting.TTrack;

                                rightScale = 0.5f * WaveformAmplitudeRange(lastRecorderWave)[1];
                                leftScale = -1f * rightScale;

                                castedTrack.AddVDL(lastRecorderWave.FullName, false, false, true, true, leftScale, rightScale,
                                    0, 1,
                                  facs,
                                  1f, lastRecorderWave.LogReadings.ArrayLogReadings.MaximumXDimension, 1, lastRecorderWave.LogReadings.ArrayLogReadings.MaximumXDimension,
                                    wavePalette,
                                    true, scaleType, true, false, false, false, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one VDL track per available array curve of each selected mode: the curve itself
        /// plus its _CT, _CR, _SS and _CW companions, each only when found in the well.
        /// </summary>
        void PlotModalVDLs(IPlot logPlot, Session session, float width, string palette, bool isVisible, bool forAniso) {
            // Add VDLs
            foreach (ModeSettings modeSetting in session.DefinedTool.Modes) {
                if (modeSetting != null) {
                    // With forAniso false only modes without SHEAR in the name qualify; with
                    // forAniso true only modes with SHEAR qualify.
                    if (modeSetting.ModeName.ToUpper().IndexOf("SHEAR") < 0 && !forAniso || modeSetting.ModeName.ToUpper().IndexOf("SHEAR") >= 0 && forAniso != false) {

                        for (int i = 0; i < modeSetting.ModeOutputCurves.Count; i++) {
                            // Missing companions come back null from FindCurve and are skipped, so
                            // a mode may produce anywhere from zero to five tracks per output.
                            foreach (ICurve arrayCurve in new List<ICurve> {
                                session.Well.FindCurve(modeSetting.ModeOutputCurves[i].IPCurveName, true), // VDL
                                session.Well.FindCurve(modeSetting.ModeOutputCurves[i].IPCurveName + "_CT", true), // Arrival
                                session.Well.FindCurve(modeSetting.ModeOutputCurves[i].IPCurveName + "_CR", true), // Correlation
                                session.Well.FindCurve(modeSetting.ModeOutputCurves[i].IPCurveName + "_SS", true), // Alpha
                                session.Well.FindCurve(modeSetting.ModeOutputCurves[i].IPCurveName + "_CW", true) // Summed maxima
                            }) {
                                if (arrayCurve != null) {
                                    // See if the track already exists.  We want to update the selected track if it does exist.
                                    ITrack existingTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == arrayCurve.FullName).FirstOrDefault();

                                    // Add new track
                                    if (existingTrack == null) {
                                        // The time axis defaults to 240 and 40 when the attributes
                                        // are not numeric; the FVDL and FSVDL2 branches below
                                        // override the defaults.
                                        String startAttribute = arrayCurve.Attribute["wfStartTime"];
                                        String stopAttribute = arrayCurve.Attribute["wfStopTime"];

                                        float startTime = 240;
                                        float stopTime = 40;
                                        float leftScale = 0;
                                        float rightScale = 1;

                                        try {
                                            startTime = (float)Convert.ToDouble(stopAttribute);
                                            stopTime = (float)Convert.ToDouble(startAttribute);
                                        }
                                        catch (FormatException) {
                                        }

                                        TrackFormat trackFormat = new TrackFormat { TrackName = arrayCurve.DisplayName, TrackWidth = width };
                                        WaveformScalesType scaleType = WaveformScalesType.Offset;

                                        existingTrack = logPlot.AddBlankTrack(trackFormat);
                                        Plotting.TTrack castedTrack = existingTrack as Plotting.TTrack;

                                        Plotting.TfacShad facs = new Plotting.TfacShad();

                                        // For FVDL curves the time axis becomes the mode's process
                                        // start and stop, and the curve's own scales are used;
                                        // with no zone parameters for the mode FirstOrDefault
                                        // gives 0.
                                        if (arrayCurve.DisplayName.IndexOf("FVDL") >= 0) {
                                            // Update the VDL times to match the process start and process stop and use the curve's own scales.
                                            startTime = (float)session.ModeParameters.ZoneParameters.Where(t => t.ModeName == modeSetting.ModeName).Select(t => t.ProcessFStart).FirstOrDefault();
                                            stopTime = (float)session.ModeParameters.ZoneParameters.Where(t => t.ModeName == modeSetting.ModeName).Select(t => t.ProcessFStop).FirstOrDefault();
                                            leftScale = (float)arrayCurve.LScale;
                                            rightScale = (float)arrayCurve.RScale;
                                        }

                                        // FSVDL2 curves keep the time axis from the attributes but
                                        // take their colour scale from the mode's process start
                                        // and stop.
                                        if (arrayCurve.DisplayName.IndexOf("FSVDL2") >= 0) {
                                            // Update the VDL scales to match the process start and process stop.
                                            leftScale = (float)session.ModeParameters.ZoneParameters.Where(t => t.ModeName == modeSetting.ModeName).Select(t => t.ProcessFStart).FirstOrDefault();
                                            rightScale = (float)session.ModeParameters.ZoneParameters.Where(t => t.ModeName == modeSetting.ModeName).Select(t => t.ProcessFStop).FirstOrDefault();
                                        }

                                        // Right and left scales are passed in that order, matching
                                        // the other VDL calls in this file.
                                        castedTrack.AddVDL(arrayCurve.FullName, false, false, true, true,
                                            rightScale, leftScale,
                                            0, 1,
                                            facs,
                                            startTime, stopTime, 1, 201,
                                            palette,
                                            true, scaleType, true, false, false, false, false);

                                        // Now unless we're creating FVDL2, iterate through all the modes again & plot 
                                        // the intersection between a mode's matching slowness curves and the FVDL2 track.
                                        if (arrayCurve.DisplayName.IndexOf("FVDL") < 0) {
                                            // FVDL tracks get no slowness overlay; every other VDL
                                            // track gets the mode's matching slowness, smooth and
                                            // first-break curves.
                                            PlotMatchingSlownesses(castedTrack, session, modeSetting.ModeName);
                                        }

                                        // If we're plotting the vlimit, add in another track with the PSV values in a continuous track
                                        if (arrayCurve.DisplayName.IndexOf("STC") >= 0) {
                                            // STC tracks also get a neighbouring PSV track.
                                            AddPSVTrack(logPlot, session, castedTrack);
                                        }

                                    }

                                    // Visibility is applied to existing tracks too, so a repeat
                                    // call can show or hide tracks the earlier call created.
                                    if (existingTrack != null) {
                                        existingTrack.IsVisible = isVisible;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the gridded Anisotropy track holding anisotropy outputs and their smoothed twins,
        /// excluding map and angle outputs; nothing is done if the track exists.
        /// </summary>
        void AddAnisoComparisonTrack(IPlot logPlot, Session session, float width) {
            ITrack existingAnisoTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Anisotropy").FirstOrDefault();

            if (existingAnisoTrack == null) {
                // Add a blank track
                TrackFormat trackFormat = new TrackFormat() { TrackName = "Anisotropy", TrackWidth = 2f, Grid = true, GridLines = 10 };

                // Add the blank track then plot the curves wanted on it.
                existingAnisoTrack = logPlot.AddBlankTrack(trackFormat);

                // Plot DTC curve with smooth
                CurveScale scales = new CurveScale();

                foreach (OutputCurve outputCurve in session.OutputCurves) {
                    // Map outputs become VDLs in PlotAnisoVDLs and the angle output feeds the VDL
                    // overlay and rose plot, so both are kept off this track.
                    if (outputCurve.Description.IndexOf("Aniso") >= 0 && outputCurve.Description.IndexOf("Map") < 0 && outputCurve.Description.IndexOf("Angle") < 0) {
                        ICurve anisoSlowness = session.Well.FindCurve(outputCurve.IPCurveName, true);
                        ICurve smoothAnisoSlowness = session.Well.FindCurve(outputCurve.IPCurveName + "_Smooth", true);

                        // Each output sets the shared scale: 0..1 for energy, 0..50 otherwise.
                        if (outputCurve.Description.ToUpper().IndexOf("ENERGY") >= 0) {
                            // Energy outputs get 0 to 1 and all others 0 to 50; the shared scale
                            // is set before the null checks, so it follows the latest matching
                            // output.
                            scales.LeftScale = 0;
                            scales.RightScale = 1;
                        }
                        else {
                            scales.LeftScale = 0;
                            scales.RightScale = 50;
                        }

                        if (anisoSlowness != null) {
                            existingAnisoTrack.AddDataCurve(anisoSlowness, scales, DisplayStyleChooser(anisoSlowness.DisplayName));
                        }

                        if (smoothAnisoSlowness != null) {
                            existingAnisoTrack.AddDataCurve(smoothAnisoSlowness, scales, DisplayStyleChooser(smoothAnisoSlowness.DisplayName));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an Anisotropy Waves track with the start and stop window curves, the shaded gap
        /// between them, and the first slow and fast waveforms; all four curves must exist or
        /// nothing is added.
        /// </summary>
        void PlotAnisoWaves(IPlot logPlot, Session session, float width) {
            // All four curves are looked up in the session's output curve set by fixed names.
            ICurve anisoStart = session.Well.FindCurve(session.OutputCurveSet + ":AnisoStart", true);
            ICurve anisoStop = session.Well.FindCurve(session.OutputCurveSet + ":AnisoStop", true);
            ICurve slowWave1 = session.Well.FindCurve(session.OutputCurveSet + ":SlowWaveform_1", true);
            ICurve fastWave1 = session.Well.FindCurve(session.OutputCurveSet + ":FastWaveform_1", true);

            // Also skipped when an Anisotropy Waves track already exists.
            if (anisoStart != null && anisoStop != null && slowWave1 != null && fastWave1 != null) {
                ITrack existingAnisoWaveTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Anisotropy Waves").FirstOrDefault();
                if (existingAnisoWaveTrack == null) {
                    // Add a blank track
                    TrackFormat trackFormat = new TrackFormat() { TrackName = "Anisotropy Waves", TrackWidth = width };

                    // Add the blank track then plot the curves wanted on it.
                    WaveformScalesType scaleType = WaveformScalesType.Amplitude;
                    existingAnisoWaveTrack = logPlot.AddBlankTrack(trackFormat);

                    Plotting.TTrack castedTrack = existingAnisoWaveTrack as Plotting.TTrack;

                    // swap the pLOrder values if anisoStop is supposed to plot over anisoStart
                    if (castedTrack.PlotOrder[12] > 0) {
                        // The two plot order entries are swapped only when both are positive, so
                        // the later-drawn curve changes place with the earlier one.
                        int PLOVal = castedTrack.PlotOrder[12];

                        if (castedTrack.PlotOrder[11] > 0) {
                            castedTrack.PlotOrder[12] = castedTrack.PlotOrder[11];
                            castedTrack.PlotOrder[11] = PLOVal;
                        }
                    }

                    // The window curves and both waveforms share this sample axis, starting at
                    // sample 1.
                    CurveScale arriveScale = new CurveScale();
                    arriveScale.LeftScale = 1;
                    // The right end is the smaller of twice the stop curve's right scale and half
                    // the sample count, e.g. a right scale of 150 and 512 samples give min(300,
                    // 256) = 256.
                    arriveScale.RightScale = Math.Min((int)(anisoStop.RScale * 2), slowWave1.LogReadings.ArrayLogReadings.MaximumXDimension / 2);

                    float[] slowRange = new float[2];
                    // The slow wave's amplitude range is also used for the fast wave, so the two
                    // traces are drawn at the same amplitude scale.
                    slowRange = WaveformAmplitudeRange(slowWave1);

                    existingAnisoWaveTrack.AddDataCurve(anisoStart, arriveScale, new CurveDisplay(anisoStart));
                    existingAnisoWaveTrack.AddDataCurve(anisoStop, arriveScale, new CurveDisplay(anisoStop));
                    existingAnisoWaveTrack.AddShading(new ShadingSettings(anisoStart, anisoStop, "Light Cyan"));

                    // The slow and fast waveforms are added with the same settings except their
                    // colour values and sample count.
                    castedTrack.AddWVF(session.OutputCurveSet + ":SlowWaveform_1", 0.3f, slowRange[0], slowRange[1],
                        0, 5, 0xFF0000, 0xFF0000, 1, false,
                        (int)arriveScale.LeftScale, (int)arriveScale.RightScale,
                        1, slowWave1.LogReadings.ArrayLogReadings.MaximumXDimension,
                        true, false, 0, false, false, false, 255,
                        scaleType, false, false, "Solid"
                    );

                    castedTrack.AddWVF(session.OutputCurveSet + ":FastWaveform_1", 0.3f, slowRange[0], slowRange[1],
                        0, 5, 0xFF, 0xFF, 1, false,
                        (int)arriveScale.LeftScale, (int)arriveScale.RightScale,
                        1, fastWave1.LogReadings.ArrayLogReadings.MaximumXDimension,
                        true, false, 0, false, false, false, 255,
                        scaleType, false, false, "Solid");
                }
            }
        }

        /// <summary>
        /// Adds a VDL track for each output whose description contains Map, overlaying the
        /// anisotropy angle curve on each when one has been found.
        /// </summary>
        void PlotAnisoVDLs(IPlot logPlot, Session session, float width, string palette, bool isVisible) {
            // Add VDLs
            ICurve angleCurve = null;
            // Outputs are walked in list order, so an angle output that comes after a map output
            // is not yet known when that map's track is built and that track gets no angle
            // overlay.
            foreach (OutputCurve outputCurve in session.OutputCurves) {
                // Look for the angle curve
                if (outputCurve.Description.IndexOf("AnisoAngle") >= 0) {
                    // If several outputs match AnisoAngle, the last one seen wins for later map
                    // tracks.
                    angleCurve = session.Well.FindCurve(outputCurve.IPCurveName, true);
                }

                // Tracks are titled with the output curve name, which is also what the
                // existing-track lookup matches.
                if (outputCurve.Description.IndexOf("Map") >= 0) {

                    ITrack existingVDLTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == outputCurve.IPCurveName).FirstOrDefault();
                    ICurve VDL = session.Well.FindCurve(outputCurve.IPCurveName, true);

                    // Add new track
                    if (existingVDLTrack == null && VDL != null) {
                        String startAttribute = VDL.Attribute["wfStartTime"];
                        String stopAttribute = VDL.Attribute["wfStopTime"];

                        float startTime = 240;
                        float stopTime = 40;
                        float leftScale = (float)VDL.LScale;
                        float rightScale = (float)VDL.RScale;

                        // Delta maps use a fixed -20 to 20 colour scale instead of the curve's own
                        // scales.
                        if (outputCurve.Description.IndexOf("Delta") >= 0) {
                            leftScale = -20;
                            rightScale = 20;
                        }

                        // Unlike the modal and reflection VDLs, the start attribute feeds
                        // startTime and the stop attribute feeds stopTime here.
                        try {
                            startTime = (float)Convert.ToDouble(startAttribute);
                            stopTime = (float)Convert.ToDouble(stopAttribute);
                        }
                        catch (FormatException) {
                        }

                        TrackFormat trackFormat = new TrackFormat { TrackName = outputCurve.IPCurveName, TrackWidth = width };
                        WaveformScalesType scaleType = WaveformScalesType.Offset;

                        existingVDLTrack = logPlot.AddBlankTrack(trackFormat);
                        Plotting.TTrack castedTrack = existingVDLTrack as Plotting.TTrack;

                        Plotting.TfacShad facs = new Plotting.TfacShad();
                        castedTrack.AddVDL(outputCurve.IPCurveName, false, false, true, true,
                            rightScale, leftScale,
                            0, 1,
                            facs,
                            startTime, stopTime, 1, VDL.LogReadings.ArrayLogReadings.MaximumXDimension,
                            palette,
                            true, scaleType, true, false, false, false, false);

                        // The angle curve is scaled to the VDL time range so it lines up with the
                        // image.
                        if (angleCurve != null) {
                            CurveScale angleScale = new CurveScale();
                            angleScale.LeftScale = startTime;
                            angleScale.RightScale = stopTime;
                            castedTrack.AddDataCurve(angleCurve, angleScale, new CurveDisplay(angleCurve));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Adds a Fast Angle Rose track with a curve rose mini plot bound to the anisotropy angle
        /// curve; no track is added when no AnisoAngle output is found.
        /// </summary>
        void PlotAnisoRosePlot(IPlot logPlot, Session session, float width, bool isVisible) {
            // Add VDLs
            ICurve angleCurve = null;
            // Every output is scanned, so the last AnisoAngle match decides the curve used.
            foreach (OutputCurve outputCurve in session.OutputCurves) {
                // Look for the angle curve
                if (outputCurve.Description.IndexOf("AnisoAngle") >= 0) {
                    angleCurve = session.Well.FindCurve(outputCurve.IPCurveName, true);
                }
            }

            // No existing-track check is made here, so each call adds another rose track.
            if (angleCurve != null) {
                TrackFormat trackFormat = new TrackFormat { TrackName = "Fast Angle Rose", TrackWidth = width, Grid = false };
                Plotting.TTrack castedTrack = logPlot.AddBlankTrack(trackFormat) as Plotting.TTrack;
                MiniPlotDrawingSettings miniPlotSettings = new MiniPlotDrawingSettings();
                miniPlotSettings.PlotType = FENVITEC.IP.Charting.MiniPlots.PlotType.CurveRosePlot;
                castedTrack.AddMiniPlot(miniPlotSettings);
                // The track is drawn before the settings string is read back; the serialized
                // string is then available on the mini plot settings.
                castedTrack.DrawTrack(false, false);

                // save the mini plot as a string and replace ANISOANGLE with the anisoangle curve name
                string miniPlotData = miniPlotSettings.MiniPlotSettingsSerializedString;

                // An empty settings string is left alone and the mini plot keeps its default
                // binding.
                if (!string.IsNullOrEmpty(miniPlotData)) {
                    // The AnisoAngle placeholder in the saved settings is replaced by the real
                    // angle curve full name, and the mini plot reloads from the edited string.
                    miniPlotData = miniPlotData.Replace("AnisoAngle", angleCurve.FullName);
                    miniPlotSettings.MiniPlotEditor.MiniPlot.LoadSettingsFromSingleLineString(miniPlotData);
                }
            }
        }

        /// <summary>
        /// For fast modes with an FVDL2 output, plots the fast and slow FVDL2 waveforms together on
        /// one Dispersion Crossover track limited to the frequency band both share.
        /// </summary>
        void PlotAnisoFVDL2CrossOverWaves(IPlot logPlot, Session session, float width, string palette, bool isVisible) {
            // Add VDLs
            foreach (ModeSettings modeSetting in session.DefinedTool.Modes) {
                // Only mode names containing FAST are used; the slow partner is derived from the
                // fast one.
                if (modeSetting != null && modeSetting.ModeName.ToUpper().IndexOf("FAST") >= 0) {
                    for (int i = 0; i < modeSetting.ModeOutputCurves.Count; i++) {
                        if (modeSetting.ModeOutputCurves[i].IPCurveName.ToUpper().IndexOf("FVDL2") >= 0) {
                            ICurve fastVDL = session.Well.FindCurve(modeSetting.ModeOutputCurves[i].IPCurveName, true);
                            // The slow curve name is the fast one with Fast replaced by Slow; the
                            // replacement is case-sensitive, so a name spelled FAST in capitals
                            // has no slow partner found.
                            ICurve slowVDL = session.Well.FindCurve(modeSetting.ModeOutputCurves[i].IPCurveName.Replace("Fast", "Slow"), true);

                            if (fastVDL != null && slowVDL != null) {
                                // see if the track has already been created
                                ITrack existingFVDL2Track = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Dispersion Crossover").FirstOrDefault();

                                // Only one crossover track is built per plot; later fast FVDL2
                                // outputs find it and add nothing.
                                if (existingFVDL2Track == null) {
                                    // Create a new track
                                    TrackFormat trackFormat = new TrackFormat { TrackName = "Dispersion Crossover", TrackWidth = width };
                                    WaveformScalesType scaleType = WaveformScalesType.Offset;
                                    existingFVDL2Track = logPlot.AddBlankTrack(trackFormat);
                                    Plotting.TTrack castedTrack = existingFVDL2Track as Plotting.TTrack;

                                    // Calculate the cross over data
                                    // the cross over is from: 
                                    // max(fast.FilterLow, slow.FilterLow)
                                    // min(fast.FilterHigh, slow.FilterHigh)
                                    float fStart = (float)session.ModeParameters.ZoneParameters.Where(t => t.ModeName == modeSetting.ModeName).Select(t => t.FilterLow).FirstOrDefault();
                                    // Missing zone parameters for either mode give 0 through
                                    // FirstOrDefault.
                                    float fStop = (float)session.ModeParameters.ZoneParameters.Where(t => t.ModeName == modeSetting.ModeName).Select(t => t.FilterHigh).FirstOrDefault();
                                    float fStart2 = (float)session.ModeParameters.ZoneParameters.Where(t => t.ModeName == modeSetting.ModeName.Replace("Fast", "Slow")).Select(t => t.FilterLow).FirstOrDefault();
                                    float fStop2 = (float)session.ModeParameters.ZoneParameters.Where(t => t.ModeName == modeSetting.ModeName.Replace("Fast", "Slow")).Select(t => t.FilterHigh).FirstOrDefault();

                                    // The shared band runs from the higher low cut-off to the
                                    // lower high cut-off, rounded to two places, e.g. fast 1.5 to
                                    // 6.0 and slow 2.0 to 5.5 give 2.0 to 5.5.
                                    float fStart1 = (float)Math.Round(Math.Max(fStart, fStart2), 2);
                                    float fStop1 = (float)Math.Round(Math.Min(fStop, fStop2), 2);

                                    // Use the combined amplitude range of the fast and slow waves
                                    float[] amplRange = new float[2];
                                    float[] amplRange1 = new float[2];
                                    amplRange1 = WaveformAmplitudeRange(fastVDL);
                                    float[] amplRange2 = new float[2];
                                    amplRange2 = WaveformAmplitudeRange(slowVDL);

                                    // The amplitude range is the union of both waves' ranges so
                                    // neither trace is clipped.
                                    amplRange[0] = Math.Min(amplRange1[0], amplRange2[0]);
                                    amplRange[1] = Math.Max(amplRange1[1], amplRange2[1]);

                                    // The waveforms are drawn over the band start to stop on the x
                                    // axis, with 400 as the sample count.
                                    castedTrack.AddWVF(modeSetting.ModeOutputCurves[i].IPCurveName, 0.3f, amplRange[0], amplRange[1],
                                            amplRange[0], 5, 0xFF0000, 0xFF0000, 1, false,
                                            fStart1, fStop1,
                                            1, 400,
                                            true, false, 0, false, false, false, 255,
                                        scaleType, false, false, "Solid"
                                    );

                                    // The slow wave uses a different colour value and 128 instead
                                    // of 255 for the same argument position.
                                    castedTrack.AddWVF(modeSetting.ModeOutputCurves[i].IPCurveName.Replace("Fast", "Slow"), 0.3f, amplRange[0], amplRange[1],
                                            amplRange[0], 5, 0xFF, 0xFF, 1, false,
                                            fStart1, fStop1,
                                            1, 400,
                                            true, false, 0, false, false, false, 128,
                                        scaleType, false, false, "Solid");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one gridded Wave N track for each receiver of the active mode, each holding the
        /// waveform as a trace and a colour image plus its first-break curve.
        /// </summary>
        void PlotFirstBreakWaves(IPlot logPlot, Session session, float width) {
            List<ICurve> receiverList = new List<ICurve>();

            // Create a list of the receiver active only
            foreach (ModeSettings modeSetting in session.DefinedTool.Modes) {
                // Only the mode whose name equals the session's most recent active tab is used;
                // the loop stops after that mode.
                if (modeSetting.ModeName == session.MostRecentActiveTab) {

                    ICurve firstRecorder = session.Well.FindCurve(session.OutputCurveSet + ":" + session.MostRecentActiveTab + "Wave1_filtered", true);

                    // Ok, the receivers have been created
                    if (firstRecorder != null) {
                        // When the first filtered receiver exists, receivers 1 through
                        // ReceiverCount are looked up by their filtered names and any missing ones
                        // are skipped.
                        for (int receiverNumber = 1; receiverNumber <= modeSetting.ReceiverCount; receiverNumber++) {
                            firstRecorder = session.Well.FindCurve(session.OutputCurveSet + ":" + session.MostRecentActiveTab + "Wave" + receiverNumber.ToString() + "_filtered", true);
                            if (firstRecorder != null) {
                                receiverList.Add(firstRecorder);
                            }
                        }
                        break;
                    }
                    else {
                        // Without filtered waves the mode's own receiver curve names are used
                        // instead.
                        foreach (string waveCurve in modeSetting.ReceiverCurves) {
                            firstRecorder = session.Well.FindCurve(waveCurve, true);
                            if (firstRecorder != null) {
                                receiverList.Add(firstRecorder);
                            }
                        }
                        break;
                    }
                }
            }

            // Track titles are numbered from 1 in receiver order, e.g. the third receiver gets
            // Wave 3.
            int waveNumber = 1;
            // Now add each of the waveforms for this particular mode
            foreach (ICurve aWaveform in receiverList) {

                // Check if a track for the wave has already been created for this curve.
                ITrack existingWaveTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Wave " + waveNumber.ToString()).FirstOrDefault();

                if (existingWaveTrack == null) {

                    // Create a new track
                    TrackFormat trackFormat = new TrackFormat { TrackName = "Wave " + waveNumber.ToString(), TrackWidth = width, Grid = true, GridLines = 10 };

                    // Create the waveform scale
                    WaveformScalesType scaleType;
                    CurveScale scales;
                    // Seconds-based waveforms use offset scaling over their wfStart to wfStop;
                    // others use amplitude scaling over samples 1 to the sample count.
                    CreateFirstBreakWaveformScale(aWaveform, out scaleType, out scales);

                    existingWaveTrack = logPlot.AddBlankTrack(trackFormat);
                    Plotting.TTrack castedTrack = existingWaveTrack as Plotting.TTrack;

                    float[] amplRange = new float[2];
                    amplRange = WaveformAmplitudeRange(aWaveform);

                    // The trace and the image below use the same amplitude range and x range so
                    // they overlay exactly.
                    castedTrack.AddWVF(aWaveform.FullName, 0.3f, amplRange[0], amplRange[1],
                            0, 5, 0xFF0000, 0xFF0000, 1, false,
                            (int)scales.LeftScale, (int)scales.RightScale,
                            1, aWaveform.LogReadings.ArrayLogReadings.MaximumXDimension,
                            true, false, 0, false, false, false, 255,
                        scaleType, false, false, "Solid"
                    );

                    Plotting.TfacShad facs = new Plotting.TfacShad();
                    // The image uses the RedBlue palette with the same start and stop as the
                    // trace.
                    castedTrack.AddVDL(aWaveform.FullName, false, false, true, true,
                        amplRange[0], amplRange[1],
                            (int)scales.LeftScale, (int)scales.RightScale,
                            facs,
                            scales.LeftScale, scales.RightScale,
                            (int)scales.LeftScale, (int)scales.RightScale,
                            "RedBlue.pal",
                            true, scaleType, true, false, false, false, false);

                    // Plot the matching slownesses for this track based off the file name
                    PlotMatchingFirstBreak(castedTrack, aWaveform, session, scales);
                    // The counter advances only when a track is created.
                    ++waveNumber;
                }
            }
        }

        /// <summary>
        /// Builds the SFA Comparison track with the first-break curve of each active receiver on a
        /// fixed 400 to 2400 scale, plus the slowness matching the active tab; nothing is done if
        /// it exists.
        /// </summary>
        void AddFirstBreakDTComparisonTrack(IPlot logPlot, Session session, float width) {
            ITrack existingDTTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "SFA Comparison").FirstOrDefault();

            if (existingDTTrack == null) {
                // Add a blank track
                TrackFormat trackFormat = new TrackFormat() { TrackName = "SFA Comparison", TrackWidth = 2f, Grid = true, GridLines = 10 };

                // Add the blank track then plot the curves wanted on it.
                existingDTTrack = logPlot.AddBlankTrack(trackFormat);

                // We want to plot the curves for the *active* first break tool
                List<ICurve> receiverList = new List<ICurve>();

                // Create a list of the receiver active only
                foreach (ModeSettings modeSetting in session.DefinedTool.Modes) {
                    // The receiver list is gathered with the same rules as PlotFirstBreakWaves, so
                    // this track and the wave tracks cover the same receivers.
                    if (modeSetting.ModeName == session.MostRecentActiveTab) {

                        ICurve firstRecorder = session.Well.FindCurve(session.OutputCurveSet + ":" + session.MostRecentActiveTab + "Wave1_filtered", true);

                        // Ok, the receivers have been created
                        if (firstRecorder != null) {
                            for (int receiverNumber = 1; receiverNumber <= modeSetting.ReceiverCount; receiverNumber++) {
                                firstRecorder = session.Well.FindCurve(session.OutputCurveSet + ":" + session.MostRecentActiveTab + "Wave" + receiverNumber.ToString() + "_filtered", true);
                                if (firstRecorder != null) {
                                    receiverList.Add(firstRecorder);
                                }
                            }
                            break;
                        }
                        else {
                            foreach (string waveCurve in modeSetting.ReceiverCurves) {
                                firstRecorder = session.Well.FindCurve(waveCurve, true);
                                if (firstRecorder != null) {
                                    receiverList.Add(firstRecorder);
                                }
                            }
                            break;
                        }
                    }
                }

                // The cast is needed because PlotMatchingFirstBreak adds curves through TTrack.
                Plotting.TTrack castedTrack = existingDTTrack as Plotting.TTrack;

                // Plot DTC curve with smooth
                CurveScale scales = new CurveScale(400, 2400, BackUpType.ActualScale, false, false);

                // AddFirstBreakCurveToBreakComparisonTrack uses the same 400 to 2400 scale, so
                // breaks added later line up with these.
                foreach (ICurve activeWaveform in receiverList) {
                    PlotMatchingFirstBreak(castedTrack, activeWaveform, session, scales);
                }

                // Also add the matching DT for this mode
                CurveScale dtScales = new CurveScale();
                // The tab name picks the slowness type: DTC by default, DTXX or DTYY when XX or YY
                // appears after the first character, with YY winning if both appear.
                string curveType = "DTC";
                // IndexOf greater than 0 means XX at the very start of the name does not count,
                // e.g. DipoleXX gives DTXX but XXDipole stays DTC.
                if (session.MostRecentActiveTab.IndexOf("XX") > 0) {
                    curveType = "DTXX";
                }

                if (session.MostRecentActiveTab.IndexOf("YY") > 0) {
                    curveType = "DTYY";
                }

                foreach (OutputCurve outputCurve in session.OutputCurves) {
                    if (outputCurve.Description.IndexOf(curveType) >= 0) {
                        ICurve slowness = session.Well.FindCurve(outputCurve.IPCurveName, true);

                        if (slowness != null) {

                            if (slowness.Units.ToLower().IndexOf("f") >= 0) {
                                // slowness.unit = usft
                                dtScales.LeftScale = 440;
                                dtScales.RightScale = 40;
                            }
                            else {
                                dtScales.LeftScale = 1100;
                                dtScales.RightScale = 100;
                            }

                            existingDTTrack.AddDataCurve(slowness, dtScales, DisplayStyleChooser(slowness.DisplayName));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the minimum and maximum sample value at the middle depth of the waveform's data,
        /// or falls back to its curve scales, or to -1000 and 1000.
        /// </summary>
        float[] WaveformAmplitudeRange(ICurve waveform) {

            // Default returned for a null waveform, an out-of-range middle index, a single-sample
            // array, or no positive sample and zero curve scales.
            float[] ampl = new float[2] { -1000, 1000 };

            if (waveform != null) {
                // we will try the median depth
                int index = waveform.CurveSet.DepthCurve.GetIndex(waveform.LogReadings.ArrayLogReadings.BottomNonNullDepthValue);
                // The middle index is the average of the indices of the bottom and top non-null
                // depths, e.g. indices 100 and 500 give 300.
                index += waveform.CurveSet.DepthCurve.GetIndex(waveform.LogReadings.ArrayLogReadings.TopNonNullDepthValue);
                index /= 2;

                // Index 0 and indices past the number of depth values are rejected, as are arrays
                // with one sample or fewer.
                if (index > 0 && index <= waveform.CurveSet.DepthCurve.NumberOfValues && waveform.LogReadings.ArrayLogReadings.MaximumXDimension > 1) {
                    double[] values = new double[waveform.LogReadings.ArrayLogReadings.MaximumXDimension];

                    values = waveform.GetXValues(index, 1, waveform.CurveSet);

                    // A positive maximum means the samples carry signal, so their min and max are
                    // used, e.g. samples -350 to 420 give -350 and 420.
                    if (values.Max() > 0) {
                        ampl[0] = (float)values.Min();
                        ampl[1] = (float)values.Max();
                    }
                    else if (waveform.LScale != 0 && waveform.RScale != 0) {
                        ampl[0] = Convert.ToSingle(waveform.LScale);
                        ampl[1] = Convert.ToSingle(waveform.RScale);
                    }
                }
            }

            return ampl;
        }

        /// <summary>
        /// Returns a caliper display range from the value at the middle of its data, or 6 to 16
        /// when that cannot be read.
        /// </summary>
        float[] CaliperCurveRange(ICurve caliper) {

            // Default range for a null caliper or a middle index outside the depth curve.
            float[] cal = new float[2] { 6, 16 };

            if (caliper != null) {
                // we will try the median depth
                int index = caliper.CurveSet.DepthCurve.GetIndex(caliper.LogReadings.BottomNonNullDepthValue);
                index += caliper.CurveSet.DepthCurve.GetIndex(caliper.LogReadings.TopNonNullDepthValue);
                index /= 2;

                if (index > 0 && index <= caliper.CurveSet.DepthCurve.NumberOfValues) {

                    // Both ends are rounded down, e.g. a middle value of 8.5 gives floor(6.8) = 6
                    // and floor(10.2) = 10.
                    cal[0] = (float)Math.Floor(0.8 * caliper.Value(index, caliper.CurveSet.ID));
                    cal[1] = (float)Math.Floor(1.2 * caliper.Value(index, caliper.CurveSet.ID));
                }
            }

            return cal;
        }

        /// <summary>
        /// Adds in the TT curves to the depth track NOT an overview track nor a new depth track
        /// </summary>
        void AddTTtoDepthTrack(IPlot logPlot, Session session) {
            // Without a Depth track, from the template or AddDepthTrack, no TT curves are added.
            ITrack existingDepthTrack = logPlot.Tracks.Where(t => t != null && t.TrackTitle == "Depth").FirstOrDefault();

            if (existingDepthTrack != null) {
                // just plot each TT curve
                foreach (OutputCurve outputCurve in session.OutputCurves) {
                    // Any description containing TT qualifies, and the curve is only added when
                    // its _pip companion also exists.
                    if (outputCurve.Description.IndexOf("TT") >= 0) {
                        ICurve TT = session.Well.FindCurve(outputCurve.IPCurveName, true);
                        ICurve pip = session.Well.FindCurve(outputCurve.IPCurveName + "_pip", true);

                        if (TT != null && pip != null) {
                            CurveScale scales = new CurveScale();
                            // Both scale ends are 0.
                            scales.LeftScale = 0;
                            scales.RightScale = 0;

                            existingDepthTrack.AddDataCurve(TT, scales, DisplayStyleChooser(TT.DisplayName));

                            FENVITEC.IP.API.UI.LogPlot.CurveSettings pipSettings = new FENVITEC.IP.API.UI.LogPlot.CurveSettings(pip);
                            existingDepthTrack.AddPipCurve(pipSettings);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks the curve up by alias only; a missing curve is silently skipped and the plot
        /// argument is not used.
        /// </summary>
        void AddCurveToTrack(Session session, IPlot newPlot, ITrack track, string curveAlias) {
            // Plot the curve 
            ICurve c = session.Well.FindCurve(curveAlias);
            if (c != null) {
                track.AddDataCurve(c, false);
            }
        }

        /// <summary>
        /// Overlays on a VDL track the slowness curves that belong to the given mode: compressional
        /// for MP modes, numbered DTC outputs, fast or slow shear, and outputs named after the mode
        /// with their first-break curve.
        /// </summary>
        void PlotMatchingSlownesses(Plotting.TTrack track, Session session, string modeName) {
            // Set of scales used for this modes slownesses
            CurveScale scales = new CurveScale();
            // Defaults to 240 to 40, replaced by the track's VDL scales when those are positive so
            // the curves line up with the image.
            scales.LeftScale = 240;
            scales.RightScale = 40;

            if (track.VDLLeftSc > 0) {
                scales.LeftScale = track.VDLLeftSc;
            }

            if (track.VDLRightSc > 0) {
                scales.RightScale = track.VDLRightSc;
            }

            // Regular curves will be dashed, smooth curves will be solidly plotted
            CurveDisplay dashedDisplay = new CurveDisplay();
            dashedDisplay.Style = System.Drawing.Drawing2D.DashStyle.Dash;

            // The FBsdtXX curve will be plotted dotted
            CurveDisplay dottedDisplay = new CurveDisplay();
            dottedDisplay.Style = System.Drawing.Drawing2D.DashStyle.Dot;

            ICurve currentSlowness = null;
            ICurve currentSmoothSlowness = null;
            foreach (OutputCurve outputCurve in session.OutputCurves) {

                // Plot the compressional 
                if (outputCurve.Description == "DTC" && modeName.ToUpper().IndexOf("MP") >= 0) {
                    // Plain DTC is overlaid only on modes whose upper-case name contains MP; raw
                    // curves use their own display and smoothed ones are dashed.
                    currentSlowness = session.Well.FindCurve(outputCurve.IPCurveName, true);
                    currentSmoothSlowness = session.Well.FindCurve(outputCurve.IPCurveName + "_Smooth", true);

                    if (currentSlowness != null) {
                        track.AddDataCurve(currentSlowness, scales, new CurveDisplay(currentSlowness));
                    }

                    if (currentSmoothSlowness != null) {
                        track.AddDataCurve(currentSmoothSlowness, scales, dashedDisplay);
                    }
                }

                // Picks up numbered compressional modes from what follows MP, e.g. MP2 gives
                // length 3 - 0 - 2 = 1 > 0 and the text after MP is 2, matching the output DTC2; a
                // mode named exactly MP gives 0 and is skipped.
                if (modeName.Length - modeName.ToUpper().IndexOf("MP") - 2 > 0) {
                    string docNum = "";
                    try {
                        // Any exception from the substring is swallowed and docNum stays empty,
                        // which the match below rejects.
                        docNum = modeName.ToUpper().Substring(modeName.ToUpper().IndexOf("MP") + 2, modeName.Length - modeName.ToUpper().IndexOf("MP") - 2);
                    }
                    catch (Exception) {
                    }

                    // Additional DTC modes
                    if (outputCurve.Description == "DTC" + docNum && !string.IsNullOrEmpty(docNum)) {
                        currentSlowness = session.Well.FindCurve(outputCurve.IPCurveName, true);
                        currentSmoothSlowness = session.Well.FindCurve(outputCurve.IPCurveName + "_Smooth", true);

                        if (currentSlowness != null) {
                            track.AddDataCurve(currentSlowness, scales, new CurveDisplay(currentSlowness));
                        }

                        if (currentSmoothSlowness != null) {
                            track.AddDataCurve(currentSmoothSlowness, scales, dashedDisplay);
                        }
                    }
                }

                // Fast Shear
                if (modeName.ToUpper().IndexOf("FAST") >= 0 && outputCurve.Description.ToUpper().IndexOf("FAST") >= 0
                    || modeName.ToUpper().IndexOf("SLOW") >= 0 && outputCurve.Description.ToUpper().IndexOf("SLOW") >= 0) {
                    // Fast-shear modes take every output with FAST in its description and
                    // slow-shear modes every output with SLOW, both compared in upper case.
                    currentSlowness = session.Well.FindCurve(outputCurve.IPCurveName, true);
                    currentSmoothSlowness = session.Well.FindCurve(outputCurve.IPCurveName + "_Smooth", true);

                    if (currentSlowness != null) {
                        track.AddDataCurve(currentSlowness, scales, new CurveDisplay(currentSlowness));
                    }

                    if (currentSmoothSlowness != null) {
                        track.AddDataCurve(currentSmoothSlowness, scales, dashedDisplay);
                    }
                }

                // Outputs whose description ends with the mode name also get the mode's DTFB_
                // first-break curve, drawn dotted.
                if (outputCurve.Description.EndsWith(modeName)) {
                    currentSlowness = session.Well.FindCurve(outputCurve.IPCurveName, true);
                    currentSmoothSlowness = session.Well.FindCurve(outputCurve.IPCurveName + "_Smooth", true);
                    // The first-break curve is looked up in the output's own curve set rather than
                    // the session's.
                    ICurve matchingFirstBreak = session.Well.FindCurve(outputCurve.OutputCurveSet + ":DTFB_" + modeName, true);


                    if (currentSlowness != null) {
                        track.AddDataCurve(currentSlowness, scales, new CurveDisplay(currentSlowness));
                    }

                    if (currentSmoothSlowness != null) {
                        track.AddDataCurve(currentSmoothSlowness, scales, dashedDisplay);
                    }

                    if (matchingFirstBreak != null) {
                        track.AddDataCurve(matchingFirstBreak, scales, dottedDisplay);
                    }

                }
            }
        }

        /// <summary>
        /// Adds to a track the first-break curve the edit tools would name for this waveform and
        /// the currently selected slowness type, if that curve exists in the session output set.
        /// </summary>
        void PlotMatchingFirstBreak(Plotting.TTrack track, ICurve waveform, Session session, CurveScale scales) {
            // The name depends on _curveEditTools, so this must run after
            // CreateEditToolsAndEditingUI has built the tools.
            string fbName = _curveEditTools.CreateFirstBreakCurveName(waveform, _curveEditTools.SelectedSlownessType);

            // The break name can be null if the curve frame doesn't conform to those we expect for matching slownesses.
            if (string.IsNullOrEmpty(fbName)) {
                return;
            }

            // The break curve is drawn in the waveform's wave-number colour with the scales the
            // caller passes.
            ICurve fbCurve = session.Well.FindCurve(session.OutputCurveSet + ":" + fbName, true);

            if (fbCurve != null) {
                track.AddDataCurve(fbCurve, scales, CreateFirstBreakArriveCurveDisplay(waveform));
            }
        }

        /// <summary>
        /// Marks the last non-null track of the plot as the non-scrolling track and returns it.
        /// </summary>
        static Plotting.TTrack SetNonScrollTrack(IPlot newPlot) {
            // Set the last track in the plot to be the non-scroll track - IP.ONE hard codes these to be the gamma pattern, DT and depth
            // We need just the depth and overview track so set the last to be the overview.
            Plotting.TPlot logPlot = newPlot as Plotting.TPlot;
            // Relies on the overview track being the last track when called from AddOverViewTrack.
            Plotting.TTrack track = newPlot.Tracks.Last(t => t != null) as Plotting.TTrack;
            // The plot stores the track's instance number, not the track object.
            logPlot.NonScrlTrk = track.TrkInst;

            return track;
        }

        #endregion

        #region Style Methods

        /// <summary>
        /// Simply returns the style for the curve. Increases readability of code and makes updates to 
        /// slownesses easier to do.
        /// </summary>
        CurveDisplay DisplayStyleChooser(string curveName) {
            // Picks line style and colour for a curve from its display name, compared in upper
            // case; unrecognised names get a default CurveDisplay.
            CurveDisplay style = new CurveDisplay();

            if (curveName != null) {
                // Smoothed curves are dashed, and the suffix is removed so they get the same
                // colour as their raw curve.
                if (curveName.ToUpper().IndexOf("_SMOOTH") >= 0) {
                    style.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                    curveName = curveName.ToUpper().Replace("_SMOOTH", "");
                }

                // DTS_ names without MP are drawn dotted, or dash-dot if already dashed, and
                // renamed so DTS_XX is coloured as DTXX, e.g. DTS_XX_Smooth becomes DashDot in
                // DarkGreen.
                if (curveName.ToUpper().IndexOf("DTS_") >= 0 && curveName.ToUpper().IndexOf("MP") < 0) {
                    if (style.Style == System.Drawing.Drawing2D.DashStyle.Dash) {
                        style.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
                    }
                    else {
                        style.Style = System.Drawing.Drawing2D.DashStyle.Dot;
                    }

                    // Names containing MP skip this rewrite, so DTS_MP reaches its own case below.
                    curveName = curveName.ToUpper().Replace("DTS_", "DT");
                }

                // Matching is exact after the rewrites, so names with other prefixes or suffixes
                // fall to the default colour.
                switch (curveName.ToUpper()) {
                    case "DTC":
                        style.CurveColor = Color.DarkBlue;
                        break;
                    case "DTS_MP":
                        style.CurveColor = Color.Firebrick;
                        break;
                    case "DTST":
                        style.CurveColor = Color.DarkGray;
                        style.Thickness = 2;
                        break;
                    case "DTXX":
                        style.CurveColor = Color.DarkGreen;
                        break;
                    case "DTYY":
                        style.CurveColor = Color.Indigo;
                        break;
                    case "DTYX":
                        style.CurveColor = Color.HotPink;
                        break;
                    case "DTXY":
                        style.CurveColor = Color.Teal;
                        break;
                    case "DTFAST":
                        style.CurveColor = Color.Orange;
                        break;
                    case "DTSLOW":
                        style.CurveColor = Color.Purple;
                        break;
                    case "VPVS":
                        style.CurveColor = Color.Fuchsia;
                        break;
                    case "DTS":
                        style.CurveColor = Color.Magenta;
                        style.Thickness = 2;
                        break;
                    case "ANISO":
                        style.CurveColor = Color.DarkBlue;
                        break;
                    case "ANISOENERGYMIN":
                        style.CurveColor = Color.Orange;
                        break;
                    case "ANISOENERGYMAX":
                        style.CurveColor = Color.DarkGreen;
                        break;
                    case "TT":
                        style.CurveColor = Color.DarkBlue;
                        break;
                    default:
                        break;
                }
            }

            return style;
        }

        /// <summary>
        /// Colours a first-break curve by the number between Wave and _filtered in the waveform's
        /// display name, or black when no number can be read.
        /// </summary>
        CurveDisplay CreateFirstBreakArriveCurveDisplay(ICurve matchingArray) {
            // Display the curve in a color matching the wave number of the array
            Color color = Color.Black;
            int waveNumber;
            int idx0 = matchingArray.DisplayName.IndexOf("_filtered");
            int idx1 = matchingArray.DisplayName.IndexOf("Wave");
            // Both markers must be present with _filtered after Wave, and the text between them
            // must parse as an integer, e.g. XWave3_filtered gives 3.
            if (idx1 > -1 && idx0 > -1 && idx0 > idx1 && int.TryParse(matchingArray.DisplayName.Substring(idx1 + 4, idx0 - idx1 - 4), out waveNumber)) {
                // Only numbers below 52 index the colour name table; larger numbers stay black.
                if (waveNumber < 52) {
                    color = Color.FromName(TColorHelper.TIPColorNamesNET[waveNumber]);
                }
            }
            // Every break curve is a one-unit solid line, not points, whatever the colour.
            return new CurveDisplay(thickness: 1, style: System.Drawing.Drawing2D.DashStyle.Solid, plotAsPoints: false,
                curveColour: color, isBlocked: false, pointShape: LogPlotPointStyle.Circle, numericPointAppearance: new NumericPointFormat(), styleName: ""
            );
        }

        #endregion

        #region Id Methods
        /// <summary>
        /// Gives a break curve the left and right scales of the first waveform on the track; a null
        /// track, null list or empty list gives a default scale.
        /// </summary>
        private CurveScale CreateFirstBreakArriveCurveScale(Plotting.TTrack matchingTrack) {

            if (matchingTrack == null) {
                return new CurveScale();
            }

            if (matchingTrack.WVFList == null) {
                return new CurveScale();
            }

            if (matchingTrack.WVFList.Count < 1) {
                return new CurveScale();
            }

            float leftScale = matchingTrack.WVFList[0].WVFLeftSc;
            float rightScale = matchingTrack.WVFList[0].WVFRightSc;

            // ActualScale with both flags false, matching the other fixed scales built in this
            // file.
            return new CurveScale(leftScale, rightScale, BackUpType.ActualScale, false, false);
        }

        /// <summary>
        /// Copies a new break curve onto the plot's SFA Comparison track when there is one; a null
        /// plot or curve, or no such track, does nothing.
        /// </summary>
        private void AddFirstBreakCurveToBreakComparisonTrack(IPlot plot, ICurve fbCurve, ICurve wfCurve) {
            if (plot == null) {
                return;
            }

            if (fbCurve == null) {
                return;
            }

            // The track is found by title, the same title AddFirstBreakDTComparisonTrack creates.
            ITrack dtComparisonTrack = plot.Tracks.Where(t => t != null && t.TrackTitle == "SFA Comparison").FirstOrDefault();
            if (dtComparisonTrack == null) {
                return;
            }

            // not sure there's any point in using different scales to the scales of the track
            // so we'll not bother doing anything fancy here
            CurveScale fbScale = new CurveScale(400, 2400, BackUpType.ActualScale, false, false);
            CurveDisplay fbDisplay = CreateFirstBreakArriveCurveDisplay(wfCurve);

            dtComparisonTrack.AddDataCurve(fbCurve, fbScale, fbDisplay);
        }

        /// <summary>
        /// Redraws a plot; a null plot does nothing.
        /// </summary>
        private void RefreshPlot(IPlot plot) {
            if (plot == null) {
                return;
            }

            // Any exception thrown while refreshing is caught and discarded, so callers continue
            // as if the refresh succeeded.
            try {
                plot.RefreshPlot();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// After a vendor template loads, rewrites each unresolved curve name in every track to
        /// include the session curve set prefix.
        /// </summary>
        private void RenamePlotCurvesFromTemplate(IPlot plot, Session session) {
            if (plot != null) {
                if (session != null) {
                    foreach (ITrack track in plot.Tracks) {
                        // A direct cast, so each track is expected to be a TTrack.
                        Plotting.TTrack trackObject = (Plotting.TTrack)track;

                        if (trackObject != null) {

                            // loop through all the curve names, checking if they've been loaded correctly
                            for (int i = 1; i <= trackObject.Cnum.Count; i++) {
                                // Cnum of -1 marks a slot whose named curve was not found; only
                                // those slots with a non-empty name are rewritten.
                                if (trackObject.Cnum[i] == -1 && !string.IsNullOrEmpty(trackObject.CName[i])) {
                                    if (trackObject.CName[i].IndexOf("*") < 0) {
                                        // Names containing * are left as they are; others become
                                        // CurveSet:name, e.g. DTC becomes Set:DTC.
                                        trackObject.ReplaceCurve(trackObject.CName[i], session.CurveSet + ":" + trackObject.CName[i]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new waveform scale type to plot the waveforms
        /// </summary>
        private void CreateFirstBreakWaveformScale(ICurve waveform, out WaveformScalesType scaleType, out CurveScale scales) {
            // Defaults returned for a null waveform: amplitude scaling with a default CurveScale.
            scaleType = WaveformScalesType.Amplitude;
            scales = new CurveScale();

            if (waveform == null) {
                return;
            }

            // If the units of the waveform are in seconds, we should use the wfStart and wfStop scaling for the waveform
            if (waveform.Units.IndexOf('s') > -1) {
                // Any s in the units, such as us or ms, selects offset scaling over the wfStart
                // and wfStop attributes; if either fails to parse the default scale is kept.
                scaleType = WaveformScalesType.Offset;

                float waveformStart;
                float waveformStop;
                if (float.TryParse(waveform.Attribute["wfStart"], out waveformStart) && float.TryParse(waveform.Attribute["wfStop"], out waveformStop)) {
                    scales = new CurveScale(waveformStart, waveformStop, BackUpType.ActualScale, false, false);
                }
            }
                // The units were not in seconds, so we'll set the scale from 1 to the number of samples in this waveform
            else {
                scaleType = WaveformScalesType.Amplitude;
                // Sample-based waveforms span sample 1 to the curve's sample count.
                scales = new CurveScale(1, waveform.LogReadings.ArrayLogReadings.MaximumXDimension, BackUpType.ActualScale, false, false);
            }
        }

        /// <summary>
        /// This method will create the extra button (used for chosing modes to create fast and slow waves from)
        /// </summary>
        private void AddAnisoWaveCreationButtonToPlot(IPlot logPlot, Session session) {
            // Added only to a plot with no custom buttons, so repeated anisotropy builds on the
            // same plot add one button.
            if (!logPlot.CustomButtons.Any()) {

                // The button image is read from an embedded resource in this assembly.
                Image anisoImage = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("FENVITEC.IP.Modules.Waveforms.regenerateAniso.png"));
                CustomButton sender = new CustomButton() {
                    IconFilePath = string.Empty,
                    IconImage = anisoImage,
                    Name = "RecomputeAnisoWaves",
                    HoverToolTip = "Regenerate Fast & Slow Shear Waves",
                    ButtonType = CustomButtonType.FormButton,

                    ExecuteDelegate = (args) => {
                        // The stored interface is read when the button is clicked, not when it is
                        // built, so a later Plot call changes what the button acts on.
                        if (_matlabInterface != null) {
                            Cursor.Current = Cursors.WaitCursor;
                            _matlabInterface.CreateFastSlowWaves(_matlabInterface.ActiveSession);

                            // After regenerating, the tool's fast and slow wave inputs are updated
                            // to use the output curve set of the session's first output curve.
                            _matlabInterface.ActiveSession.DefinedTool.UpdateFastSlowWaveInputCurves(_matlabInterface.ActiveSession.OutputCurves.FirstOrDefault().OutputCurveSet);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                };

                logPlot.CustomButtons.Add(sender);
            }
        }
        #endregion

        #region Subscribe to Events
        /// <summary>
        /// Called from the constructor; the handler removes closed plots from _logPlots.
        /// </summary>
        void SubscribeToEvents() {
            IEventAggregator aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            aggregator.GetEvent<LogPlotClosedEvent>().Subscribe(onPlotClosed);
        }

        /// <summary>
        /// Called from Dispose so a disposed instance stops reacting to plot-closed events.
        /// </summary>
        void UnSubScribeToEvents() {
            IEventAggregator aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            aggregator.GetEvent<LogPlotClosedEvent>().Unsubscribe(onPlotClosed);
        }
        #endregion

        #region Event Callback Methods
        /// <summary>
        /// A closed plot is removed from the map, its area selection is turned off and its custom
        /// buttons are cleared.
        /// </summary>
        private void onPlotClosed(LogPlotEventArgs args) {
            RemoveAndDeactivatePlot(args.LogPlot);
        }
        #endregion

        /// <summary>
        /// Plot toolbar button whose click is handed to a delegate set by the creator.
        /// </summary>
        private class CustomButton : ILogPlotCustomButtonWithImage {
            #region ILogPlotCustomButton Members

            public string Name {
                get;
                set;
            }

            public Image IconImage {
                get;
                set;
            }

            public string IconFilePath {
                get;
                set;
            }

            public string HoverToolTip {
                get;
                set;
            }

            public CustomButtonType ButtonType {
                get;
                set;
            }

            /// <summary>
            /// Forwards the click arguments to ExecuteDelegate.
            /// </summary>
            public void Execute(CustomButtonClickEventArgs eventArgs) {
                ExecuteDelegate.Invoke(eventArgs);
            }

            #endregion

            /// <summary>
            /// Set when the button is built; Execute calls it for each click.
            /// </summary>
            public Action<CustomButtonClickEventArgs> ExecuteDelegate;
        }
    }
}
