/*
 * Builds a synthetic seismogram log plot for one well from the generation parameters and the
 * user's plot settings. The public CreatePlot gets a plot from the IPlotFactory service. It then
 * adds tracks in a fixed sequence: primary index, zone tops, density, velocities, the optional
 * Backus AUX track, stacks, angle gathers, secondary index and a narrow overview track. Only
 * scenarios that are both included and selected are plotted. Each scenario's curves are found by
 * joining its output set name with a base curve name. Curves from different scenarios that share a
 * track also share one scale, taken from the min and max of their statistics.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Core.Data;
using FENVITEC.IP.Core.Data.Interfaces;
using FENVITEC.IP.Core.Data.Stratigraphy;
using FENVITEC.IP.Core.Domain.Interfaces;
using FENVITEC.IP.Core.Domain.Services;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.Events;
using FENVITEC.IP.Events.Base;
using FENVITEC.IP.Events.Entities.Plotting;
using FENVITEC.IP.Events.Entities.Symbols;
using FENVITEC.IP.Events.Entities.Trend;
using FENVITEC.IP.Kernel2.Base;
using FENVITEC.IP.PRIRORA.AD;
using FENVITEC.IP.PRIRORA.BS;
using FENVITEC.IP.PRIRORA.Data;
using FENVITEC.IP.Services;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Logic;
using FENVITEC.IP.SyntheticSeismic.Logic.CalculationManagers;
using FENVITEC.IP.SyntheticSeismic.UI.Interfaces;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FENVITEC.IP.Core.Data.Enums;
using FENVITEC.IP.Kernel2.Log;
using FENVITEC.IP.UI.LogPlot;
using PRIRORA.Common.LogPlot;
using static FENVITEC.IP.Units.UnitCatalogue;
using CurveTypes = FENVITEC.IP.Core.Data.CurveTypes;
using PlotFormatType = FENVITEC.IP.Core.Data.Enums.PlotFormatType;
using Strings = FENVITEC.IP.Events.Entities.CurveName.Strings;
using TZoneSet = FENVITEC.IP.Events.Entities.Symbols.TZoneSet;

namespace FENVITEC.IP.SyntheticSeismic.UI.SSPlotting
{
    /// <summary>
    /// Holds the well, parameters and settings view given at construction; each CreatePlot call
    /// asks the factory for a new plot and reads the current settings again.
    /// </summary>
    internal class SyntheticSeismicLogPlotter
    {
        /// <summary>
        /// Runs first through this() from the public constructor, so defaultFormat always exists
        /// with Grid switched on.
        /// </summary>
        private SyntheticSeismicLogPlotter()
        {
            this.defaultFormat = new API.UI.LogPlot.TrackFormat();
            this.defaultFormat.Grid = true;
        }

        /// <summary>
        /// No null checks happen here; a null well is rejected only when CreatePlot runs.
        /// </summary>
        public SyntheticSeismicLogPlotter(SyntheticSeismicWell well, SyntheticSeismogramParameters syntheticSeismogramParameters, ISyntheticSeismicPlotSettingsView plotSettings) : this()
        {
            this.well = well;
            this.syntheticSeismogramParameters = syntheticSeismogramParameters;
            this.plotSettings = plotSettings;
        }

        /// <summary>
        /// The public entry point passes a null depth curve, so the plot is created through the
        /// factory overload that takes no explicit depth curve.
        /// </summary>
        public void CreatePlot()
        {
            try
            {
                CreatePlot(null);
            }
            catch (Exception e)
            {
                // Writes the failure message to the trace listeners before the exception goes back
                // to the caller.
                Trace.TraceError($"Synthetic seismogram plot failed: {e.Message}");
                throw e;
            }
        }

        #region Private Helpers

        /// <summary>
        /// Precondition: well must be non-null. With no plottable scenarios the method returns
        /// before any plot object is created, so nothing is shown and no error is raised.
        /// </summary>
        private void CreatePlot(ICurve depthCurve)
        {
            if (well == null)
            {
                throw new Exception("Well can not be null");
            }
            if (GetPlottableScenarios().Count == 0)
            {
                return;
            }
            // Stored before the plot object is chosen, so the field matches the curve handed to
            // the factory on this call.
            this.depthCurve = depthCurve;
            var plotWell = well.Well;
            IPlot newPlot = null;
            if (this.depthCurve == null)
            {
                newPlot = CreatePlotObject();
            }
            else
            {
                newPlot = CreatePlotObject(depthCurve);
            }
            // Tracks are added in this sequence. AddOverViewTrack runs last, and inside it
            // SetNonScrollTrack takes the last non-null entry of newPlot.Tracks as the
            // non-scrolling track.
            AddIndexTrack(newPlot);
            AddZoneTopsTrack(newPlot);
            AddDensityTrack(newPlot);
            AddVelocitiesTrack(newPlot);
            AddBulkModulusTrack(newPlot);
            AddShearModulusTrack(newPlot);
            // The AUX track with averaged VP/VS ratio and acoustic impedance exists only when
            // Backus averaging was used to generate the curves.
            if (syntheticSeismogramParameters.IsUsingBackusAveraging)
            {
                AddAdditionalBackusCurvesTrack(newPlot);
            }
            AddStackTracks(newPlot);
            AddAngleGatherTracks(newPlot);
            AddPetroCombineTrack(newPlot);
            AddSecondaryIndexTrack(newPlot);
            AddOverViewTrack(newPlot);
            // The full-range adjustment runs for a time index, or when the chosen depth curve is
            // not the well's own depth curve. A null SelectedDepthCurve yields a null ID, which
            // also takes this branch whenever the well's depth curve ID is non-null. Example:
            // depth index with the well's own depth curve selected skips the adjustment.
            if (plotSettings.SelectedPlotPrimaryIndex == PlotIndexType.Time || plotSettings.SelectedDepthCurve?.ID != well.Well.DepthCurve.ID)
            {
                AdjustPlotToFullRange(newPlot, false);
            }
            // One final refresh after every track is in place; AdjustPlotToFullRange has already
            // refreshed once when it ran.
            newPlot.RefreshPlot();
        }

        /// <summary>
        /// Uses the well's own depth curve, not the one picked in the settings. The track is 0.35
        /// wide, and the gamma ray curve, when found, is drawn on this same track.
        /// </summary>
        private void AddOverViewTrack(IPlot newPlot)
        {
            var curve = well.Well.DepthCurve;
            var trackFormat = new API.UI.LogPlot.TrackFormat();
            trackFormat.TrackWidth = 0.35f;
            var curveDisplay = new API.UI.LogPlot.CurveDisplay();
            curveDisplay.PointShape = LogPlotPointStyle.SmallestPointInScale;
            curveDisplay.PlotAsPoints = true;
            // AddDepthTrack overwrites trackFormat.TrackName from the curve type, so no name is
            // set here.
            var track = AddDepthTrack(newPlot, curve, trackFormat, curveDisplay);
            AddGammaRayCurve(newPlot, track);
            // Must follow the AddDepthTrack call above, because the non-scroll track is taken as
            // the last track in the plot.
            SetNonScrollTrack(newPlot);
        }

        /// <summary>
        /// Adds the primary index track for whichever index type the settings select. The chosen
        /// curve's ID then goes into the native plot's GdRefCn. If the selected curve is null, no
        /// track is added and GdRefCn keeps its prior value.
        /// </summary>
        private void AddIndexTrack(IPlot newPlot)
        {
            var indexFormat = new API.UI.LogPlot.TrackFormat();
            indexFormat.TrackWidth = 1;
            var indexDisplay = new API.UI.LogPlot.CurveDisplay();
            indexDisplay.PointShape = LogPlotPointStyle.SmallestPointInScale;
            indexDisplay.PlotAsPoints = true;
            // Downcast to the native plot type, because GdRefCn is reached only through that type.
            var nativePlot = newPlot as Plotting.TPlot;
            ICurve indexCurve = null;
            switch (plotSettings.SelectedPlotPrimaryIndex)
            {
                case PlotIndexType.Depth:
                    indexCurve = plotSettings.SelectedDepthCurve;
                    if (indexCurve != null)
                    {
                        AddDepthTrack(newPlot, indexCurve, indexFormat, indexDisplay);
                    }
                    break;
                case PlotIndexType.Time:
                    indexCurve = plotSettings.SelectedTimeCurve;
                    // The name is set here because AddTimeCurve does not name the track, whereas
                    // AddDepthTrack names its own track from the curve type.
                    indexFormat.TrackName = TimeTrackName;
                    if (indexCurve != null)
                    {
                        AddTimeCurve(nativePlot, indexCurve, indexFormat, indexDisplay);
                    }
                    break;
            }

            if (indexCurve != null)
            {
                nativePlot.GdRefCn = indexCurve.ID;
            }
        }

        /// <summary>
        /// Shows the opposite index to the primary one, so a depth plot gets a TIME track and a
        /// time plot gets a DEPTH track. It is added only when both a depth curve and a time curve
        /// are selected. Its point display turns off plot-all-values and tick marks and uses depth
        /// spacing for numeric labels.
        /// </summary>
        private void AddSecondaryIndexTrack(IPlot newPlot)
        {
            TrackFormat secondaryIndexFormat = new API.UI.LogPlot.TrackFormat();
            secondaryIndexFormat.TrackWidth = 1;

            CurveDisplay secondaryIndexDisplay = new API.UI.LogPlot.CurveDisplay();
            secondaryIndexDisplay.PointShape = LogPlotPointStyle.SmallestPoint;
            secondaryIndexDisplay.PlotAsPoints = true;
            secondaryIndexDisplay.NumericPointAppearance.NumericPlotAllValues = false;
            secondaryIndexDisplay.NumericPointAppearance.NumericUseDepthSpacing = true;
            secondaryIndexDisplay.NumericPointAppearance.NumericTickUse = false;
            // Both curves must be non-null: the primary index may be either one, and AddDepthTrack
            // reads CurveType from its curve without a null check.
            bool showSecondaryIndex = plotSettings.SelectedDepthCurve != null && plotSettings.SelectedTimeCurve != null;
            if (showSecondaryIndex)
            {
                switch (plotSettings.SelectedPlotPrimaryIndex)
                {
                    case PlotIndexType.Depth:
                        secondaryIndexFormat.TrackName = TimeTrackName;
                        AddTimeCurve(newPlot, plotSettings.SelectedTimeCurve, secondaryIndexFormat, secondaryIndexDisplay);
                        break;
                    case PlotIndexType.Time:
                        AddDepthTrack(newPlot, plotSettings.SelectedDepthCurve, secondaryIndexFormat, secondaryIndexDisplay);
                        break;
                }
            }
        }

        private void AddPetroCombineTrack(IPlot newPlot)
        {
            
        }

        /// <summary>
        /// Adds one angle gather track per plottable scenario whose gather curve is found by the
        /// scenario's GatherCurveName; scenarios without that curve add nothing. The same format
        /// and display objects serve every scenario, and only TrackName is rewritten before each
        /// AddBlankTrack call.
        /// </summary>
        private void AddAngleGatherTracks(IPlot newPlot)
        {
            List<SyntheticSeismogramScenarioParameters> plottableScenarios = GetPlottableScenarios();
            StackArrayCurveDisplay additiveGatherDisplay = new API.UI.LogPlot.StackArrayCurveDisplay();
            // Gathers use alpha 80, far more transparent than the stacks' 250, with a smaller
            // amplitude factor (0.15 against 0.5) and red left shading.
            additiveGatherDisplay.AlphaTransparency = defaultAlphaTransparencyGather;
            additiveGatherDisplay.AmplitudeScaleFactor = defaultAmplitudeScaleFactorGather;
            additiveGatherDisplay.CurveWidth = defaultCurveWidth;
            additiveGatherDisplay.RightShading = defaultRightShadeColour;
            additiveGatherDisplay.LeftShading = defaultLeftShadeColour;
            additiveGatherDisplay.StackWidthAsPercentageOfTrack = defaultStackWidthAsPercentageOfTrack;
            additiveGatherDisplay.Visible = true;

            TrackFormat additiveGatherTrackFormat = new API.UI.LogPlot.TrackFormat();
            additiveGatherTrackFormat.TrackWidth = 7;

            foreach (SyntheticSeismogramScenarioParameters scenario in plottableScenarios)
            {
                ICurve gatherCurve = well.Well.FindCurve(scenario.GatherCurveName);
                if (gatherCurve != null)
                {
                    // The {0} placeholder takes the scenario's OutputSetSuffix, so each gather
                    // track can be told apart by output set.
                    additiveGatherTrackFormat.TrackName = string.Format(AngleGatherTrackName, scenario.OutputSetSuffix);

                    // The scale is symmetric about zero from this curve's own maximum. Example: if
                    // GetRightScale returns 0.04, the track spans -0.04 to 0.04.
                    var rightScale = GetRightScale(new List<ICurve>() {gatherCurve});
                    var leftScale = rightScale*-1f;

                    var angleTrack = newPlot.AddBlankTrack(additiveGatherTrackFormat);
                    angleTrack.AddStackArrayCurve(gatherCurve, leftScale, rightScale, Color.Black, additiveGatherDisplay);

                }
            }
        }

        /// <summary>
        /// Adds one narrow stack track per active output stack, all read from a single output set.
        /// Only the "Full" stack gets left shading, and each trace is drawn three times across the
        /// track because TraceRepeatCount is 3.
        /// </summary>
        private void AddStackTracks(IPlot newPlot)
        {
            StackCurveDisplay additiveStackDisplay = new StackCurveDisplay();
            additiveStackDisplay.AlphaTransparency = defaultAlphaTransparencyStack;
            additiveStackDisplay.AmplitudeScaleFactor = defaultAmplitudeScaleFactorStack;
            additiveStackDisplay.CurveWidth = defaultCurveWidth;
            additiveStackDisplay.RightShading = defaultRightShadeColour;
            additiveStackDisplay.LeftShading = null;
            additiveStackDisplay.StackWidthAsPercentageOfTrack = defaultStackWidthAsPercentageOfTrack;
            additiveStackDisplay.Visible = true;
            additiveStackDisplay.TraceRepeatCount = 3;

            TrackFormat additiveStackTrackFormat = new API.UI.LogPlot.TrackFormat();
            additiveStackTrackFormat.TrackWidth = 1;

            // OrderBy on a bool puts false before true, so "Full" sorts last while the others keep
            // their order. Example: Near, Full, Far becomes Near, Far, Full.
            List<OutputIncidenceStack> enabledStacks = syntheticSeismogramParameters.OutputStacks.Where(stack => stack.IsActive).OrderBy(stack => stack.StackName == "Full").ToList();
            // Prefers the Primary scenario and falls back to the first plottable one. CreatePlot
            // has already returned when no scenario is plottable, so this is non-null on that
            // path.
            SyntheticSeismogramScenarioParameters outputSetToPlot = GetPlottableScenarios().Where(x => x.ScenarioType == ScenarioType.Primary).FirstOrDefault() ?? GetPlottableScenarios().FirstOrDefault();
            foreach (OutputIncidenceStack stack in enabledStacks)
            {
                string curveName = CurveUtils.GetFullCurveName(outputSetToPlot.OutputSetName, stack.CurveName);
                ICurve curve = well.Well.FindCurve(curveName);

                // The name is set even when the curve is missing, but a track is added only when
                // the curve exists.
                additiveStackTrackFormat.TrackName = string.Format(StackTrackName, stack.StackName);

                if (curve != null)
                {                
                // Symmetric scale about zero from this stack curve's maximum, as in the gather
                // tracks.
                double rightScale = GetRightScale(new List<ICurve>() { curve});
                double leftScale = rightScale * -1;
                // Set on every pass because the display object is shared: red for "Full", and null
                // otherwise so that non-Full stacks show no left shading.
                additiveStackDisplay.LeftShading = stack.StackName == "Full" ? (Color?)defaultLeftShadeColour : null;
                var additiveStackTrack = newPlot.AddBlankTrack(additiveStackTrackFormat);
                additiveStackTrack.AddStackCurve(curve, leftScale, rightScale, Color.Black, additiveStackDisplay);
                }
            }
        }

        private void AddShearModulusTrack(IPlot newPlot)
        {
            
        }

        private void AddBulkModulusTrack(IPlot newPlot)
        {
            
        }

        /// <summary>
        /// Adds a compressional track and a shear track, in that order, reusing one TrackFormat
        /// with its name changed between them. Each track holds every scenario's velocity curve
        /// plus, under Backus averaging, the averaged curves drawn on the same scale.
        /// </summary>
        private void AddVelocitiesTrack(IPlot newPlot)
        {
            ITrack track = null;
            TrackFormat velocitiesTrackFormat = new TrackFormat();
            velocitiesTrackFormat.TrackWidth = 2.0f;
            velocitiesTrackFormat.Grid = true;

            List<SyntheticSeismogramScenarioParameters> plottableScenarios = GetPlottableScenarios();
            Func<SyntheticSeismogramScenarioParameters, bool> hasPVelCurve = (scenario) => (scenario.PCurveType == InputCurveType.Velocity);
            Func<SyntheticSeismogramScenarioParameters, bool> hasSVelCurve = (scenario) => (scenario.SCurveType == InputCurveType.Velocity);

            velocitiesTrackFormat.TrackName = VelocitiesCompTrackName;
            track = newPlot.AddBlankTrack(velocitiesTrackFormat);
            // The returned scale is passed to AddBackusCurves so the averaged curve lines up with
            // the raw velocities.
            CurveScale velocityCurveScale = AddVelocityCurves(track, plottableScenarios, hasPVelCurve, (scenario) => scenario.PCurveNumber, SyntheticSeismogramGenerationManager.pVelCurveName);
            if (syntheticSeismogramParameters.IsUsingBackusAveraging)
            {
                AddBackusCurves(track, velocityCurveScale, SyntheticSeismogramGenerationManager.pVelAvgCurveName);
            }

            velocitiesTrackFormat.TrackName = VelocitiesShearTrackName;
            track = newPlot.AddBlankTrack(velocitiesTrackFormat);
            velocityCurveScale = AddVelocityCurves(track, plottableScenarios, hasSVelCurve, (scenario) => scenario.SCurveNumber, SyntheticSeismogramGenerationManager.sVelCurveName);
            if (syntheticSeismogramParameters.IsUsingBackusAveraging)
            {
                AddBackusCurves(track, velocityCurveScale, SyntheticSeismogramGenerationManager.sVelAvgCurveName);
            }
        }

        /// <summary>
        /// Finds one curve per scenario as "&lt;output set&gt;:&lt;base name&gt;" and builds one
        /// scale from all curves that were found. Every scenario's curve therefore shares the same
        /// axis. Example: minima 1500 and 1800 with maxima 4200 and 5100 give a left bound from
        /// 1500 and a right bound from 5100. Missing curves are traced and skipped.
        /// </summary>
        private CurveScale AddVelocityCurves(ITrack velocityTrack, List<SyntheticSeismogramScenarioParameters> scenarios, Func<SyntheticSeismogramScenarioParameters, bool> curveTypeFilter, Func<SyntheticSeismogramScenarioParameters, int> curveNumberFilter, string baseCurveName)
        {

            CurveDisplay velocityCurveDisplay = new API.UI.LogPlot.CurveDisplay();
            velocityCurveDisplay.CurveColor = Color.Red;

            // Nulls stay in the list so GetLeftScale and GetRightScale can skip them; if every
            // curve is missing, the scale falls back to 0 to 1000.
            var curves = scenarios.Select((scenario) => well.Well.FindCurve(scenario.OutputSetName + ":" + baseCurveName, true)).ToList();
            var curveScale = new API.UI.LogPlot.CurveScale { LeftScale = GetLeftScale(curves), RightScale = GetRightScale(curves) };
            foreach (ICurve curve in curves)
            {
                if (curve != null) 
                {
                    velocityTrack.AddDataCurve(curve, curveScale, velocityCurveDisplay);
                }
                else {
                    Trace.TraceWarning(string.Format("Velocity curve not found"));
                }
            }
            return curveScale;
        }
        
        /// <summary>
        /// Same per-scenario pattern as the velocity tracks: one shared red scale across scenarios,
        /// and a warning for each scenario whose density curve is missing.
        /// </summary>
        private void AddDensityTrack(IPlot newPlot)
        {
            var scenarios = GetPlottableScenarios();
            var curves = scenarios.Select(scenario => well.Well.FindCurve(scenario.OutputSetName + ":" + SyntheticSeismogramGenerationManager.densityCurveName, true)).ToList();

            TrackFormat densityTrackFormat = new API.UI.LogPlot.TrackFormat();
            densityTrackFormat.TrackName = DensityTrackName;
            densityTrackFormat.TrackWidth = 2.0f;
            densityTrackFormat.Grid = true;

            ITrack densityTrack = newPlot.AddBlankTrack(densityTrackFormat);


            CurveDisplay densityCurveDisplay = new API.UI.LogPlot.CurveDisplay();
            densityCurveDisplay.CurveColor = Color.Red;

            // Computed before the loop so every scenario's density, and any Backus overlay, uses
            // one axis.
            var curveScale = new API.UI.LogPlot.CurveScale { LeftScale = GetLeftScale(curves), RightScale = GetRightScale(curves) };          
            foreach (ICurve curve in curves) {
                if (curve != null) { 
                    densityTrack.AddDataCurve(curve, curveScale, densityCurveDisplay);
                }
                else {
                    Trace.TraceWarning(string.Format($"Density curve not found."));
                }
            }

            if (syntheticSeismogramParameters.IsUsingBackusAveraging)
            {
                AddBackusCurves(densityTrack, curveScale, SyntheticSeismogramGenerationManager.densityAvgCurveName);
            }
        }

        /// <summary>
        /// Draws the averaged curves in black at width 2 on a scale the caller passes in, not one
        /// computed from the averaged curves, so they overlay the raw curves on the same axis.
        /// </summary>
        private void AddBackusCurves(ITrack track, CurveScale curveScale, string backusCurveName)
        {
            List<SyntheticSeismogramScenarioParameters> plottableScenarios = GetPlottableScenarios();
            List<ICurve> backusCurves = plottableScenarios.Select(scenario => well.Well.FindCurve(CurveUtils.GetFullCurveName(scenario.OutputSetName, backusCurveName), true)).ToList();

            CurveDisplay backusCurveDisplay = new API.UI.LogPlot.CurveDisplay();
            backusCurveDisplay.CurveColor = Color.Black;
            backusCurveDisplay.Thickness = backusCurveWidth;


            foreach (ICurve backusCurve in backusCurves)
            {
                if (backusCurve != null)
                {
                    track.AddDataCurve(backusCurve, curveScale, backusCurveDisplay);
                }
                else
                {
                    Trace.TraceWarning(string.Format($"Backus curve not found."));
                }
            }
        }

        /// <summary>
        /// Names the track from the curve type. All three depth name constants are currently
        /// "DEPTH", so every branch yields the same label. The scale is fixed at 0 to 1. The passed
        /// format is changed in place, and the curve must be non-null because CurveType is read
        /// straight away.
        /// </summary>
        private static ITrack AddDepthTrack(IPlot plot, ICurve depthCurve, TrackFormat depthFormat, CurveDisplay depthCurveDisplay)
        {
            API.UI.LogPlot.CurveScale depthScale = new API.UI.LogPlot.CurveScale()
            {
                LeftScale = 0f,
                RightScale = 1f
            };

            if (depthCurve.CurveType == "Measured Depth")
            {
                depthFormat.TrackName = MeasuredDepthTrackName;
            }
            else if (depthCurve.CurveType == "TVDKB")
            {
                depthFormat.TrackName = TvdkbTrackName;
            }
            else
            {
                depthFormat.TrackName = TvdssTrackName;
            }

            ITrack track = plot.AddBlankTrack(depthFormat);
            track.AddDataCurve(depthCurve, depthScale, depthCurveDisplay);
            return track;
        }

        /// <summary>
        /// No track is added when zone tops are switched off, no zone set is selected, or the
        /// search string comes back null, empty or whitespace.
        /// </summary>
        private void AddZoneTopsTrack(IPlot logPlot)
        {
            if (plotSettings.ShowZonesTops)
            {
                IWell plotWell = well.Well;
                IZoneSet zoneSet = plotSettings.SelectedZoneTop;
                if (zoneSet != null)
                {
                    string searchString = GetPickSetSearchString(plotWell, zoneSet);
                    if (!String.IsNullOrWhiteSpace(searchString))
                    {
                        TrackFormat zoneTopsTrackFormat = new TrackFormat();
                        zoneTopsTrackFormat.TrackName = ZoneTopsTrackName;
                        zoneTopsTrackFormat.TrackWidth = 1;
                        logPlot.AddZoneTrack(zoneTopsTrackFormat, searchString);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a measured depth track through the plot's own AddDepthTrack, using the well's depth
        /// curve with a 0 to 1 scale and a default display.
        /// </summary>
        private void AddMeasuredDepthTrack(IPlot newPlot)
        {
            API.UI.LogPlot.TrackFormat depthFormat = new API.UI.LogPlot.TrackFormat();
            depthFormat.TrackName = MeasuredDepthTrackName;

            API.UI.LogPlot.CurveScale depthScale = new API.UI.LogPlot.CurveScale();
            depthScale.LeftScale = 0f;
            depthScale.RightScale = 1f;

            API.UI.LogPlot.CurveDisplay mdCurveDisplay = new API.UI.LogPlot.CurveDisplay();
            newPlot.AddDepthTrack(depthFormat, depthScale, mdCurveDisplay, well.Well.DepthCurve);
        }

        private void AddGammaRayCurve(IPlot newPlot, ITrack track)
        {
            ICurve curve = well.Well.FindCurve("@GammaRay");
            if (curve != null)
            {
                List<ICurve> gammaRayCurves = new List<ICurve>() { curve };
                // Dimensionless is passed, so AddCurveToTrack uses 0 and the computed maximum
                // bound as they are, with no unit conversion.
                AddCurveToTrack(curve, track, 0, GetRightScale(gammaRayCurves), curve.Units, UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.DIMENSIONLESS), Color.Green);
            }
        }

        /// <summary>
        /// Adds a blank track and draws the curve on a fixed 0 to 1 scale. The track name comes
        /// only from the caller's format, which is why callers set TimeTrackName first.
        /// </summary>
        private void AddTimeCurve(IPlot plot, ICurve curve, TrackFormat format, CurveDisplay display)
        {
            ITrack track = plot.AddBlankTrack(format);
            API.UI.LogPlot.CurveScale curveScale = new API.UI.LogPlot.CurveScale()
            {
                LeftScale = 0f,
                RightScale = 1f
            };
            track.AddDataCurve(curve, curveScale, display);
        }

        /// <summary>
        /// Resolves the factory from the service container on each call; this overload also hands
        /// the factory the given depth curve.
        /// </summary>
        private IPlot CreatePlotObject(ICurve depthcurve)
        {
            IPlot newPlot = null;
            IPlotFactory plotFactory = ServiceContainer.Instance.GetService<IPlotFactory>();
            newPlot = plotFactory.CreatePlot(well.Well, false, true, false, false, depthcurve);
            return newPlot;
        }

        private IPlot CreatePlotObject()
        {
            IPlot newPlot = null;
            IPlotFactory plotFactory = ServiceContainer.Instance.GetService<IPlotFactory>();
            newPlot = plotFactory.CreatePlot(well.Well, false, true, false, false);
            return newPlot;
        }

        /// <summary>
        /// Assigns the TrkInst of the last non-null track to the native plot's NonScrlTrk, and
        /// returns that track.
        /// </summary>
        private static Plotting.TTrack SetNonScrollTrack(IPlot newPlot)
        {
            Plotting.TPlot nativePlot = newPlot as Plotting.TPlot;
            Plotting.TTrack nonScrollTrack = newPlot.Tracks.Last(track => track != null) as Plotting.TTrack;
            nativePlot.NonScrlTrk = nonScrollTrack.TrkInst;

            return nonScrollTrack;
        }

        /// <summary>
        /// Places a refresh between CheckDepthRange(false) and CheckDepthRange(true) on the native
        /// plot.
        /// </summary>
        private static void AdjustPlotToFullRange(IPlot plot, bool refresh)
        {
            (plot as Plotting.TPlot).CheckDepthRange(false);
            plot.RefreshPlot();
            (plot as Plotting.TPlot).CheckDepthRange(true);
        }

        /// <summary>
        /// Takes the largest Statistics.Maximum among non-null curves and passes it to
        /// LogicHelper.GetUpperBound with scaleSignificantFigures. With an empty or all-null list
        /// it returns defaultRightScale (1000).
        /// </summary>
        private static float GetRightScale(List<ICurve> curves)
        {
            IEnumerable<ICurve> nonNullCurves = curves.Where(curve => curve != null);
            if (nonNullCurves.Count() > 0)
            {
                double maxScale = nonNullCurves.Max(curve => curve.Statistics.Maximum);
                return LogicHelper.GetUpperBound(maxScale, scaleSignificantFigures);
            }
            return defaultRightScale;
        }

        /// <summary>
        /// Mirror of GetRightScale: the smallest Statistics.Minimum goes through
        /// LogicHelper.GetLowerBound, and an empty or all-null list gives defaultLeftScale (0).
        /// </summary>
        private static float GetLeftScale(List<ICurve> curves)
        {
            IEnumerable<ICurve> nonNullCurves = curves.Where(curve => curve != null);
            if (nonNullCurves.Count() > 0)
            {
                double minScale = nonNullCurves.Min(curve => curve.Statistics.Minimum);
                return LogicHelper.GetLowerBound(minScale, scaleSignificantFigures);
            }
            return defaultLeftScale;
        }

        /// <summary>
        /// Convenience overload that looks up the curve by name and uses
        /// BackUpType.SmallerOrBigger.
        /// </summary>
        private ICurve AddCurveToTrack(string curveName, ITrack track, double leftScaleInDefaultUnits, double rightScaleInDefaultUnits, string curveUnitName, UnitCategory curveCategory, Color curveColour)
        {
            return AddCurveToTrack(curveName, track, leftScaleInDefaultUnits, rightScaleInDefaultUnits, curveUnitName, curveCategory, curveColour, BackUpType.SmallerOrBigger);
        }

        /// <summary>
        /// Returns the curve found by name, which may be null; the ICurve overload does nothing for
        /// a null curve.
        /// </summary>
        private ICurve AddCurveToTrack(string curveName, ITrack track, double leftScaleInDefaultUnits, double rightScaleInDefaultUnits, string curveUnitName, UnitCategory curveCategory, Color curveColour, BackUpType backupMethod)
        {
            ICurve curve = well.Well.FindCurve(curveName);
            AddCurveToTrack(curve, track, leftScaleInDefaultUnits, rightScaleInDefaultUnits, curveUnitName, curveCategory, curveColour, backupMethod);
            return curve;
        }

        private void AddCurveToTrack(ICurve curve, ITrack track, double leftScaleInDefaultUnits, double rightScaleInDefaultUnits, string curveUnitName, UnitCategory curveCategory, Color curveColour)
        {
            AddCurveToTrack(curve, track, leftScaleInDefaultUnits, rightScaleInDefaultUnits, curveUnitName, curveCategory, curveColour, BackUpType.SmallerOrBigger);
        }

        /// <summary>
        /// Dimensionless scales are applied unchanged. Other scales are converted from the
        /// category's default unit (m3/s for flow rate, mV/V for amplitude) into the curve's unit.
        /// Math.Round then rounds each scale to scaleSignificantFigures decimal places. Example:
        /// 0.12345 becomes 0.12.
        /// </summary>
        private void AddCurveToTrack(ICurve curve, ITrack track, double leftScaleInDefaultUnits, double rightScaleInDefaultUnits, string curveUnitName, UnitCategory curveCategory, Color curveColour, BackUpType backupMethod)
        {
            if (curve != null)
            {
                API.UI.LogPlot.CurveScale curveScale = new API.UI.LogPlot.CurveScale();
                if (curveCategory.CategoryType == UnitCategories.DIMENSIONLESS)
                {
                    curveScale.LeftScale = (float)leftScaleInDefaultUnits;
                    curveScale.RightScale = (float)rightScaleInDefaultUnits;
                }
                else
                {
                    Unit curveUnit = curveCategory.GetUnitFromString(curveUnitName);

                    Unit defaultCurveUnit = null;
                    if (curveCategory.CategoryType == UnitCategories.FLOW_RATE)
                    {
                        defaultCurveUnit = UnitCatalogue.GetCategory(UnitCategories.FLOW_RATE).GetUnit(UnitTypes.M3_PER_S);
                    }
                    else if (curveCategory.CategoryType == UnitCategories.AMPLITUDE)
                    {
                        defaultCurveUnit = UnitCatalogue.GetCategory(UnitCategories.AMPLITUDE).GetUnit(UnitTypes.MILLIVOLT_PER_VOLT);
                    }

                    curveScale.LeftScale = (float)Math.Round(defaultCurveUnit.ToUnit(curveUnit, (double)leftScaleInDefaultUnits), scaleSignificantFigures);
                    curveScale.RightScale = (float)Math.Round(defaultCurveUnit.ToUnit(curveUnit, (double)rightScaleInDefaultUnits), scaleSignificantFigures);
                }

                API.UI.LogPlot.CurveDisplay curveDisplay = new API.UI.LogPlot.CurveDisplay();
                curveDisplay.CurveColor = curveColour;
                track.AddDataCurve(curve, curveScale, curveDisplay);
            }
        }

        private enum IndexType
        {
            Primary,
            Secondary
        }

        /// <summary>
        /// Group, formation, member and 3D seismic marker sets come in numbered instances, so their
        /// IndexNumber is appended to the zone set type string. Other types use the type string
        /// alone. Example: a type string "X" with IndexNumber 3 gives "X3".
        /// </summary>
        private static string GetPickSetSearchString(IWell plotWell, IZoneSet formationsSet)
        {
            switch (formationsSet.ZoneSetType)
            {
                case ZoneSet.GeologyTopGroup:
                case ZoneSet.GeologyTopFormation:
                case ZoneSet.GeologyTopMember:
                case ZoneSet.ThreeDSeismicMarker:
                    {
                        return $"{plotWell.ZoneSetManager.GetStringFromZoneSet(formationsSet.ZoneSetType)}{formationsSet.IndexNumber}";
                    }

                default:
                    return plotWell.ZoneSetManager.GetStringFromZoneSet(formationsSet.ZoneSetType);
            }
        }

        /// <summary>
        /// Builds a new list on each call and keeps the order of ScenarioParameters. A scenario
        /// counts only when it is both IsIncluded and Selected.
        /// </summary>
        private List<SyntheticSeismogramScenarioParameters> GetPlottableScenarios()
        {
            List<SyntheticSeismogramScenarioParameters> result = syntheticSeismogramParameters.ScenarioParameters.Where((scenario => scenario.IsIncluded && scenario.Selected)).ToList();
            return result;
        }

        /// <summary>
        /// Puts the averaged VP/VS ratio curves and the averaged acoustic impedance curves on one
        /// AUX track. Each set has its own fixed scale, not one derived from the data.
        /// </summary>
        private void AddAdditionalBackusCurvesTrack(IPlot destinationPlot)
        {
            TrackFormat additionalBackusTrackFormat = new TrackFormat();
            additionalBackusTrackFormat.TrackName = BackusTrackName;
            additionalBackusTrackFormat.TrackWidth = 2.0f;
            additionalBackusTrackFormat.Grid = true;

            var accousticImpedanceTrack = destinationPlot.AddBlankTrack(additionalBackusTrackFormat);

            List<SyntheticSeismogramScenarioParameters> plottableScenarios = GetPlottableScenarios();
            AddVPVSRatioBackusCurves(accousticImpedanceTrack, plottableScenarios);
            AddAcousticImpedanceCurves(accousticImpedanceTrack, plottableScenarios);
        }

        private void AddVPVSRatioBackusCurves(ITrack destinationTrack, List<SyntheticSeismogramScenarioParameters> plottableScenarios)
        {
            // One lookup per plottable scenario; a missing curve stays null in the list and
            // produces a trace warning below.
            var curves =
                plottableScenarios.Select(
                    scenario =>
                        well.Well.FindCurve(
                            CurveUtils.GetFullCurveName(scenario.OutputSetName,
                                SyntheticSeismogramGenerationManager.vpvsRatioAvgCurveName), true)).ToList();

            CurveDisplay vpvsRatioCurveDisplay = new API.UI.LogPlot.CurveDisplay();
            vpvsRatioCurveDisplay.CurveColor = Color.Black;
            vpvsRatioCurveDisplay.Thickness = backusCurveWidth;

            // Fixed 1 to 4 scale, so ratios outside that range run off the track edges rather than
            // resizing it.
            var curveScale = new API.UI.LogPlot.CurveScale { LeftScale = vpvsRatioLeftScale, RightScale = vpvsRatioRightScale };
            foreach (var curve in curves)
            {
                if (curve != null)
                {
                    destinationTrack.AddDataCurve(curve, curveScale, vpvsRatioCurveDisplay);
                }
                else
                {
                    Trace.TraceWarning(noVPVSRatioCurveWarning);
                }
            }
        }       

        private void AddAcousticImpedanceCurves(ITrack destinationTrack, List<SyntheticSeismogramScenarioParameters> plottableScenarios)
        {
            var curves =
                plottableScenarios.Select(
                    scenario =>
                        well.Well.FindCurve(
                            CurveUtils.GetFullCurveName(scenario.OutputSetName,
                                SyntheticSeismogramGenerationManager.aiAvgCurveName), true)).ToList();

            CurveDisplay acousticImpedanceCurveDisplay = new API.UI.LogPlot.CurveDisplay();
            acousticImpedanceCurveDisplay.CurveColor = Color.Blue;
            acousticImpedanceCurveDisplay.Thickness = backusCurveWidth;

            // Fixed 0 to 15 scale, drawn in blue to set it apart from the black VP/VS ratio on the
            // same track.
            var curveScale = new API.UI.LogPlot.CurveScale { LeftScale = 0, RightScale = acousticImpedanceRightScale };
            foreach (var curve in curves)
            {
                if (curve != null)
                {
                    destinationTrack.AddDataCurve(curve, curveScale, acousticImpedanceCurveDisplay);
                }
                else
                {
                    Trace.TraceWarning(noAcousticImpedanceCurveWarning);
                }
            }
        }

        #endregion

        /// <summary>
        /// Set by the private CreatePlot on each call, and null when the plot is built through the
        /// public entry point.
        /// </summary>
        ICurve depthCurve;
        API.UI.LogPlot.TrackFormat defaultFormat;

        /// <summary>
        /// Used both as the significant-figure count for the scale bounds and as the decimal-digit
        /// count for Math.Round in AddCurveToTrack.
        /// </summary>
        const int scaleSignificantFigures = 2;

        const int defaultAlphaTransparencyStack = 250; // 0 to 255 where 0 is fully transparent
        const int defaultAlphaTransparencyGather = 80; // 0 to 255 where 0 is fully transparent
        const float defaultAmplitudeScaleFactorStack = 0.5f;
        const float defaultAmplitudeScaleFactorGather = 0.15f;
        const int defaultCurveWidth = 1;
        const int backusCurveWidth = 2;
        /// <summary>
        /// Stacks and gathers both take up 40 percent of their track's width.
        /// </summary>
        const float defaultStackWidthAsPercentageOfTrack = 40;

        /// <summary>
        /// Fallback scale used when none of the curves passed to GetLeftScale or GetRightScale
        /// exist.
        /// </summary>
        const float defaultLeftScale = 0;
        const float defaultRightScale = 1000;

        const float vpvsRatioLeftScale = 1;
        const float vpvsRatioRightScale = 4;

        const float acousticImpedanceRightScale = 15;

        /// <summary>
        /// Red fills the left side of a trace and black the right side. Left shading is applied to
        /// gathers and to the "Full" stack only.
        /// </summary>
        Color defaultLeftShadeColour = Color.Red;
        Color defaultRightShadeColour = Color.Black;

        /// <summary>
        /// The three inputs from the constructor, read on every CreatePlot call.
        /// </summary>
        SyntheticSeismicWell well;
        SyntheticSeismogramParameters syntheticSeismogramParameters;
        ISyntheticSeismicPlotSettingsView plotSettings;

        #region Display Variables
        const string MeasuredDepthTrackName = "DEPTH";
        const string TvdssTrackName = "DEPTH";
        const string TvdkbTrackName = "DEPTH";

        const string ZoneTopsTrackName = "TOPS";

        const string VelocitiesCompTrackName = "VEL:COMP";
        const string VelocitiesShearTrackName = "VEL:SHEAR";

        const string DensityTrackName = "DENSITY";
        const string TimeTrackName = "TIME";

        /// <summary>
        /// The {0} placeholder takes the scenario's OutputSetSuffix for gathers and the stack's
        /// StackName for stacks.
        /// </summary>
        const string AngleGatherTrackName = "Angle Gather - {0}";
        const string StackTrackName = "Stack - {0}";

        const string BackusTrackName = "AUX";

        const char degreesChar = '\u00B0';
        #endregion

        const int defaultTrackWidth = 2;

        /// <summary>
        /// Traced once for each plottable scenario whose averaged curve is missing, so one missing
        /// output set gives one line per curve type.
        /// </summary>
        const string noVPVSRatioCurveWarning = "Backus VPVS Ratio curve not found.";
        const string noAcousticImpedanceCurveWarning = "Backus Acoustic Impedance curve not found.";

    }
}
