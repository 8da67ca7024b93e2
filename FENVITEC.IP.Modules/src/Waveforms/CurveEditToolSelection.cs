/*
 * Handles curve-editing gestures on log plots for one session. A rectangle drag, a single click or
 * a left-button drag can edit either of two kinds of curve: a curve picked over a track's VDL
 * array, or a first-break travel-time curve picked over a waveform track. Setting any
 * Use...Selection property to true rebuilds the event-aggregator subscriptions, and each handler
 * then dispatches on PlotSelectionMode to the VDL or the waveform routine. Those routines find or
 * create the target curve in the session's output curve set, walk depth levels with a curve data
 * iterator and write peak, trough or zero picks found by the curve editor. After an edit,
 * first-break mode rebuilds delta-T curves from pairs of first-break curves, while VDL mode asks
 * the plotter to regenerate final and smooth curves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Events;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.Modules.Waveforms.Classes;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Modules.Waveforms.Properties;
using FENVITEC.IP.Modules.Waveforms.Forms;
using FENVITEC.IP.Modules.Waveforms.Interfaces;
using Plotting;

namespace FENVITEC.IP.Modules.Waveforms
{
    /// <summary>
    /// Holds the palette state: the tool flags, the tracking target, the chosen waveform mode and
    /// the slowness type. It only acts on plot events while its handlers are subscribed through the
    /// event aggregator, and Dispose removes those subscriptions.
    /// </summary>
    public class CurveEditToolSelection : ILogEditingPaletteInterface, IDisposable
    {
        /// <summary>
        /// Picks which family of routines the handlers call. FirstBreak edits travel-time curves
        /// over waveform tracks and then rebuilds delta-T curves; VDL edits curves over the track's
        /// VDL array and then regenerates final and smooth curves.
        /// </summary>
        public enum PlotSelection
        {
             FirstBreak,
             VDL,
        }

        /// <summary>
        /// The constructor attaches an empty handler, so OnEditPalettePropertiesChangedEvent can
        /// raise this event without first checking for null.
        /// </summary>
        public event System.EventHandler EditingPalletePropertiesChanged;
        /// <summary>
        /// A one-element array so it can be passed straight to SetValues with a count of 1; -999 is
        /// the null marker that the null-selection passes and SaveDepthLevel write.
        /// </summary>
        private double[] _deltaTNullValue = { -999.0 };
        private double[] _psvNullValue = new double[1];
        /// <summary>
        /// Backing field for AddNewlyCreatedCurvesToTrack. When true, a curve that had to be
        /// created or looked up because it was not in the edited track is then added to that track.
        /// </summary>
        private bool _promiscuousAddCreatedCurvesToPlot = false;
        /// <summary>
        /// When false, every editing routine returns as soon as the target curve is not already in
        /// the track. When true, they create the curve in the output set, or fall back to finding
        /// an existing one there.
        /// </summary>
        private bool _editCurvesNotInTrack = true;
        /// <summary>
        /// Appended to the edit curve's full name to find or create the curve that holds the array
        /// value at each picked position.
        /// </summary>
        private const string _vdlPeakValueNameSuffix = "_psv";
        /// <summary>
        /// These four suffixes are used twice. They are appended to the VDL array's full name to
        /// find the source curves, and to the edit curve's display name to find or create the
        /// matching output curves.
        /// </summary>
        private const string _deltaTAmplitudeSuffix = "_Amp";
        private const string _deltaTFrequencySuffix = "_Freq";
        private const string _deltaTQualitySuffix = "_Q";
        private const string _deltaTTimeSuffix = "_Time";
        /// <summary>
        /// Half-width of the search window around the clicked value for VDL drop-seed tracking; a
        /// click at 120 gives a window of 110 to 130.
        /// </summary>
        private const double _dropSeedSearchRange = 10.0; // in us/ft
        private const string _microsecondsLabel = "us"; // or us/ft would be another option
        private const string _samplesLabel = "Samples";
        /// <summary>
        /// CreateFirstBreakCurveName takes this many leading characters of the mode name as a
        /// prefix. GetWaveformNameFromFirstBreakCurveName and GenerateDeltaTsFromFirstBreaks strip
        /// or match the same count, so all three must agree on it.
        /// </summary>
        private const int _numberOfModeLettersToPrependToNewFirstBreakCurveName = 4; // eg FBON_ or VDLO_
        /// <summary>
        /// Independent tool flags. Setting one does not clear the others, so several can be true at
        /// once, and the handlers then run every active branch in turn.
        /// </summary>
        bool useRectangleSelection = false;
        bool useGuidedPencilSelection = false;
        bool useFreePencilSelection = false;
        bool usePeakTrackupSelection = false;
        bool usePeakTrackDownSelection = false;
        bool useNullValuesSelection = false;
        bool useNullInRangeSelection = false;
        /// <summary>
        /// Stored values only; each setter also asks the plotter to refresh the active plot's
        /// waveform and VDL scales.
        /// </summary>
        double leftScale = 0;
        double rightScale = 0;
        /// <summary>
        /// Zero is the first enum member, so editing starts in FirstBreak mode.
        /// </summary>
        PlotSelection plotSelection = 0;
        Session session = null;
        /// <summary>
        /// Set by WaveformRectangleSelectionFromWave to the mode whose name equals
        /// SelectedWaveforms. It converts sample positions to travel times and stays null when no
        /// mode matches.
        /// </summary>
        ModeSettings currentActiveMode = null;
        CurveEditMathFunctionInterface curveEditor = null;
        /// <summary>
        /// Set after each pencil-draw step and cleared on the first mouse move without the left
        /// button. This lets the derived curves be regenerated once per stroke rather than at every
        /// move.
        /// </summary>
        bool haveCurvesBeenChanged = false;

        /// <summary>
        /// Order matters: the empty event handler must be attached before InitializeBindings,
        /// because that method raises the event. Rectangle selection is switched on through the
        /// field, not the property, so no event subscriptions exist until some Use...Selection
        /// property is set to true.
        /// </summary>
        public CurveEditToolSelection(Session s)
        {
            session = s;
            curveEditor = new CurveEditMathFunctions();
            this.EditingPalletePropertiesChanged += delegate(object e, EventArgs a) { };
            useRectangleSelection = true;
            TrackingTargetPeak = true;
            // Fills the waveform and slowness choice lists from the session, selects their first
            // entries and raises the properties-changed event.
            InitializeBindings();
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// disposedValue makes repeated calls harmless. Only the managed path, with disposing true,
        /// unsubscribes the three plot events.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    UnSubScribeToAllEvents();
                }

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion

        /// <summary>
        /// Read by every editing routine right after it creates or looks up a curve that was not
        /// already in the track.
        /// </summary>
        public bool AddNewlyCreatedCurvesToTrack
        {
            get 
            { 
                return _promiscuousAddCreatedCurvesToPlot; 
            }
            set
            { 
                _promiscuousAddCreatedCurvesToPlot = value; 
            }
        }

        //     gets / sets plotSelection
        //
        // Returns:
        //     Returns the set value of plotSelection
        //
        // Parameters:
        //   value:
        //     plotSelection = value
        //
        public PlotSelection PlotSelectionMode
        {
            get
            {
                return plotSelection;
            }
            set
            {
                // Rebinds only on a real change, because the slowness choices differ between VDL
                // and FirstBreak modes. Rebinding also resets SelectedWaveforms and
                // SelectedSlownessType to the first entries of the new lists.
                if (plotSelection != value)
                {
                    plotSelection = value;
                    InitializeBindings();
                }
            }
        }

        /// <summary>
        /// Draws a rectangle over a depth range and picks the target at each level inside it.
        /// </summary>
        public bool UseRectangleSelection
        {
            get
            {
                return useRectangleSelection;
            }
            set
            {
                useRectangleSelection = value;
                // Only a true value rewires subscriptions. Clearing a flag leaves the current
                // subscriptions in place, but the handlers test the flags again, so a cleared tool
                // makes no edits.
                if (value)
                {
                    UpdateSubscriptionsAndAreaSelecting();
                }
            }
        }

        /// <summary>
        /// Snaps each mouse-drag position to the nearest target within a search window before
        /// writing it.
        /// </summary>
        public bool UseGuidedPencilSelection
        {
            get
            {
                return useGuidedPencilSelection;
            }
            set
            {
                // Setting this to true rewires subscriptions; the mouse-move handler then uses
                // guided drawing only when free drawing is not also on.
                useGuidedPencilSelection = value;
                if (value)
                {
                    UpdateSubscriptionsAndAreaSelecting();
                }
            }
        }

        /// <summary>
        /// Writes the raw scale value under the mouse at each drag position, with no snapping.
        /// </summary>
        public bool UseFreePencilSelection
        {
            get
            {
                return useFreePencilSelection;
            }
            set
            {
                // When both pencil flags are true, the mouse-move handler prefers free drawing.
                useFreePencilSelection = value;
                if (value)
                {
                    UpdateSubscriptionsAndAreaSelecting();
                }
            }
        }

        /// <summary>
        /// A click seeds a pick that is tracked from the click depth toward shallower levels.
        /// </summary>
        public bool UsePeakTrackupSelection
        {
            get
            {
                return usePeakTrackupSelection;
            }
            set
            {
                // Shares the click subscription with UsePeakTrackDownSelection; both directions
                // run in one click when both flags are true.
                usePeakTrackupSelection = value;
                if (value)
                {
                    UpdateSubscriptionsAndAreaSelecting();
                }
            }
        }

        /// <summary>
        /// A click seeds a pick that is tracked from the click depth toward deeper levels.
        /// </summary>
        public bool UsePeakTrackDownSelection
        {
            get
            {
                return usePeakTrackDownSelection;
            }
            set
            {
                usePeakTrackDownSelection = value;
                if (value)
                {
                    UpdateSubscriptionsAndAreaSelecting();
                }
            }
        }

        /// <summary>
        /// With a rectangle, nulls values that lie inside the track's VDL scale range at depths
        /// within the rectangle.
        /// </summary>
        public bool UseNullValuesSelection
        {
            get
            {
                return useNullValuesSelection;
            }
            set
            {
                useNullValuesSelection = value;
                if (value)
                {
                    UpdateSubscriptionsAndAreaSelecting();
                }
            }
        }

        //     gets / sets NullValuesInRange
        //
        // Returns:
        //     Returns the set value of NullValuesInRange
        //
        // Parameters:
        //   value:
        //     NullValuesInRange = value
        //
        public bool UseNullInRangeSelection
        {
            get
            {
                return useNullInRangeSelection;
            }
            set
            {
                // With a rectangle, nulls values that lie between the rectangle's left and right
                // edges at depths within it.
                useNullInRangeSelection = value;
                if (value)
                {
                    UpdateSubscriptionsAndAreaSelecting();
                }
            }
        }

        /// <summary>
        /// The mode name used to find the active ModeSettings for travel-time conversion and
        /// receiver lookup.
        /// </summary>
        public string SelectedWaveforms { get; set; }

        /// <summary>
        /// Passed to the editing routines as the curve name to edit in VDL mode, or as the mode
        /// whose first letters prefix the first-break curve name. When it is null or empty, every
        /// handler does nothing.
        /// </summary>
        public string SelectedSlownessType { get; set; }

        /// <summary>
        /// Rebuilt from the session's tool modes by UpdateModesAndSlownessOptions.
        /// </summary>
        public List<string> WaveformChoices { get; set; }

        /// <summary>
        /// Rebuilt from primary output curve descriptions in VDL mode, or from the session's
        /// first-break modes otherwise.
        /// </summary>
        public List<string> SlownessChoices { get; set; }

        public bool WriteMatchingAmplitudeCurve { get; set; }

        public double LeftScale
        {
            get
            {
                return leftScale;
            }
            set
            {
                leftScale = value;
                // Runs on every assignment, even when the value is unchanged.
                Plotter.Instance.UpdateActivePlotWaveformAndVDLScales();
            }
        }

        public double RightScale
        {
            get
            {
                return rightScale;
            }
            set
            {
                rightScale = value;
                // Runs on every assignment, even when the value is unchanged.
                Plotter.Instance.UpdateActivePlotWaveformAndVDLScales();
            }
        }

        /// <summary>
        /// FindTargetInArray and the VDL tracking loops check trough first and then zero, and fall
        /// back to a peak pick when neither is set. Trough therefore wins if several targets are
        /// true.
        /// </summary>
        public bool TrackingTargetPeak { get; set; }

        public bool TrackingTargetZero { get; set; }

        public bool TrackingTargetTrough { get; set; }

        /// <summary>
        /// Lets the palette rebuild its choice lists after the session's modes or output curves
        /// change.
        /// </summary>
        public void ReInitEditingUI()
        {
            this.InitializeBindings();
        }

        public void WindowSelected()
        {
            // Delegates straight to the plotter.
            Plotter.Instance.ChangePlot();
        }

        //   returns what the first break curve should be named.
        public string CreateFirstBreakCurveName(ICurve matchingArray, string modeType)
        {
            // Builds the name from the first four mode letters, then the waveform display name up
            // to "Wave", then "_TT", then a receiver suffix.
            if (matchingArray == null)
            {
                return String.Empty;
            }
            // A mode name shorter than four characters yields an empty name, and the routines that
            // use it then find no matching curve in the track.
            if (modeType.Length < _numberOfModeLettersToPrependToNewFirstBreakCurveName)
            {
                return String.Empty;
            }
            string curveName = modeType.Substring(0, _numberOfModeLettersToPrependToNewFirstBreakCurveName) + "_";
            int endindex = -1;
            // Case-sensitive search. Without "Wave" the whole display name is used and no receiver
            // suffix is added.
            int waveindex = matchingArray.DisplayName.IndexOf("Wave");
            if (waveindex > -1)
            {
                curveName += matchingArray.DisplayName.Substring(0, waveindex);
                // The receiver suffix is only added when "_filtered" is also present.
                endindex = matchingArray.DisplayName.IndexOf("_filtered");
            }
            else
            {
                curveName += matchingArray.DisplayName;
            }
            curveName += "_TT";
            if (endindex > -1)
            {
                curveName += "_R";
                // The offset of 4 steps past the four characters of "Wave". For mode "FBONxx" and
                // display name "RX1Wave3_filtered", Wave is at 3 and _filtered at 8, giving
                // "FBON_RX1_TT_R3"; "RX1Wave3" alone gives "FBON_RX1_TT".
                curveName += matchingArray.DisplayName.Substring(waveindex + _numberOfModeLettersToPrependToNewFirstBreakCurveName, endindex - waveindex - _numberOfModeLettersToPrependToNewFirstBreakCurveName);
            }
            return curveName;
        }

        void InitializeBindings()
        {
            // The lists must be rebuilt before the first entries are taken, and the event is
            // raised last so listeners see the new selections.
            UpdateModesAndSlownessOptions();
            SelectedWaveforms = WaveformChoices.FirstOrDefault();
            SelectedSlownessType = SlownessChoices.FirstOrDefault();
            OnEditPalettePropertiesChangedEvent();
        }

        void UpdateModesAndSlownessOptions()
        {
            // With no session, the lists are left as they were.
            if (session != null)
            {
                WaveformChoices = new List<string>();
                // Modes with empty names are skipped, so list positions need not match positions
                // in DefinedTool.Modes.
                foreach (ModeSettings mode in session.DefinedTool.Modes)
                {
                    if (!String.IsNullOrEmpty(mode.ModeName))
                    {
                        WaveformChoices.Add(mode.ModeName);
                    }
                }
                SlownessChoices = new List<string>();
                if (PlotSelectionMode == PlotSelection.VDL)
                {
                    foreach (OutputCurve curve in session.OutputCurves)
                    {
                        if (curve.Primary)
                        {
                            SlownessChoices.Add(curve.Description);
                        }
                    }
                }
                else
                {
                    foreach (string mode in session.FirstBreakModes)
                    {
                        if (!String.IsNullOrEmpty(mode))
                        {
                            SlownessChoices.Add(mode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits a curve over the track's VDL array within a dragged rectangle. It checks the curve
        /// and array pairing, makes sure the array's scales are set, and finds or creates the edit
        /// curve and its companion curves. Then, for each active rectangle tool, it writes nulls or
        /// picks at every level in the selected depth range.
        /// </summary>
        void STCRectangleSelectionFromVDL(LogPlotDepthRangeSelectedEventArgs e, string selectedCurve)
        {
            if (e.Track == null)
            {
                return;
            }
            TTrack stcTrack = e.Track as TTrack;

            // Only the first VDL curve number of the track is used.
            ICurve stcArray = e.Well.FindCurveByNumber(stcTrack.VDLCn[0]);
            if (stcArray == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(selectedCurve))
            {
                return;
            }
            // Rejects pairings that SensibleToEditThisCurveInThisTrack rules out, such as a DT
            // curve over an FVDL array.
            if (!SensibleToEditThisCurveInThisTrack(selectedCurve, stcArray.DisplayName))
            {
                return;
            }
            // When the curve editor rejects the array, the start and stop dialog is shown, and
            // editing stops if that dialog returns false.
            if (!curveEditor.ValidateVDL(stcArray))
            {
                if (!VDLScalesSetUp(stcArray)) // now it should be but if its not, exit
                {
                    return;
                }
            }
            // An exact, case-sensitive match on the display name.
            ICurve vdlCurveEdit = e.Track.Curves.Where(t => (t != null && t.DisplayName.Equals(selectedCurve))).FirstOrDefault<ICurve>();
            if (vdlCurveEdit == null)
            {
                if (!_editCurvesNotInTrack)
                {
                    return;
                }
                // If creation returns null, the curve is looked up as
                // "outputSetDisplayName:curveName". A curve that already exists in the output set
                // but is not in this track is still edited this way.
                vdlCurveEdit = CreateCurve(selectedCurve, GetSessionOutputSet());
                if (vdlCurveEdit == null && _editCurvesNotInTrack)
                {
                    vdlCurveEdit = e.Well.FindCurve(GetSessionOutputSet().DisplayName + ":" + selectedCurve, true);
                    if (vdlCurveEdit == null)
                    {
                        return;
                    }
                }
                if (_promiscuousAddCreatedCurvesToPlot)
                {
                    stcTrack.AddDataCurve(vdlCurveEdit, false);
                }

                // Only curves that were not already in the track get the track's VDL left and
                // right scales copied onto them.
                vdlCurveEdit.LScale = (double)stcTrack.VDLLeftSc;
                vdlCurveEdit.RScale = (double)stcTrack.VDLRightSc;
            }
            // find any other Delta T curves editing this array too.
            // ----------------------------------------------------------------------------------------
            ICurve vdlCurveEditValue = e.Well.FindCurve(vdlCurveEdit.FullName + _vdlPeakValueNameSuffix, true);
            ICurve stcArrayDTEdit = stcArray; // if no remapped values, we use then array we're editing
            // Any name that contains "DT" in any case counts, for example DTCO or dtsm.
            if (IsTargetDTCurve(vdlCurveEdit.DisplayName))
            {
                if (vdlCurveEditValue == null)
                {
                    vdlCurveEditValue = CreateCurve(selectedCurve + _vdlPeakValueNameSuffix, GetSessionOutputSet());
                    if (vdlCurveEditValue == null)
                    {
                        return;
                    }
                }

                // special case - if it's remapped FSVDL2, then we use FSVDL in place of FSVDL2 for our edits
                if (stcArray.DisplayName.ToUpper().IndexOf("FSVDL2") >= 0)
                {
                    // For an FSVDL2 array, the value curve samples the array with the same full
                    // name but "FSVDL" in place of "FSVDL2". If no such curve exists, it falls
                    // back to the FSVDL2 array itself.
                    stcArrayDTEdit = e.Well.FindCurve(stcArray.FullName.Replace("FSVDL2", "FSVDL"), true);
                    if (stcArrayDTEdit == null)
                    {
                        stcArrayDTEdit = stcArray;
                    }
                }   
            }
            // look for amplitude, frequency, quality & time curves
            ICurve stcArrayAmplitudeEdit = e.Well.FindCurve(stcArray.FullName + _deltaTAmplitudeSuffix, true);
            ICurve vdlCurveEditAmplitude = FindOrCreateCurveMatchingArray(stcArrayAmplitudeEdit, vdlCurveEdit.DisplayName, _deltaTAmplitudeSuffix, true);
            ICurve stcArrayFrequencyEdit = e.Well.FindCurve(stcArray.FullName + _deltaTFrequencySuffix, true);
            ICurve vdlCurveEditFrequency = FindOrCreateCurveMatchingArray(stcArrayFrequencyEdit, vdlCurveEdit.DisplayName, _deltaTFrequencySuffix, true);
            ICurve stcArrayQualityEdit = e.Well.FindCurve(stcArray.FullName + _deltaTQualitySuffix, true);
            ICurve vdlCurveEditQuality = FindOrCreateCurveMatchingArray(stcArrayQualityEdit, vdlCurveEdit.DisplayName, _deltaTQualitySuffix, true);
            ICurve stcArrayTimeEdit = e.Well.FindCurve(stcArray.FullName + _deltaTTimeSuffix, true);
            ICurve vdlCurveEditTime = FindOrCreateCurveMatchingArray(stcArrayTimeEdit, vdlCurveEdit.DisplayName, _deltaTTimeSuffix, true);

            // Orders the mouse x positions so the converted range runs from the left pixel to the
            // right pixel; the scale values themselves may still be in either order.
            int iMinX = Math.Min(e.MouseDownX, e.MouseUpX);
            int iMaxX = Math.Max(e.MouseDownX, e.MouseUpX);
            double[] dbRange = new[] {
                stcTrack.PixelValueToScale(iMinX, stcArray),
                stcTrack.PixelValueToScale(iMaxX, stcArray)};
            
            // An array curve (YDimension over 1) drives the iterator's sampling itself; otherwise
            // the curve set's depth sampling is used.
            ICurveDataIterator stcArrayIterator = vdlCurveEdit.CurveSet.Well.GetCurveDataIterator();
            stcArrayIterator.Add(vdlCurveEdit);

            if (vdlCurveEdit.YDimension > 1)
            {
                stcArrayIterator.SetArrayReferenceCurve(vdlCurveEdit);
            }
            else
            {
                stcArrayIterator.SetReferenceCurveSet(vdlCurveEdit.CurveSet);
            }
            
            if (useNullValuesSelection)
            {
                while (stcArrayIterator.MoveNext())
                {
                    if (stcArrayIterator.Depth >= e.TopDepth && stcArrayIterator.Depth <= e.BottomDepth)
                    {
                        // Accepts a value between the VDL left and right scales in either
                        // orientation. With scales 40 and 240, or 240 and 40, a value of 100 is
                        // nulled and a value of 300 is kept.
                        if ((stcArrayIterator.Current >= stcTrack.VDLLeftSc && stcArrayIterator.Current <= stcTrack.VDLRightSc) ||
                            (stcArrayIterator.Current >= stcTrack.VDLRightSc && stcArrayIterator.Current <= stcTrack.VDLLeftSc))
                        {
                            stcArrayIterator.Current = -999; // null value
                            if (IsTargetDTCurve(vdlCurveEdit.DisplayName))
                            {
                                // A null input makes SaveDepthLevel write -999 into each companion
                                // curve at the same level.
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditValue);
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditAmplitude);
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditFrequency);
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditQuality);
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditTime);
                            }
                        }
                    }
                }
            }

            if (UseNullInRangeSelection)
            {
                while (stcArrayIterator.MoveNext())
                {
                    if (stcArrayIterator.Depth >= e.TopDepth && stcArrayIterator.Depth <= e.BottomDepth)
                    {
                        // Min and Max are used because PixelValueToScale can return the two bounds
                        // in either order on a reversed scale.
                        if (stcArrayIterator.Current >= dbRange.Min() && stcArrayIterator.Current <= dbRange.Max())
                        {
                            stcArrayIterator.Current = -999; // null value
                            if (IsTargetDTCurve(vdlCurveEdit.DisplayName))
                            {
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditValue);
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditAmplitude);
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditFrequency);
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditQuality);
                                SaveDepthLevel(stcArrayIterator, null, vdlCurveEditTime);
                            }
                        }
                    }
                }
            }                

            if (useRectangleSelection)
            {
                while (stcArrayIterator.MoveNext())
                {
                    if (stcArrayIterator.Depth >= e.TopDepth && stcArrayIterator.Depth <= e.BottomDepth)
                    {
                        // The pick comes from the original array, not the FSVDL replacement,
                        // within the rectangle's scale range at this level's depth.
                        stcArrayIterator.Current = FindTargetInArray(stcArray, stcArrayIterator.Depth, dbRange);
                        if (IsTargetDTCurve(vdlCurveEdit.DisplayName))
                        {
                            // Each companion curve gets the value of its own source curve at the
                            // slowness just picked. The value curve reads from the FSVDL
                            // replacement when one was found.
                            SaveDepthLevel(stcArrayIterator, stcArrayDTEdit, vdlCurveEditValue);
                            SaveDepthLevel(stcArrayIterator, stcArrayAmplitudeEdit, vdlCurveEditAmplitude);
                            SaveDepthLevel(stcArrayIterator, stcArrayFrequencyEdit, vdlCurveEditFrequency);
                            SaveDepthLevel(stcArrayIterator, stcArrayQualityEdit, vdlCurveEditQuality);
                            SaveDepthLevel(stcArrayIterator, stcArrayTimeEdit, vdlCurveEditTime);
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Edits a first-break travel-time curve over a waveform track within a dragged rectangle.
        /// The curve name comes from the first waveform curve and the selected mode, and the curve
        /// is created in the output set when it is not in the track. Each level is then nulled or
        /// re-picked within the rectangle's depth range.
        /// </summary>
        void WaveformRectangleSelectionFromWave(LogPlotDepthRangeSelectedEventArgs e, string selectedMode)
        {
            if (String.IsNullOrEmpty(selectedMode))
            {
                return;
            }
            if (e.Track == null)
            {
                return;
            }
            TTrack waveSelectedTrack = e.Track as TTrack;
            
            // Uses the first curve number of the first waveform entry of the track.
            ICurve waveSelectedArray = e.Well.FindCurveByNumber(waveSelectedTrack.WVFList.First().WVFCn[0]);
            if (waveSelectedArray == null)
            {
                return;
            }

            string curveName = CreateFirstBreakCurveName(waveSelectedArray, selectedMode);
            ICurve firstBreakCurveEdit = e.Track.Curves.Where(t => (t != null && t.DisplayName.Equals(curveName))).FirstOrDefault<ICurve>();
            if (firstBreakCurveEdit == null)
            {
                if (!_editCurvesNotInTrack)
                {
                    return;
                }
                // A newly created first-break curve copies units and scales from the waveform, so
                // picks made in waveform scale units plot in line with it.
                firstBreakCurveEdit = CreateFirstBreakCurve(curveName, waveSelectedArray, GetSessionOutputSet());
                if (firstBreakCurveEdit == null && _editCurvesNotInTrack)
                {
                    firstBreakCurveEdit = e.Well.FindCurve(GetSessionOutputSet().DisplayName + ":" + curveName, true);
                    if (firstBreakCurveEdit == null)
                    {
                        return;
                    }
                }
                if (_promiscuousAddCreatedCurvesToPlot)
                {
                    // The plotter decides which tracks receive the new first-break curve.
                    Plotter.Instance.AddFirstBreakToTracks(waveSelectedTrack, firstBreakCurveEdit, waveSelectedArray);
                }
            }
            // The slower travel-time path is taken when the waveform lacks either the wfStart or
            // the wfStop attribute.
            bool fromTOT = (waveSelectedArray.Attribute["wfStart"] == null || waveSelectedArray.Attribute["wfStop"] == null);
            int iMinX = Math.Min(e.MouseDownX, e.MouseUpX);
            int iMaxX = Math.Max(e.MouseDownX, e.MouseUpX);
            double[] dbRange = new[] {
                waveSelectedTrack.PixelValueToScale(iMinX, waveSelectedArray),
                waveSelectedTrack.PixelValueToScale(iMaxX, waveSelectedArray)};

            // The iterator walks the waveform's own sampling, so each write below converts the
            // iterator depth to an index in the output set's depth curve.
            ICurveDataIterator waveSelectedIterator = waveSelectedArray.CurveSet.Well.GetCurveDataIterator();
            waveSelectedIterator.Add(waveSelectedArray);

            if (waveSelectedArray.YDimension > 1)
            {
                waveSelectedIterator.SetArrayReferenceCurve(waveSelectedArray);
            }
            else
            {
                waveSelectedIterator.SetReferenceCurveSet(waveSelectedArray.CurveSet);
            }
            // find the current mode; it could be different to the selected 1st break mode,
            // and we want to make sure if we're driving LDA that we use LDA from the selected mode
            currentActiveMode = session.DefinedTool.Modes.FirstOrDefault<ModeSettings>(t => t.ModeName == SelectedWaveforms);

            if (useNullValuesSelection)
            {
                while (waveSelectedIterator.MoveNext())
                {
                    if (waveSelectedIterator.Depth >= e.TopDepth && waveSelectedIterator.Depth <= e.BottomDepth)
                    {
                        // The first-break value is read at the output-set index that matches the
                        // waveform level's depth.
                        double v = firstBreakCurveEdit.Value(GetSessionOutputSet().DepthCurve.GetIndex(waveSelectedIterator.Depth), -99);
                        
                        // Same test as the VDL version: the value is nulled when it lies between
                        // the track's VDL scales, whichever way round they are.
                        if ((v >= waveSelectedTrack.VDLLeftSc && v <= waveSelectedTrack.VDLRightSc) ||
                            (v >= waveSelectedTrack.VDLRightSc && v <= waveSelectedTrack.VDLLeftSc))
                        {
                            firstBreakCurveEdit.SetValues(GetSessionOutputSet().DepthCurve.GetIndex(waveSelectedIterator.Depth), _deltaTNullValue, 1);
                        }
                    }
                }
            }

            if (UseNullInRangeSelection)
            {
                while (waveSelectedIterator.MoveNext())
                {
                    if (waveSelectedIterator.Depth >= e.TopDepth && waveSelectedIterator.Depth <= e.BottomDepth)
                    {
                        double v = firstBreakCurveEdit.Value(GetSessionOutputSet().DepthCurve.GetIndex(waveSelectedIterator.Depth), -99);
                        
                        // The value is nulled when it lies between the rectangle's left and right
                        // scale values.
                        if (v >= dbRange.Min() && v <= dbRange.Max())
                        {
                            firstBreakCurveEdit.SetValues(GetSessionOutputSet().DepthCurve.GetIndex(waveSelectedIterator.Depth), _deltaTNullValue, 1);;
                        }
                    }
                }
            }                

            if (useRectangleSelection)
            {
                while (waveSelectedIterator.MoveNext())
                {
                    if (waveSelectedIterator.Depth >= e.TopDepth && waveSelectedIterator.Depth <= e.BottomDepth)
                    {
                        if (fromTOT)
                        {
                            // do the slow route - find the max peak in the range as time of threshold exceedence.
                            double newValue = curveEditor.FindPeakVDLSlownessInRange(waveSelectedArray, waveSelectedIterator.Depth, (int)dbRange[0], (int)dbRange[1], TrackingTargetTrough, TrackingTargetZero);
                            if (currentActiveMode != null)
                            {
                                // The picked position is turned into a travel time by the active
                                // mode. Without a matching mode, the raw position is written.
                                newValue = currentActiveMode.CalculateTravelTimeFromSample(waveSelectedIterator.Depth, waveSelectedArray, newValue);
                            }
                            firstBreakCurveEdit.SetValues(GetSessionOutputSet().DepthCurve.GetIndex(waveSelectedIterator.Depth), new[] { newValue }, 1);
                        }
                        else
                        {
                            // With both attributes present, the pick comes from the waveform array
                            // directly within the rectangle's range.
                            double newValue = FindTargetInArray(waveSelectedArray, waveSelectedIterator.Depth, dbRange);
                            firstBreakCurveEdit.SetValues(GetSessionOutputSet().DepthCurve.GetIndex(waveSelectedIterator.Depth), new[] { newValue }, 1);
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Click-seeded tracking over a VDL array. Setup matches STCRectangleSelectionFromVDL;
        /// then, from the clicked depth, each level is picked within a window of plus or minus 10
        /// around the previous pick, and the window is re-centred after every level.
        /// </summary>
        void STCDropSeedOnVDL(LogPlotDepthSelectedEventArgs e, string selectedCurve)
        {
            if (e.Track == null)
            {
                return;
            }
            TTrack stcTrack = e.Track as TTrack;

            ICurve stcArray = e.Well.FindCurveByNumber(stcTrack.VDLCn[0]);
            if (stcArray == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(selectedCurve))
            {
                return;
            }
            if (!SensibleToEditThisCurveInThisTrack(selectedCurve, stcArray.DisplayName))
            {
                return;
            }

            if (!curveEditor.ValidateVDL(stcArray))
            {
                if (!VDLScalesSetUp(stcArray)) // now it should be but if its not, exit
                {
                    return;
                }
            }
            ICurve vdlCurveEdit = e.Track.Curves.Where(t => (t != null && t.DisplayName.Equals(selectedCurve))).FirstOrDefault<ICurve>();
            if (vdlCurveEdit == null)
            {
                if (!_editCurvesNotInTrack)
                {
                    return;
                }
                vdlCurveEdit = CreateCurve(selectedCurve, GetSessionOutputSet());
                if (vdlCurveEdit == null && _editCurvesNotInTrack)
                {
                    vdlCurveEdit = e.Well.FindCurve(GetSessionOutputSet().DisplayName + ":" + selectedCurve, true);
                    if (vdlCurveEdit == null)
                    {
                        return;
                    }
                }
                if (_promiscuousAddCreatedCurvesToPlot)
                {
                    stcTrack.AddDataCurve(vdlCurveEdit, false);
                } 

                vdlCurveEdit.LScale = (double)stcTrack.VDLLeftSc;
                vdlCurveEdit.RScale = (double)stcTrack.VDLRightSc;
            }

            // find any other Delta T curves editing this array too.
            // ----------------------------------------------------------------------------------------
            ICurve vdlCurveEditValue = e.Well.FindCurve(vdlCurveEdit.FullName + _vdlPeakValueNameSuffix, true);
            ICurve stcArrayDTEdit = stcArray; // if no remapped values, we use then array we're editing
            if (IsTargetDTCurve(vdlCurveEdit.DisplayName))
            {
                if (vdlCurveEditValue == null)
                {
                    vdlCurveEditValue = CreateCurve(selectedCurve + _vdlPeakValueNameSuffix, GetSessionOutputSet());
                    if (vdlCurveEditValue == null)
                    {
                        return;
                    }
                }

                // special case - if it's remapped FSVDL2, then we use FSVDL in place of FSVDL2 for our edits
                if (stcArray.DisplayName.ToUpper().IndexOf("FSVDL2") >= 0)
                {
                    stcArrayDTEdit = e.Well.FindCurve(stcArray.FullName.Replace("FSVDL2", "FSVDL"), true);
                    if (stcArrayDTEdit == null)
                    {
                        stcArrayDTEdit = stcArray;
                    }
                }   
            }
           // look for amplitude, frequency, quality & time curves
            ICurve stcArrayAmplitudeEdit = e.Well.FindCurve(stcArray.FullName + _deltaTAmplitudeSuffix, true);
            ICurve vdlCurveEditAmplitude = FindOrCreateCurveMatchingArray(stcArrayAmplitudeEdit, vdlCurveEdit.DisplayName, _deltaTAmplitudeSuffix, true);
            ICurve stcArrayFrequencyEdit = e.Well.FindCurve(stcArray.FullName + _deltaTFrequencySuffix, true);
            ICurve vdlCurveEditFrequency = FindOrCreateCurveMatchingArray(stcArrayFrequencyEdit, vdlCurveEdit.DisplayName, _deltaTFrequencySuffix, true);
            ICurve stcArrayQualityEdit = e.Well.FindCurve(stcArray.FullName + _deltaTQualitySuffix, true);
            ICurve vdlCurveEditQuality = FindOrCreateCurveMatchingArray(stcArrayQualityEdit, vdlCurveEdit.DisplayName, _deltaTQualitySuffix, true);
            ICurve stcArrayTimeEdit = e.Well.FindCurve(stcArray.FullName + _deltaTTimeSuffix, true);
            ICurve vdlCurveEditTime = FindOrCreateCurveMatchingArray(stcArrayTimeEdit, vdlCurveEdit.DisplayName, _deltaTTimeSuffix, true);

            // The first window is centred on the scale value under the click.
            // UpdateRectangleScales may shift it for aniso curves near 0 or 360.
            double[] dbRange = UpdateRectangleScales(vdlCurveEdit.DisplayName, stcTrack.PixelValueToScale(e.MouseX, stcArray), _dropSeedSearchRange);
            
            ICurveDataIterator vdlCurveEditIterator = vdlCurveEdit.CurveSet.Well.GetCurveDataIterator();
            vdlCurveEditIterator.Add(vdlCurveEdit);

            if (vdlCurveEdit.YDimension > 1)
            {
                vdlCurveEditIterator.SetArrayReferenceCurve(vdlCurveEdit);
            }
            else
            {
                vdlCurveEditIterator.SetReferenceCurveSet(vdlCurveEdit.CurveSet);
            }

            if (usePeakTrackupSelection)
            {
                // Walking backwards from the last level and acting only at depths at or above the
                // click depth tracks upward from the seed.
                vdlCurveEditIterator.MoveLast();
                while (vdlCurveEditIterator.MovePrevious())
                {
                    if (vdlCurveEditIterator.Depth <= e.Depth)
                    {
                        // search dbRange
                        if (TrackingTargetTrough)
                        {
                            vdlCurveEditIterator.Current = curveEditor.FindVDLTroughInRange(stcArray, vdlCurveEditIterator.Depth, dbRange);
                        }
                        else if (TrackingTargetZero)
                        {
                            vdlCurveEditIterator.Current = curveEditor.FindVDLZeroInRange(stcArray, vdlCurveEditIterator.Depth, dbRange);
                        }
                        else
                        {
                            vdlCurveEditIterator.Current = curveEditor.FindVDLPeakInRange(stcArray, vdlCurveEditIterator.Depth, dbRange);
                        }
                        if (IsTargetDTCurve(vdlCurveEdit.DisplayName))
                        {
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayDTEdit, vdlCurveEditValue);
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayAmplitudeEdit, vdlCurveEditAmplitude);
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayFrequencyEdit, vdlCurveEditFrequency);
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayQualityEdit, vdlCurveEditQuality);
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayTimeEdit, vdlCurveEditTime);
                        }
                        // The window follows the pick. If this level picks 118, the next level
                        // searches 108 to 128, so the track can drift gradually with the arrival.
                        dbRange = UpdateRectangleScales(vdlCurveEdit.DisplayName, vdlCurveEditIterator.Current, _dropSeedSearchRange);
                    }
                }
            }

            if (usePeakTrackDownSelection)
            {
                while (vdlCurveEditIterator.MoveNext())
                {
                    // Walking forwards and acting at depths at or below the click depth tracks
                    // downward from the seed.
                    if (vdlCurveEditIterator.Depth >= e.Depth)
                    {
                        vdlCurveEditIterator.Current = FindTargetInArray(stcArray, vdlCurveEditIterator.Depth, dbRange);
                        if (IsTargetDTCurve(vdlCurveEdit.DisplayName))
                        {
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayDTEdit, vdlCurveEditValue);
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayAmplitudeEdit, vdlCurveEditAmplitude);
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayFrequencyEdit, vdlCurveEditFrequency);
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayQualityEdit, vdlCurveEditQuality);
                            SaveDepthLevel(vdlCurveEditIterator, stcArrayTimeEdit, vdlCurveEditTime);
                        }
                        dbRange = UpdateRectangleScales(vdlCurveEdit.DisplayName, vdlCurveEditIterator.Current, _dropSeedSearchRange);
                    }
                }
            }
        }

        /// <summary>
        /// Click-seeded tracking on a first-break curve over a waveform track. Each level is picked
        /// from the waveform array within a window around the previous pick and written directly,
        /// with no travel-time conversion.
        /// </summary>
        void WaveformDropSeedOnWave(LogPlotDepthSelectedEventArgs e, string selectedMode)
        {
            if (String.IsNullOrEmpty(selectedMode))
            {
                return;
            }
            if (e.Track == null)
            {
                return;
            }
            TTrack waveSelectedTrack = e.Track as TTrack;

            ICurve waveSelectedArray = e.Well.FindCurveByNumber(waveSelectedTrack.WVFList.First().WVFCn[0]);
            if (waveSelectedArray == null)
            {
                return;
            }
            string curveName = CreateFirstBreakCurveName(waveSelectedArray, selectedMode);
            ICurve firstBreakCurveEdit = e.Track.Curves.Where(t => (t != null && t.DisplayName.Equals(curveName))).FirstOrDefault<ICurve>();
            if (firstBreakCurveEdit == null)
            {
                if (!_editCurvesNotInTrack)
                {
                    return;
                }
                firstBreakCurveEdit = CreateFirstBreakCurve(curveName, waveSelectedArray, GetSessionOutputSet());
                if (firstBreakCurveEdit == null && _editCurvesNotInTrack)
                {
                    firstBreakCurveEdit = e.Well.FindCurve(GetSessionOutputSet().DisplayName + ":" + curveName, true);
                    if (firstBreakCurveEdit == null)
                    {
                        return;
                    }
                }
                if (_promiscuousAddCreatedCurvesToPlot)
                {
                    Plotter.Instance.AddFirstBreakToTracks(waveSelectedTrack, firstBreakCurveEdit, waveSelectedArray);
                }
            }
            // A half-width of 50 scale units, or 20 when tracking zero crossings, so a click at
            // 300 first searches 250 to 350, or 280 to 320.
            double searchRange = 50;
            if (TrackingTargetZero)
            {
                searchRange = 20; // pos and negative zero xings identified, so smaller range required.
            }
            double[] dbRange = UpdateRectangleScales(firstBreakCurveEdit.DisplayName, waveSelectedTrack.PixelValueToScale(e.MouseX, waveSelectedArray), searchRange);
            
            // The iterator walks the first-break curve's own sampling, so Current reads and writes
            // the first-break curve at each level.
            ICurveDataIterator waveSelectedIterator = firstBreakCurveEdit.CurveSet.Well.GetCurveDataIterator();
            waveSelectedIterator.Add(firstBreakCurveEdit);

            if (firstBreakCurveEdit.YDimension > 1)
            {
                waveSelectedIterator.SetArrayReferenceCurve(firstBreakCurveEdit);
            }
            else
            {
                waveSelectedIterator.SetReferenceCurveSet(firstBreakCurveEdit.CurveSet);
            }

            if (usePeakTrackupSelection)
            {
                waveSelectedIterator.MoveLast();
                while (waveSelectedIterator.MovePrevious())
                {
                    if (waveSelectedIterator.Depth <= e.Depth)
                    {
                        waveSelectedIterator.Current = FindTargetInArray(waveSelectedArray, waveSelectedIterator.Depth, dbRange);
                        // The window is re-centred on each new pick, as in the VDL version.
                        dbRange = UpdateRectangleScales(firstBreakCurveEdit.DisplayName, waveSelectedIterator.Current, searchRange);
                    }
                }
            }

            if (usePeakTrackDownSelection)
            {
                while (waveSelectedIterator.MoveNext())
                {
                    if (waveSelectedIterator.Depth >= e.Depth)
                    {
                        waveSelectedIterator.Current = FindTargetInArray(waveSelectedArray, waveSelectedIterator.Depth, dbRange);
                        dbRange = UpdateRectangleScales(firstBreakCurveEdit.DisplayName, waveSelectedIterator.Current, searchRange);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the scale value under the mouse into the edit curve at the mouse depth. The curve
        /// must already be in the track, because nothing is created here.
        /// </summary>
        public void STCFreeDrawCurve(LogPlotMouseMoveEventArgs e, string selectedMode)
        {
            if (e.LogPlotTrack == null)
            {
                return;
            }
            TTrack stcTrack = e.LogPlotTrack as TTrack;

            ICurve stcArray = e.Well.FindCurveByNumber(stcTrack.VDLCn[0]);
            if (stcArray == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(selectedMode))
            {
                return;
            }
            if (!SensibleToEditThisCurveInThisTrack(selectedMode, stcArray.DisplayName))
            {
                return;
            }
            if (!curveEditor.ValidateVDL(stcArray))
            {
                if (!VDLScalesSetUp(stcArray)) // now it should be but if its not, exit
                {
                    return;
                }
            }
            ICurve vdlCurveEdit = e.LogPlotTrack.Curves.Where(t => (t != null && t.DisplayName.Equals(selectedMode))).FirstOrDefault<ICurve>();
            if (vdlCurveEdit == null)
            {
                return;
            }
            double[] result = new[] { stcTrack.PixelValueToScale(e.MouseX, stcArray) };
            // The index comes from the edit curve's own curve set depth curve.
            vdlCurveEdit.SetValues(vdlCurveEdit.CurveSet.DepthCurve.GetIndex(e.Depth), result, 1);
        }
    
        /// <summary>
        /// Free drawing on a first-break curve that is already in the track. A null track ends it
        /// early, and an empty mode name gives an empty curve name that normally matches nothing.
        /// </summary>
        public void WaveformFreeDrawCurve(LogPlotMouseMoveEventArgs e, string selectedMode)
        {
            TTrack waveSelectedTrack = e.LogPlotTrack as TTrack;
            if (waveSelectedTrack == null)
            {
                return;
            }
            ICurve waveSelectedArray = e.Well.FindCurveByNumber(waveSelectedTrack.WVFList.First().WVFCn[0]);
            if (waveSelectedArray == null)
            {
                return;
            }
            string curveName = CreateFirstBreakCurveName(waveSelectedArray, selectedMode);
            ICurve firstBreakCurveEdit = e.LogPlotTrack.Curves.Where(t => (t != null && t.DisplayName.Equals(curveName))).FirstOrDefault<ICurve>();
            if (firstBreakCurveEdit == null)
            {
                return;
            }
            double[] dbRange = new[] { waveSelectedTrack.PixelValueToScale(e.MouseX, waveSelectedArray) };
            // One value is written at the index of the mouse depth in the first-break curve's own
            // set.
            firstBreakCurveEdit.SetValues(firstBreakCurveEdit.CurveSet.DepthCurve.GetIndex(e.Depth), dbRange, 1);
        }

        /// <summary>
        /// Guided drawing over a VDL array. The mouse position sets the centre of a search window,
        /// and the snapped pick at the mouse depth is written into the curve.
        /// </summary>
        public void STCGuidedDrawCurve(LogPlotMouseMoveEventArgs e, string selectedMode)
        {
            if (e.LogPlotTrack == null)
            {
                return;
            }
            TTrack stcTrack = e.LogPlotTrack as TTrack;

            ICurve stcArray = e.Well.FindCurveByNumber(stcTrack.VDLCn[0]);
            if (stcArray == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(selectedMode))
            {
                return;
            }
            if (!SensibleToEditThisCurveInThisTrack(selectedMode, stcArray.DisplayName))
            {
                return;
            }
            if (!curveEditor.ValidateVDL(stcArray))
            {
                if (!VDLScalesSetUp(stcArray)) // now it should be but if its not, exit
                {
                    return;
                }
            }
            ICurve vdlCurveEdit = e.LogPlotTrack.Curves.Where(t => (t != null && t.DisplayName.Equals(selectedMode))).FirstOrDefault<ICurve>();
            if (vdlCurveEdit == null)
            {
                return;
            }
            // The half-width is 50, or 20 when tracking zeros, as in WaveformDropSeedOnWave.
            double searchRange = 50;
            if (TrackingTargetZero)
            {
                searchRange = 20; // pos and negative zero xings identified, so smaller range required.
            }
            double[] dbRange = UpdateRectangleScales(vdlCurveEdit.DisplayName, stcTrack.PixelValueToScale(e.MouseX, stcArray), searchRange);
            double[] result;
            if (TrackingTargetTrough)
            {
                // Same trough-then-zero-then-peak order as FindTargetInArray.
                result = new[] { curveEditor.FindVDLTroughInRange(stcArray, e.Depth, dbRange) };
            }
            else if (TrackingTargetZero)
            {
                result = new[] { curveEditor.FindVDLZeroInRange(stcArray, e.Depth, dbRange) };
            }
            else
            {
                result = new[] { curveEditor.FindVDLPeakInRange(stcArray, e.Depth, dbRange) };
            }
            vdlCurveEdit.SetValues(vdlCurveEdit.CurveSet.DepthCurve.GetIndex(e.Depth), result, 1);
        }
    
        /// <summary>
        /// Guided drawing on a first-break curve. The snapped pick is written as it is found, with
        /// no travel-time conversion.
        /// </summary>
        public void WaveformGuidedDrawCurve(LogPlotMouseMoveEventArgs e, string selectedMode)
        {
            TTrack waveSelectedTrack = e.LogPlotTrack as TTrack;
            if (waveSelectedTrack == null)
            {
                return;
            }
            ICurve waveSelectedArray = e.Well.FindCurveByNumber(waveSelectedTrack.WVFList.First().WVFCn[0]);
            if (waveSelectedArray == null)
            {
                return;
            }
            string curveName = CreateFirstBreakCurveName(waveSelectedArray, selectedMode);
            ICurve firstBreakCurveEdit = e.LogPlotTrack.Curves.Where(t => (t != null && t.DisplayName.Equals(curveName))).FirstOrDefault<ICurve>();
            if (firstBreakCurveEdit == null)
            {
                return;
            }
            double searchRange = 50;
            if (TrackingTargetZero)
            {
                searchRange = 20; // pos and negative zero xings identified, so smaller range required.
            }
            double[] dbRange = UpdateRectangleScales(firstBreakCurveEdit.DisplayName, waveSelectedTrack.PixelValueToScale(e.MouseX, waveSelectedArray), searchRange);
            // Picks within the window at the mouse depth, from the waveform array.
            double[] result = new[] { FindTargetInArray(waveSelectedArray, e.Depth, dbRange) };
            firstBreakCurveEdit.SetValues(firstBreakCurveEdit.CurveSet.DepthCurve.GetIndex(e.Depth), result, 1);
        }

        /// <summary>
        /// Pairs two first-break curves with their transmitter-receiver distances and a depth
        /// shift, and writes one delta-T level at a time into the target curve.
        /// </summary>
        class DeltaTFromFirstBreak
        { 
            bool valid = false;
            ICurve _deltaT;
            ICurve _firstBreak1, _firstBreak2;
            double _fb1txdist, _fb2txdist;
            double _depthshift;
            public DeltaTFromFirstBreak(ICurve deltaT, ICurve fb1, double fb1txrx, ICurve fb2, double fb2txrx, double modeDepthShift)
            { 
                // An instance with a missing curve, or a distance that is not positive, stays
                // invalid, and CalculateAndWriteDeltaT then does nothing.
                if (deltaT != null && fb1 != null && fb2 != null && fb1txrx > 0 && fb2txrx > 0)
                {
                    valid = true;
                }
                else
                {
                    return;
                }
                _deltaT = deltaT;
                _firstBreak1 = fb1;
                _firstBreak2 = fb2;
                _fb1txdist = fb1txrx;
                _fb2txdist = fb2txrx;
                // When the depth units contain "M" in any case, the shift is multiplied by 0.3048.
                // A shift of 2 then becomes 0.6096.
                if (deltaT.CurveSet.DepthCurve.Units.ToUpper().Contains("M"))
                {
                    _depthshift = modeDepthShift * 0.3048;
                }
                else
                {
                    _depthshift = modeDepthShift;
                }
            }
            public ICurve DeltaT
            {
                get
                {
                    return _deltaT;
                }
            }
            public ICurve FirstBreak1
            { 
                get
                {
                    return _firstBreak1;
                }
            }
            public ICurve FirstBreak2
            {
                get
                {
                    return _firstBreak2;
                }
            }
            public double FB1TxRxDistance
            {
                get
                {
                    return _fb1txdist;
                }
            }
            public double FB2TxRxDistance
            {
                get
                {
                    return _fb2txdist;
                }
            }
            public double ModeDepthShift
            {
                get
                {
                    return _depthshift;
                }
            }
            /// <summary>
            /// Divides the first-break difference by the spacing difference. Both breaks are read
            /// at the depth's own index, but the result is written at the index of the depth minus
            /// the shift.
            /// </summary>
            public void CalculateAndWriteDeltaT(double depth)
            {
                if (!valid)
                {
                    return;
                }
                // With depth 1000 and shift 2, the breaks are read at the index of 1000 and the
                // result goes to the index of 998.
                int index = DeltaT.CurveSet.DepthCurve.GetIndex(depth);
                int indexwithdepthshift = DeltaT.CurveSet.DepthCurve.GetIndex(depth - this.ModeDepthShift);

                double[] outputDT;
                double txrxdiff = Math.Abs(this.FB2TxRxDistance - this.FB1TxRxDistance);

                double val2 = FirstBreak2.Value(index, -99);
                double val1 = FirstBreak1.Value(index, -99);
                // A zero spacing difference, or a negative break such as a -999 null, writes -999.
                if (txrxdiff == 0 ||
                    val2 < 0 ||
                    val1 < 0)
                {
                    outputDT = new[] { -999.0 };
                }
                else
                {
                    // Breaks of 500 and 800 with distances 10 and 13 give 300 / 3 = 100. The
                    // absolute values make the result independent of which receiver comes first.
                    outputDT = new[] { Math.Abs(val2 - val1) / txrxdiff };
                }

                // now convert depending on whether we have us/m or us/ft curves;
                // if the curve says /m, convert the us/ft result to us/m
                if (DeltaT.Units.ToLower().IndexOf("m") > -1 && outputDT[0] != -999.0)
                {
                    // The result is divided by 0.3048, so 100 becomes about 328.08 when the units
                    // contain "m". A -999 null is left as -999.
                    outputDT[0] = outputDT[0] / 0.3048;
                }
                DeltaT.SetValues(indexwithdepthshift, outputDT, 1); // write into the curve with the depth shift setup
            }
        }

        /// <summary>
        /// Rebuilds delta-T curves from every pair of first-break curves in the plot's "SFA
        /// Comparison" track. The source curves must have "_TT" in their name, units of exactly
        /// "us" and the selected mode's first four letters. If fewer than two qualify, it does
        /// nothing.
        /// </summary>
        void GenerateDeltaTsFromFirstBreaks(ITrack track)
        {
            if (track == null)
            {
                return;
            }
            // The track is found by an exact title match in the same plot as the edited track.
            ITrack sfaTrack = track.ParentPlot.Tracks.Where<ITrack>(t => (t != null && t.TrackTitle == "SFA Comparison")).FirstOrDefault<ITrack>();
            if (sfaTrack == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(SelectedSlownessType))
            {
                return;
            }
            List<ICurve> firstbreakMAINCurveList = new List<ICurve>();
            foreach (ICurve crv in sfaTrack.Curves)
            {
                // SelectedSlownessType is expected to have at least four characters, because its
                // first four letters are matched.
                if (crv != null && crv.DisplayName.Contains("_TT") &&  crv.Units == _microsecondsLabel &&
                    crv.DisplayName.Contains(SelectedSlownessType.Substring(0, _numberOfModeLettersToPrependToNewFirstBreakCurveName)))
                {
                    firstbreakMAINCurveList.Add(crv);
                }
            }
            if (firstbreakMAINCurveList.Count() < 2)
            {
                return;
            }
            // make the calculated DT curves
            Dictionary<string, double> txrxdistances = new Dictionary<string, double>();
            foreach (ICurve firstbreakcurve in firstbreakMAINCurveList)
            {
                // Duplicate display names get a single distance entry.
                if (!txrxdistances.Keys.Contains(firstbreakcurve.DisplayName))
                {
                    txrxdistances.Add(firstbreakcurve.DisplayName, GetTxRxDistanceFromFirstBreakName(firstbreakcurve.DisplayName));
                }
            }
            List<DeltaTFromFirstBreak> deltaTFromFirstBreakList = new List<DeltaTFromFirstBreak>();
            // Every unordered pair is used once, so 4 first-break curves give 6 delta-T curves.
            for (int outerCount = 0; outerCount < firstbreakMAINCurveList.Count - 1; outerCount++)
            {
                for (int innerCount = outerCount + 1; innerCount < firstbreakMAINCurveList.Count; innerCount++)
                {
                    // The delta-T curve may be null, for example when the two curves are in
                    // different curve sets; the pair is then invalid and writes nothing.
                    DeltaTFromFirstBreak deltaT = new DeltaTFromFirstBreak(FindOrCreateFirstBreakDTCurve(firstbreakMAINCurveList[outerCount], firstbreakMAINCurveList[innerCount]), 
                        firstbreakMAINCurveList[outerCount],
                        txrxdistances[firstbreakMAINCurveList[outerCount].DisplayName],
                        firstbreakMAINCurveList[innerCount],
                        txrxdistances[firstbreakMAINCurveList[innerCount].DisplayName],
                        FindDepthShiftForRxPair(firstbreakMAINCurveList[outerCount], firstbreakMAINCurveList[innerCount]));
                    deltaTFromFirstBreakList.Add(deltaT);
                }
            }
            // now calculate the DT curves
            ICurveDataIterator firstbreakMAINCurveListDataIterator = firstbreakMAINCurveList.FirstOrDefault().CurveSet.Well.GetCurveDataIterator();
            if (firstbreakMAINCurveList.FirstOrDefault().YDimension > 1)
            {
                firstbreakMAINCurveListDataIterator.SetArrayReferenceCurve(firstbreakMAINCurveList.FirstOrDefault());
            }
            else
            {
                firstbreakMAINCurveListDataIterator.SetReferenceCurveSet(firstbreakMAINCurveList.FirstOrDefault().CurveSet);
            }
            foreach (ICurve firstbreakcurve in firstbreakMAINCurveList)
            {
                firstbreakMAINCurveListDataIterator.Add(firstbreakcurve);
            }
            while (firstbreakMAINCurveListDataIterator.MoveNext())
            {
                // At each level, every pair computes and writes its own delta-T value.
                foreach (DeltaTFromFirstBreak deltaT in deltaTFromFirstBreakList)
                {
                    deltaT.CalculateAndWriteDeltaT(firstbreakMAINCurveListDataIterator.Depth);
                }
            }
        }

        bool VDLScalesSetUp(ICurve VDLCurve)
        {
            // Returns the dialog's result; callers stop editing when it is false.
            return frmEditArrayStartStop.Display(VDLCurve);
        }

        private ICurveSet GetSessionInputSet()
        {
            // An empty curve set name falls back to the well's default set.
            if (String.IsNullOrEmpty(session.CurveSet))
            {
                return session.Well.DefaultCurveSet;
            }
            return session.Well.FindCurveSet(session.CurveSet);
        }

        private ICurveSet GetSessionOutputSet()
        {
            // An empty output set name falls back to the well's default set. A name that is not
            // found makes FindCurveSet's result, which may be null, flow on to CreateCurve, which
            // then returns null.
            if (String.IsNullOrEmpty(session.OutputCurveSet))
            {
                return session.Well.DefaultCurveSet;
            }
            return session.Well.FindCurveSet(session.OutputCurveSet);
        }

        private bool NeedToInvertVDL(string vdlName)
        { 
            // A case-insensitive substring test for "ANISO" or "FSVDL2".
            if (vdlName.ToUpper().IndexOf("ANISO") >= 0)
            {
                return true;
            }
            if (vdlName.ToUpper().IndexOf("FSVDL2") >= 0)
            {
                return true;
            }
            return false;
        }

        private bool IsTargetDTCurve(string curveName)
        { 
            // A case-insensitive substring test, so "DT" anywhere in the name counts.
            if (curveName.ToUpper().IndexOf("DT") >= 0)
            {
                return true;
            }
            return false;
        }

        private bool IsAnisoCurve(string curveName)
        {
            // Drives the wrap-around shift in UpdateRectangleScales.
            if (curveName.ToUpper().IndexOf("ANISO") >= 0)
            {
                return true;
            }
            return false;
        }

        private bool SensibleToEditThisCurveInThisTrack(string curveName, string vdlName)
        { 
            // if editing a DT curve, there are cases where it can be in a track where editing is bad.
            // eg if FVDL or Aniso in the track
            if (String.IsNullOrEmpty(curveName) || String.IsNullOrEmpty(vdlName))
            {
                return false;
            }
            // For DT curves: FVDL arrays are refused, ANISO arrays are allowed only when they are
            // ANISOMAP, and ANISOMAP needs a curve name with both SLOW and FAST. "DTSLOWFAST" on
            // "ANISOMAP1" passes, "DTC" on "ANISOMAP" fails, and "DTC" on "XVDL" passes.
            if (curveName.ToUpper().IndexOf("DT") >= 0)
            {
                if (vdlName.ToUpper().IndexOf("FVDL") >= 0)
                {
                    return false;
                }

                if (vdlName.ToUpper().IndexOf("ANISO") >= 0)
                {
                    if (vdlName.ToUpper().IndexOf("ANISOMAP") < 0)
                    {
                        return false;
                    }
                }

                if (vdlName.ToUpper().IndexOf("ANISOMAP") >= 0)
                {
                    // Returns false when either word is missing, so both must be present.
                    if (curveName.ToUpper().IndexOf("SLOW") < 0 || curveName.ToUpper().IndexOf("FAST") < 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            // but always sensible to edit the anisomap
            if (curveName.ToUpper().IndexOf("ANISO") >= 0 && vdlName.ToUpper().IndexOf("ANISO") >= 0)
            {
                return true;
            }
            return false;
        }

        private double[] UpdateRectangleScales(string curveName, double rectCentre, double halfRectangleWidth)
        {
            // A centre of 120 with half-width 10 gives 110 to 130.
            double[] dbRange = new[] { rectCentre - halfRectangleWidth, rectCentre + halfRectangleWidth};
            // deal with wrapping by shifting the whole rectangle if it's near 0 or 360 for ANISOMAP slowness or delta T & target
            if (IsAnisoCurve(curveName))
            {
                // For aniso curves the window is moved by 180 near the ends. A centre of 3 gives
                // -7 to 13, shifted to 173 to 193; a centre of 358 gives 348 to 368, shifted to
                // 168 to 188. Centres of exactly 5 or 355 are not shifted.
                if (rectCentre < 5)
                {
                    dbRange[0] += 180;
                    dbRange[1] += 180;
                }
                if (rectCentre > 355)
                {
                    dbRange[0] -= 180;
                    dbRange[1] -= 180;
                }
            }
            return dbRange;
        }

        /// <summary>
        /// Writes one level of a companion curve at the iterator's current index. A null output is
        /// skipped, a null input writes -999, and otherwise the input array's value is sampled at
        /// the iterator depth and its just-written Current value.
        /// </summary>
        private void SaveDepthLevel(ICurveDataIterator curveIterator, ICurve inputArray, ICurve outputCurve)
        { 
            // fill with null if no input array
            if (outputCurve != null)
            {
                if (inputArray == null)
                {
                    outputCurve.SetValues(curveIterator.Index, _deltaTNullValue, 1);
                }
                else
                {
                    outputCurve.SetValues(curveIterator.Index, curveEditor.VDLPeakAtSlowness(inputArray, curveIterator.Depth, curveIterator.Current), 1);
                }
            }
        }

        private ICurve FindOrCreateCurveMatchingArray(ICurve matchingArray, string editCrvName, string OPsuffix, bool inheritUnits)
        { 
            // sort the curve for delta t amplitude
            if (matchingArray == null || String.IsNullOrEmpty(editCrvName) || String.IsNullOrEmpty(OPsuffix))
            {
                return null;
            }
            // Looks up "outputSetShortName:editName+suffix" first and creates the curve only if
            // that finds nothing, so repeated edits reuse the same curve.
            ICurve crv = session.Well.FindCurve(GetSessionOutputSet().ShortName + ":" + editCrvName + OPsuffix, true);
            if (crv == null)
            {
                // create using curveset name
                crv = CreateCurve(editCrvName + OPsuffix, GetSessionOutputSet());
            }
            if (crv != null)
            {
                if (inheritUnits)
                {
                    // Units are copied only when the source units are not blank, so an existing
                    // curve keeps its units otherwise.
                    if (!String.IsNullOrEmpty(matchingArray.Units.Trim()))
                    {
                        crv.Units = matchingArray.Units;
                    }
                }
            }
            return crv;
        }

        private ICurve CreateCurve(string curveName, ICurveSet destinationSet)
        { 
            // sort the curve
            if (destinationSet == null || String.IsNullOrEmpty(curveName))
            {
                return null;
            }
            // Any exception from NewCurve is swallowed and turned into null. Callers then fall
            // back to looking the curve up by name.
            try
            { 
                return destinationSet.NewCurve(curveName);
            }
            catch
            { 
                return null;
            }
        }

        private ICurve CreateFirstBreakCurve(string curveName, ICurve matchingWaveform, ICurveSet destinationSet)
        {
            // sort the curve
            ICurve crv = CreateCurve(curveName, destinationSet);
            // Units and scales are copied only for a newly created curve; a null result is
            // returned unchanged.
            if (crv != null && matchingWaveform != null)
            {
                crv.Units = matchingWaveform.Units;
                crv.LScale = matchingWaveform.LScale;
                crv.RScale = matchingWaveform.RScale;
            }
            return crv;
        }

        private ICurve FindOrCreateFirstBreakDTCurve(ICurve fbCurve1, ICurve fbCurve2)
        {
            // Returns null for missing curves, for the same curve twice, or for curves from
            // different sets.
            if (fbCurve1 == null || fbCurve2 == null || fbCurve1 == fbCurve2 || fbCurve1.CurveSet != fbCurve2.CurveSet)
            {
                return null;
            }
            // The name starts with "DT" plus the first two characters of the first curve's name,
            // so "FBON_..." gives "DTFB".
            string crvName = "DT" + fbCurve1.DisplayName.Substring(0, 2);
            // add the numbering of the receivers we're comparing, as determined by their location in the 'receivers' list
            if (fbCurve1.DisplayName.IndexOf("_R") > 0 && fbCurve2.DisplayName.IndexOf("_R") > 0)
            {
                // Both receiver tails are appended from their first "_R". "FBON_WF1_TT_R3" and
                // "FBON_WF2_TT_R5" give "DTFB_R3_R5".
                crvName += fbCurve1.DisplayName.Substring(fbCurve1.DisplayName.IndexOf("_R"));
                crvName += fbCurve2.DisplayName.Substring(fbCurve2.DisplayName.IndexOf("_R"));
            }
            else
            {
                foreach (ModeSettings ms in session.DefinedTool.Modes)
                {
                    int rxIndex1, rxIndex2;
                    // Without "_R" tags, the first mode whose receiver list holds both waveform
                    // names supplies 1-based positions: positions 0 and 2 give "_R1_R3". If no
                    // mode holds both, only the "DTxx" prefix is used.
                    rxIndex1 = ms.ReceiverCurves.IndexOf(GetWaveformNameFromFirstBreakCurveName(fbCurve1.DisplayName));
                    rxIndex2 = ms.ReceiverCurves.IndexOf(GetWaveformNameFromFirstBreakCurveName(fbCurve2.DisplayName));
                    if (rxIndex1 > -1 && rxIndex2 > -1)
                    {
                        crvName = crvName + "_R" + (rxIndex1 + 1);
                        crvName = crvName + "_R" + (rxIndex2 + 1);
                        // we want the receivers in the name even if they're already there (to catch rx going in and out of first breaks...)
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            ICurve crv = fbCurve1.CurveSet.Well.FindCurve(fbCurve1.CurveSet.ShortName + ":" + crvName, true);
            if (crv == null)
            {
                // create using curveset name
                crv = CreateCurve(crvName, fbCurve1.CurveSet);
            }
            if (crv != null)
            {
                // Units and scales are reset even on an existing curve. Units containing "f" get
                // 440 to 40; any other units get 1100 to 100.
                crv.Units = session.SlownessUnits;
                if (crv.Units.ToLower().IndexOf("f") >= 0)
                {
                    crv.LScale = 440.0;
                    crv.RScale = 40.0;
                }
                else
                {
                    crv.LScale = 1100.0;
                    crv.RScale = 100.0;
                }
            }
            return crv;
        }

        private double FindDepthShiftForRxPair(ICurve fbCurve1, ICurve fbCurve2)
        { 
            // The same guard as FindOrCreateFirstBreakDTCurve, returning no shift.
            if (fbCurve1 == null || fbCurve2 == null || fbCurve1 == fbCurve2 || fbCurve1.CurveSet != fbCurve2.CurveSet)
            {
                return 0;
            }
            List<string> rxs = new List<string>();
            rxs.Add(GetWaveformNameFromFirstBreakCurveName(fbCurve1.DisplayName));
            rxs.Add(GetWaveformNameFromFirstBreakCurveName(fbCurve2.DisplayName));
            double shift;
            // The first mode that reports a shift for this receiver pair wins; if none does, the
            // result is 0.
            foreach (ModeSettings ms in session.DefinedTool.Modes)
            {
                if (ms.GetDepthShiftForRxs(rxs, out shift))
                {
                    return shift;
                }
            }
            return 0;
        }

        private double GetTxRxDistanceFromFirstBreakName(string curveName)
        {
            double sep = -999;
            string wvfName = GetWaveformNameFromFirstBreakCurveName(curveName);
            // Returns the first positive distance found across the modes. Otherwise it returns the
            // last value tried, or -999 when there are no modes, and either makes the
            // DeltaTFromFirstBreak pair invalid.
            foreach (ModeSettings ms in session.DefinedTool.Modes)
            {
                sep = ms.GetTxRxDistanceForRx(wvfName);
                if (sep > 0)
                {
                    return sep;
                }
            }
            return sep;
        }

        private string GetWaveformNameFromFirstBreakCurveName(string curveName)
        {
            // "FBON_RX1_TT" (length 11) takes Substring(5, 3), giving "RX1", returned as
            // "inputSetName:RX1".
            if (curveName.EndsWith("_TT"))
            {
                return session.CurveSet + ":" + curveName.Substring(_numberOfModeLettersToPrependToNewFirstBreakCurveName+1, curveName.Length - _numberOfModeLettersToPrependToNewFirstBreakCurveName - 1 - 3);
            }
            // For names with a receiver tail, the start of "_TT" must lie beyond the prefix, or an
            // empty string is returned.
            int endIndex = curveName.IndexOf("_TT") - _numberOfModeLettersToPrependToNewFirstBreakCurveName - 1;
            if (endIndex <0 || _numberOfModeLettersToPrependToNewFirstBreakCurveName+1+endIndex>curveName.Length)
            {
                return String.Empty;
            }
            // The receiver list comes from the mode matching SelectedWaveforms, not from the mode
            // letters in the curve name.
            ModeSettings modeSettings = session.DefinedTool.Modes.FirstOrDefault<ModeSettings>(t => t.ModeName == SelectedWaveforms);
            if (modeSettings == null)
            {
                return String.Empty;
            }
            string rxIndex = String.Empty;
            if (curveName.IndexOf("_TT_R") > -1)
            {
                // Everything after "_TT_R" is parsed; "FBON_RX1_TT_R3" gives 3, and the third
                // receiver curve of the mode is returned. A tail that does not parse returns an
                // empty string.
                rxIndex = curveName.Substring(curveName.IndexOf("_TT_R") + 5, curveName.Length - curveName.IndexOf("_TT_R") - 5);
            }
            int index;
            if (int.TryParse(rxIndex, out index))
            {
                return modeSettings.ReceiverCurves[index - 1];
            }
            return String.Empty;
        }

        // find the target in the array, depending on user selections.
        private double FindTargetInArray(ICurve array, double depth, double[] range)
        { 
            // Trough takes precedence over zero, and peak is the fallback whenever neither is set.
            double target = -999;
            if (TrackingTargetTrough)
            {
                target = curveEditor.FindVDLTroughInRange(array, depth, range);
            }
            else if (TrackingTargetZero)
            {
                target = curveEditor.FindVDLZeroInRange(array, depth, range);
            }
            else
            {
                target = curveEditor.FindVDLPeakInRange(array, depth, range);
            }
            return target;
        }

        private void UpdateSubscriptionsAndAreaSelecting()
        {
            foreach (KeyValuePair<IPlot, Plotter.PlotType> p in Plotter.Instance.Plots)
            {
                // Area selection is turned on for every plot the plotter knows when any
                // rectangle-based tool is active, and off otherwise.
                p.Key.EnableAreaSelection = (useRectangleSelection || useNullInRangeSelection || useNullValuesSelection);
            }
            // Clearing all three subscriptions first, then adding back one per active tool group,
            // leaves exactly the set the current flags call for.
            UnSubScribeToAllEvents();
            if (useRectangleSelection || useNullInRangeSelection || useNullValuesSelection)
            {
                SubscribeToRectangleEvents();
            }
            if (usePeakTrackDownSelection || usePeakTrackupSelection)
            {
                SubscribeToClickEvents();
            }
            if (useGuidedPencilSelection || useFreePencilSelection)
            {
                SubscribeToMouseMoveEvents();
            }
        }

        void SubscribeToRectangleEvents()
        {
            // Rectangle drags arrive as depth-range events through the shared event aggregator.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<LogPlotDepthRangeSelected>().Subscribe(CurveEditWithRectangeEvent);
        }

        void SubscribeToClickEvents()
        {
            // Clicks arrive as single-depth events.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<LogPlotDepthSelected>().Subscribe(CurveEditWithClickEvent);
        }

        void SubscribeToMouseMoveEvents()
        {
            // Every mouse move is delivered; the handler itself filters on the left button.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<LogPlotMouseMoveEvent>().Subscribe(CurveEditAsMouseMovesEvent);
        }
        
        void UnSubScribeToAllEvents()
        {
            // Removes all three handlers, whichever are currently subscribed; Dispose and
            // UpdateSubscriptionsAndAreaSelecting both rely on this.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<LogPlotDepthRangeSelected>().Unsubscribe(CurveEditWithRectangeEvent);
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<LogPlotDepthSelected>().Unsubscribe(CurveEditWithClickEvent);
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<LogPlotMouseMoveEvent>().Unsubscribe(CurveEditAsMouseMovesEvent);
        }

        protected void OnEditPalettePropertiesChangedEvent()
        {
            // Never null, because the constructor attached an empty handler.
            this.EditingPalletePropertiesChanged(this, new EventArgs());
        }
        
        private void CurveEditWithRectangeEvent(LogPlotDepthRangeSelectedEventArgs e)
        {
            // Events from plots the plotter does not track are ignored.
            if (Plotter.Instance.Plots.ContainsKey(e.LogPlot))
            {
                if (useRectangleSelection || useNullInRangeSelection || useNullValuesSelection)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        if (!String.IsNullOrEmpty(SelectedSlownessType))
                        {
                            if (PlotSelectionMode == PlotSelection.FirstBreak)
                            {
                                // The first-break edit comes before the delta-T rebuild, so the
                                // rebuilt curves use the new picks.
                                WaveformRectangleSelectionFromWave(e, SelectedSlownessType);
                                GenerateDeltaTsFromFirstBreaks(e.Track);
                            }
                            else
                            {
                                STCRectangleSelectionFromVDL(e, SelectedSlownessType);
                                Plotter.Instance.GenerateFinalAndSmoothCurves();
                            }
                        }
                    }
                    finally
                    {
                        // In finally so the plot is redrawn and the cursor restored even when an
                        // edit throws.
                        Plotter.Instance.RefreshPlot();
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        private void CurveEditWithClickEvent(LogPlotDepthSelectedEventArgs e)
        {
            // Same filtering and ordering as the rectangle handler, for click-seeded tracking.
            if (Plotter.Instance.Plots.ContainsKey(e.LogPlot))
            {
                if (usePeakTrackDownSelection || usePeakTrackupSelection)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        if (!String.IsNullOrEmpty(SelectedSlownessType))
                        {
                            if ((usePeakTrackDownSelection || usePeakTrackupSelection))
                            {
                                if (PlotSelectionMode == PlotSelection.FirstBreak)
                                {
                                    WaveformDropSeedOnWave(e, SelectedSlownessType);
                                    GenerateDeltaTsFromFirstBreaks(e.Track);
                                }
                                else
                                {
                                    STCDropSeedOnVDL(e, SelectedSlownessType);
                                    Plotter.Instance.GenerateFinalAndSmoothCurves();
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Runs even when an edit throws.
                        Plotter.Instance.RefreshPlot();
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        private void CurveEditAsMouseMovesEvent(LogPlotMouseMoveEventArgs e)
        {
            // A move without the left button held marks the end of a stroke. The derived curves
            // are regenerated once, if anything was drawn, and nothing else happens.
            if (Control.MouseButtons != MouseButtons.Left)
            {
                if (haveCurvesBeenChanged)
                {
                    haveCurvesBeenChanged = false;
                    if (PlotSelectionMode == PlotSelection.FirstBreak)
                    {
                        GenerateDeltaTsFromFirstBreaks(e.LogPlotTrack);
                    }
                    else
                    {
                        Plotter.Instance.GenerateFinalAndSmoothCurves();
                    }
                }
                return;
            }
            if (Plotter.Instance.Plots.ContainsKey(e.LogPlot))
            {
                if (useGuidedPencilSelection || useFreePencilSelection)
                {
                    if (!String.IsNullOrEmpty(SelectedSlownessType))
                    {
                        if (PlotSelectionMode == PlotSelection.FirstBreak)
                        {
                            if (useFreePencilSelection)
                            {
                                WaveformFreeDrawCurve(e, SelectedSlownessType);
                            }
                            else
                            {
                                WaveformGuidedDrawCurve(e, SelectedSlownessType);
                            }
                        }
                        else
                        {
                            if (useFreePencilSelection)
                            {
                                STCFreeDrawCurve(e, SelectedSlownessType);
                            }
                            else
                            {
                                STCGuidedDrawCurve(e, SelectedSlownessType);
                            }
                        }
                        // Set whenever a draw routine was called, even if that routine returned
                        // early without writing.
                        haveCurvesBeenChanged = true;
                    }
                }
            }
        }
    }
}
