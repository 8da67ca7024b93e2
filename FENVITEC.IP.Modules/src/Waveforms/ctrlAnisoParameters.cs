/*
 * Shows and edits the anisotropy processing settings of one ModeParameter, plus a few values kept
 * on the shared Session, in a WinForms user control. populate copies the model into the controls
 * and retrieve copies them back, so callers get current values through the Parameters getter,
 * which runs retrieve first. ValueChanged and CheckedChanged handlers keep related inputs
 * consistent while the user edits: filter start/stop order, the slowness min/step/max spacing,
 * receiver-count caps and which inputs are enabled. Button handlers hand work to the owning
 * ctlSession, the MatlabInterface or other modes' parameters, always calling retrieve first where
 * on-screen values must be current.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.Modules.Waveforms.Controls;
using FENVITEC.IP.Modules.Waveforms.Forms;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;

namespace FENVITEC.IP.Modules.Waveforms {
    public partial class ctrlAnisoParameters : UserControl {
        private string _curveSet = "";
        private MatlabInterface _matlabInterface;
        private ModeParameter _parameters;
        private NotifyChanges _notify;
        /// <summary>
        /// Shared with the rest of the program; this control writes UseAnisotropyTab, FastAngleBy,
        /// AngleResolution, AnisotropyMethod and SemblanceDescription on it.
        /// </summary>
        private Session _activeSession;
        /// <summary>
        /// Owner used to open tool configuration and refresh other tabs; btnReceivers_Click checks
        /// it for null before use.
        /// </summary>
        private ctlSession _container;

        /// <summary>
        /// Leaves every reference field null and skips populate, so the controls keep their
        /// designer defaults until Parameters is assigned.
        /// </summary>
        public ctrlAnisoParameters() {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the shared references before populate, because populate and the handlers it
        /// triggers read _parameters and _activeSession.
        /// </summary>
        public ctrlAnisoParameters(ctlSession container, MatlabInterface matlabInterface, ModeParameter parameters, NotifyChanges notify, string curveSet, Session activeSession) {
            InitializeComponent();
            _matlabInterface = matlabInterface;
            this._parameters = parameters;
            _notify = notify;
            _curveSet = curveSet;
            _activeSession = activeSession;
            _container = container;
            populate();
        }

        /// <summary>
        /// The getter runs retrieve so the returned object carries whatever is on screen; the
        /// setter swaps the object and reloads every control from it.
        /// </summary>
        public ModeParameter Parameters {
            get {
                retrieve();
                return _parameters;
            }
            set {
                _parameters = value;
                populate();
            }
        }

        public void UpdateTabPage() {
            populate();
        }

        /// <summary>
        /// The order depends on direction because nudSemblanceSlowMin_ValueChanged, wired to both
        /// Min and Step, can push Max up and raises Max.Minimum to Min+Step. Going to us/m all
        /// values grow: converting Min first (140 to 400 us/m) while Max is still 240 would push
        /// Max to 400+Step, and Max would then be converted from that value. Converting Max first
        /// (240 to 800) avoids this. Going to us/ft values shrink, so Min and Step go first to
        /// lower Max.Minimum before Max drops.
        /// </summary>
        public void UpdateSlownessUnits(string units) {
            if (units == "us/ft") {
                setNudValue(nudSemblanceStep, convertSlowness(nudSemblanceStep.Value, units));
                setNudValue(nudSemblanceSlowMin, convertSlowness(nudSemblanceSlowMin.Value, units));
                setNudValue(nudSemblanceSlowMax, convertSlowness(nudSemblanceSlowMax.Value, units));
            } else {
                setNudValue(nudSemblanceSlowMax, convertSlowness(nudSemblanceSlowMax.Value, units));
                setNudValue(nudSemblanceStep, convertSlowness(nudSemblanceStep.Value, units));
                setNudValue(nudSemblanceSlowMin, convertSlowness(nudSemblanceSlowMin.Value, units));
            }
        }

        /// <summary>
        /// Paired table values map exactly both ways so preset values survive a round trip: 40
        /// us/ft gives 100 us/m and 100 us/m gives 40 us/ft. Any other value is scaled by 0.3048 ft
        /// per metre, e.g. 100 us/ft / 0.3048 ≈ 328.08 us/m and 300 us/m * 0.3048 = 91.44 us/ft. A
        /// unit other than the two returns the input unchanged.
        /// </summary>
        private double convertSlowness(decimal inputSlowness, string toUnits) {
            double FT_TO_M = 0.3048; //Feet to Meter Conversion

            double result = 0;

            if (toUnits.ToLower() == "us/m") {
                if (inputSlowness == 2)
                    result = 5;
                if (inputSlowness == 40)
                    result = 100;
                if (inputSlowness == 140)
                    result = 400;
                if (inputSlowness == 240)
                    result = 800;
                if (inputSlowness == 340)
                    result = 1100;
                if (inputSlowness == 440)
                    result = 1400;
                if (inputSlowness == 540)
                    result = 1800;
                if (inputSlowness == 640)
                    result = 2100;
                if (inputSlowness == 740)
                    result = 2400;
                if (inputSlowness == 840)
                    result = 2800;

                // A zero result here means no table entry matched; an input of 0 also lands here
                // and stays 0.
                if (result == 0)
                    result = (double)inputSlowness / FT_TO_M;
            }

            if (toUnits.ToLower() == "us/ft") {
                if (inputSlowness == 5)
                    result = 2;
                if (inputSlowness == 100)
                    result = 40;
                if (inputSlowness == 400)
                    result = 140;
                if (inputSlowness == 800)
                    result = 240;
                if (inputSlowness == 1100)
                    result = 340;
                if (inputSlowness == 1400)
                    result = 440;
                if (inputSlowness == 1800)
                    result = 540;
                if (inputSlowness == 2100)
                    result = 640;
                if (inputSlowness == 2400)
                    result = 740;
                if (inputSlowness == 2800)
                    result = 840;

                if (result == 0)
                    result = (double)inputSlowness * FT_TO_M;
            }

            // Still zero only when toUnits matched neither unit or the input was 0, so the input
            // is returned as is.
            if (result == 0)
                return (double)inputSlowness;
            else
                return result;
        }

        /// <summary>
        /// Not tied to any control: populate and copyFromDiag_Click load them from _parameters and
        /// retrieve writes them back unchanged, so they only pass through this control. -1 marks
        /// the value before the first load.
        /// </summary>
        private double slowMinTMin = -1;
        private double slowMinTMax = -1;
        private double slowMaxTMin = -1;
        private double slowMaxTMax = -1;

        /// <summary>
        /// populate detaches this handler while it sets Checked, so loading a model neither writes
        /// the session nor repaints. The Invalidate call requires the control to sit at least two
        /// parents deep.
        /// </summary>
        private void cbCalculateMode_CheckedChanged(object sender, EventArgs e) {
            _activeSession.UseAnisotropyTab = cbCalculateMode.Checked;
            _parameters.CalculateMode = cbCalculateMode.Checked;
            this.Parent.Parent.Invalidate();
        }

        private void cbFastAngleBy_SelectedIndexChanged(object sender, EventArgs e) {
            _activeSession.FastAngleBy = cbFastAngleBy.Text;
        }

        /// <summary>
        /// Assigning a NumericUpDown.Value outside Minimum..Maximum throws, so out-of-range values
        /// are clamped instead, e.g. a Window of 0 becomes its Minimum of 1.
        /// </summary>
        private void setNudValue(NumericUpDown control, double value) {
            if (value < (double)control.Minimum)
                control.Value = control.Minimum;
            else if (value > (double)control.Maximum)
                control.Value = control.Maximum;
            else
                control.Value = (decimal)value;
        }

        private void setNudValue(NumericUpDown control, int value) {
            setNudValue(control, (double)value);
        }

        /// <summary>
        /// Appends the collected run as one number or as first-last, comma separated, then clears
        /// it so the caller can start a new run. Example: result "1-3", range ["5"] gives "1-3,5";
        /// an empty range returns result untouched.
        /// </summary>
        private string rangeToString(string result, List<string> range) {
            if (range.Count > 0) {
                if (range.Count == 1) {
                    if (result == "")
                        result = range[0].ToString();
                    else
                        result = result + "," + range[0].ToString();
                } else {
                    if (result == "")
                        result = range[0].ToString() + "-" + range[range.Count - 1].ToString();
                    else
                        result = result + "," + range[0].ToString() + "-" + range[range.Count - 1].ToString();
                }
                range.Clear();
            }
            return result;
        }

        private string receiversAsString() {
            string result = "";
            List<bool> selected = null;
            foreach (ModeSettings m in _activeSession.DefinedTool.Modes) {
                if (m.ModeName == _parameters.ModeName) {
                    selected = m.Selected;
                    break;
                }
            }
            if (selected != null) {
                List<string> range = new List<string>();
                int index = 1;
                foreach (bool s in selected) {
                    if (s) {
                        range.Add(index.ToString());
                    } else {
                        result = rangeToString(result, range);
                    }
                    index++;
                }
                // Closes a run that reaches the last receiver, which no false flag ended.
                if (range.Count > 0) {
                    result = rangeToString(result, range);
                }
            }
            if (result == "")
                result = "<none>";
            return result;
        }

        /// <summary>
        /// Setting these control values fires their ValueChanged handlers, so order matters:
        /// FilterLow is set before FilterHigh, and SlowMin before SlowMax before SlowStep, letting
        /// each clamp against the values already loaded. setNudValue clamps anything outside a
        /// control's current limits.
        /// </summary>
        private void populate() {
            if (_parameters != null) {
                cbCalculateMode.CheckedChanged -= new EventHandler(cbCalculateMode_CheckedChanged);
                cbCalculateMode.Checked = _parameters.CalculateMode;
                cbCalculateMode.CheckedChanged += new EventHandler(cbCalculateMode_CheckedChanged);

                setNudValue(nudDepthsToStack, _parameters.NumberOfDepthsToStack);
                setNudValue(nudVerticalResolution, _parameters.VerticalResolution);
                setNudValue(nudWaveformStacking, _parameters.WaveformStacking);
                cbDCcancellation.Checked = _parameters.DCcancellation;
                cbSondeCancellation.Checked = _parameters.SondeCancellation;

                // Checking a radio button fires ReceiverChanged through its designer wiring; an
                // unmatched mode leaves the previous selection.
                switch (_parameters.TheReceiverMode) {
                    case ReceiverMode.rmCommonTX:
                        rbCommonTX.Checked = true;
                        break;
                    case ReceiverMode.rmCommonRcvr:
                        rbCommonReceiver.Checked = true;
                        break;
                    case ReceiverMode.rmSingleAcq:
                        rbSingleAcquisition.Checked = true;
                        break;
                    case ReceiverMode.rmSubStack:
                        rbSubStack.Checked = true;
                        break;
                    case ReceiverMode.rmReflections:
                        rbReflection.Checked = true;
                        break;
                    case ReceiverMode.rmCombined:
                        rbCombinedWave.Checked = true;
                        break;
                }

                cbPerformFiltering.Checked = _parameters.PerformFiltering;
                setNudValue(nudFilterStart, _parameters.FilterLow);
                setNudValue(nudFilterStop, _parameters.FilterHigh);
                setNudValue(nudProcessFStart, _parameters.ProcessFStart);
                setNudValue(nudProcessFStop, _parameters.ProcessFStop);
                setNudValue(nudFilterNpts, _parameters.Npts);

                // One checkbox stands for two model flags: checked if either is set, and retrieve
                // writes the same value to both.
                cbFrequencyOutputs.Checked = _parameters.FrequencySemblanceVDL || _parameters.FrequencyVDL;
                setNudValue(nudSemblanceSlowMin, _parameters.MinSlow);
                setNudValue(nudSemblanceSlowMax, _parameters.MaxSlow);
                setNudValue(nudSemblanceStep, _parameters.SlowStep);
                // IndexOf returns -1 for a value not in the list, which clears the selection. A
                // change in selection fires cbFastAngleBy_SelectedIndexChanged, which writes Text
                // back to the session.
                cbFastAngleBy.SelectedIndex = cbFastAngleBy.Items.IndexOf(_activeSession.FastAngleBy);
                setNudValue(nudSemblanceEarly, _parameters.Early);
                setNudValue(nudSemblanceLate, _parameters.Late);
                // Angle resolution is stored on the session, not on the mode parameters.
                setNudValue(nudAnisotropyAngleResolution, _activeSession.AngleResolution);
                slowMinTMin = _parameters.SlowMinTMin;
                slowMinTMax = _parameters.SlowMinTMax;
                slowMaxTMin = _parameters.SlowMaxTMin;
                slowMaxTMax = _parameters.SlowMaxTMax;
                setNudValue(nudSemblanceWindow, _parameters.Window);
                setNudValue(nudSemblanceCutoff, _parameters.SemblanceCutoff);
                switch (_parameters.VDLMode) {
                    case VDLMode.VDLMax:
                        rbVDLMax.Checked = true;
                        break;
                    case VDLMode.VDLSum:
                        rbVDLSum.Checked = true;
                        break;
                }
                // Called directly so the enabled states and DepthsToStack limits are applied even
                // when no radio button changed state.
                ReceiverChanged(null, null);
            }
        }

        /// <summary>
        /// Counts are rounded to whole numbers, and VerticalResolution is rounded even though it is
        /// stored as a double. Each radio test is independent, so the last checked button wins;
        /// with none checked the previous TheReceiverMode or VDLMode is kept.
        /// </summary>
        private void retrieve() {
            if (_parameters != null) {
                _parameters.CalculateMode = cbCalculateMode.Checked;
                _parameters.NumberOfDepthsToStack = (int)Math.Round(nudDepthsToStack.Value);
                _parameters.VerticalResolution = (double)Math.Round(nudVerticalResolution.Value);
                _parameters.WaveformStacking = (int)nudWaveformStacking.Value;
                _parameters.DCcancellation = cbDCcancellation.Checked;
                _parameters.SondeCancellation = cbSondeCancellation.Checked;

                if (rbCommonTX.Checked)
                    _parameters.TheReceiverMode = ReceiverMode.rmCommonTX;
                if (rbCommonReceiver.Checked)
                    _parameters.TheReceiverMode = ReceiverMode.rmCommonRcvr;
                if (rbSingleAcquisition.Checked)
                    _parameters.TheReceiverMode = ReceiverMode.rmSingleAcq;
                if (rbSubStack.Checked)
                    _parameters.TheReceiverMode = ReceiverMode.rmSubStack;
                if (rbReflection.Checked)
                    _parameters.TheReceiverMode = ReceiverMode.rmReflections;
                if (rbCombinedWave.Checked)
                    _parameters.TheReceiverMode = ReceiverMode.rmCombined;

                _parameters.PerformFiltering = cbPerformFiltering.Checked;
                _parameters.FrequencyVDL = cbFrequencyOutputs.Checked;
                _parameters.FrequencySemblanceVDL = cbFrequencyOutputs.Checked;
                _parameters.FilterLow = (double)nudFilterStart.Value;
                _parameters.FilterHigh = (double)nudFilterStop.Value;
                _parameters.ProcessFStart = (double)nudProcessFStart.Value;
                _parameters.ProcessFStop = (double)nudProcessFStop.Value;
                _parameters.Npts = (int)Math.Round(nudFilterNpts.Value);
                _parameters.MinSlow = (double)nudSemblanceSlowMin.Value;
                _parameters.MaxSlow = (double)nudSemblanceSlowMax.Value;
                _parameters.SlowStep = (double)nudSemblanceStep.Value;
                _parameters.Early = (double)nudSemblanceEarly.Value;
                _parameters.Late = (double)nudSemblanceLate.Value;

                _parameters.SlowMinTMin = slowMinTMin;
                _parameters.SlowMinTMax = slowMinTMax;
                _parameters.SlowMaxTMin = slowMaxTMin;
                _parameters.SlowMaxTMax = slowMaxTMax;
                // Always overwritten with 100 on every retrieve, whatever the model held before.
                _parameters.TimeStep = 100;

                _parameters.Window = (double)nudSemblanceWindow.Value;
                _parameters.SemblanceCutoff = (double)nudSemblanceCutoff.Value;
                _activeSession.AngleResolution = (double)nudAnisotropyAngleResolution.Value;
                _activeSession.FastAngleBy = cbFastAngleBy.Text;
                if (rbVDLMax.Checked)
                    _parameters.VDLMode = VDLMode.VDLMax;
                if (rbVDLSum.Checked)
                    _parameters.VDLMode = VDLMode.VDLSum;
            }
        }

        private void btnReceivers_Click(object sender, EventArgs e) {
            if (_container != null)
                _container.ConfigureTool(null, null);
        }

        /// <summary>
        /// Runs for both the button being unchecked and the one being checked, and its result
        /// depends only on the final state. It first caps DepthsToStack at MaxReceivers, and
        /// Reflection then sets the maximum to 21. Example: value 12, MaxReceivers 8, Reflection
        /// checked: the value is cut to 8, the maximum becomes 21 and the value stays 8.
        /// </summary>
        private void ReceiverChanged(object sender, EventArgs e) {
            nudDepthsToStackControl(_parameters.MaxReceivers);
            if (rbSingleAcquisition.Checked) {
                nudDepthsToStack.Enabled = false;
                nudVerticalResolution.Enabled = false;
                nudWaveformStacking.Enabled = true;
            } else if (rbSubStack.Checked) {
                nudVerticalResolution.Enabled = true;
                nudDepthsToStack.Enabled = true;
                nudWaveformStacking.Enabled = true;
            } else if (rbReflection.Checked) {
                nudDepthsToStack.Enabled = true;
                nudVerticalResolution.Enabled = false;
                nudWaveformStacking.Enabled = false;
                nudDepthsToStackControl(21);
            } else {
                nudVerticalResolution.Enabled = true;
                nudDepthsToStack.Enabled = true;
                nudWaveformStacking.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps stop at or above start by raising stop, e.g. start set to 30 while stop is 20
        /// makes stop 30; nudFilterStop_ValueChanged mirrors this by lowering start.
        /// </summary>
        private void nudFilterStart_ValueChanged(object sender, EventArgs e) {
            if (nudFilterStop.Value < nudFilterStart.Value) {
                nudFilterStop.Value = nudFilterStart.Value;
            }
        }

        private void nudFilterStop_ValueChanged(object sender, EventArgs e) {
            if (nudFilterStart.Value > nudFilterStop.Value) {
                nudFilterStart.Value = nudFilterStop.Value;
            }
        }

        /// <summary>
        /// Wired to both Min and Step. It keeps Min at most Max.Maximum minus Step and Max at least
        /// Min plus Step, then makes Min+Step the lowest allowed Max. Example: Min 100, Step 10,
        /// Max 105 gives Max 110 and Max.Minimum 110.
        /// </summary>
        private void nudSemblanceSlowMin_ValueChanged(object sender, EventArgs e) {
            if (nudSemblanceSlowMin.Value > nudSemblanceSlowMax.Maximum - nudSemblanceStep.Value) {
                nudSemblanceSlowMin.Value = nudSemblanceSlowMax.Maximum - nudSemblanceStep.Value;
            }
            if (nudSemblanceSlowMin.Value + nudSemblanceStep.Value > nudSemblanceSlowMax.Value) {
                nudSemblanceSlowMax.Value = nudSemblanceSlowMin.Value + nudSemblanceStep.Value;
            }
            nudSemblanceSlowMax.Minimum = nudSemblanceSlowMin.Value + nudSemblanceStep.Value;
        }

        /// <summary>
        /// Lowers the value before changing Maximum. The new maximum may also be higher than
        /// before, as with Reflection's 21.
        /// </summary>
        private void nudDepthsToStackControl(int num) {
            if (nudDepthsToStack.Value > num)
                nudDepthsToStack.Value = num;
            nudDepthsToStack.Maximum = num;
        }

        /// <summary>
        /// retrieve runs first so _parameters holds the on-screen values before listeners are
        /// notified and ProcessParameters runs. The finally block restores the cursor even if
        /// processing throws.
        /// </summary>
        private void sembDescription_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            try {
                retrieve();
                _activeSession.SemblanceDescription = true;
                doNotify();
                _matlabInterface.ProcessParameters(_activeSession);
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads only the filter, process range, slowness min/max, early/late, window and VDL
        /// controls from _parameters, discarding unsaved edits to them; step, cutoff, Npts and the
        /// receiver settings keep their on-screen values.
        /// </summary>
        private void copyFromDiag_Click(object sender, EventArgs e) {
            setNudValue(nudFilterStart, _parameters.FilterLow);
            setNudValue(nudFilterStop, _parameters.FilterHigh);
            setNudValue(nudProcessFStart, _parameters.ProcessFStart);
            setNudValue(nudProcessFStop, _parameters.ProcessFStop);
            setNudValue(nudSemblanceSlowMin, _parameters.MinSlow);
            setNudValue(nudSemblanceSlowMax, _parameters.MaxSlow);
            setNudValue(nudSemblanceEarly, _parameters.Early);
            setNudValue(nudSemblanceLate, _parameters.Late);
            slowMinTMin = _parameters.SlowMinTMin;
            slowMinTMax = _parameters.SlowMinTMax;
            slowMaxTMin = _parameters.SlowMaxTMin;
            slowMaxTMax = _parameters.SlowMaxTMax;
            setNudValue(nudSemblanceWindow, _parameters.Window);
            switch (_parameters.VDLMode) {
                case VDLMode.VDLMax:
                    rbVDLMax.Checked = true;
                    break;
                case VDLMode.VDLSum:
                    rbVDLSum.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Needs at least two modes, since the current one is excluded from the choices. retrieve
        /// runs after the dialog so the copied values include unsaved edits; every zone entry whose
        /// ModeName matches a chosen mode is updated, then that mode's tab is refreshed.
        /// </summary>
        private void copyTo_Click(object sender, EventArgs e) {
            if (_activeSession.DefinedTool.Modes.Count < 2) {
                return;
            }
            List<string> copyTo = new List<string>();
            foreach (var mode in _activeSession.DefinedTool.Modes) {
                if (mode.ModeName != _parameters.ModeName)
                    copyTo.Add(mode.ModeName);
            }
            copyTo = frmCopyParameters.Display(_parameters.ModeName, copyTo);
            retrieve();
            foreach (string modeName in copyTo) {
                foreach (var modeParameter in _activeSession.ModeParameters.ZoneParameters) {
                    if (modeParameter.ModeName == modeName && _parameters != null)
                        modeParameter.UpdateModeParameters(_parameters);
                }
                _container.RefreshTabControls(modeName);
            }
        }

        private void nudVerticalResolution_ValueChanged(object sender, EventArgs e) {
            if (nudVerticalResolution.Value > _parameters.MaxReceivers)
                nudVerticalResolution.Value = _parameters.MaxReceivers;
        }

        /// <summary>
        /// Applies the same caps as ReceiverChanged when the user types or spins: 21 for
        /// Reflection, MaxReceivers otherwise.
        /// </summary>
        private void nudDepthsToStack_ValueChanged(object sender, EventArgs e) {
            if (rbReflection.Checked) {
                if (nudDepthsToStack.Value > 21)
                    nudDepthsToStack.Value = 21;
            } else if (nudDepthsToStack.Value > _parameters.MaxReceivers)
                nudDepthsToStack.Value = _parameters.MaxReceivers;
        }

        /// <summary>
        /// Also selects the session's anisotropy method string and enables the processing frequency
        /// range only for frequency-domain processing.
        /// </summary>
        private void cbFrequencyOutputs_CheckedChanged(object sender, EventArgs e) {
            if (cbFrequencyOutputs.Checked) {
                _activeSession.AnisotropyMethod = "Alford (Frequency)";
                nudProcessFStart.Enabled = true;
                nudProcessFStop.Enabled = true;
            } else {
                _activeSession.AnisotropyMethod = "Alford (Time)";
                nudProcessFStart.Enabled = false;
                nudProcessFStop.Enabled = false;
            }            
        }

        private void cbPerformFiltering_CheckedChanged(object sender, EventArgs e) {
            nudFilterNpts.Enabled = cbPerformFiltering.Checked;
            nudFilterStart.Enabled = cbPerformFiltering.Checked;
            nudFilterStop.Enabled = cbPerformFiltering.Checked;
        }

        /// <summary>
        /// Notification is optional, since the delegate may be null.
        /// </summary>
        private void doNotify() {
            if (_notify != null) {
                _notify();
            }
        }
    }
}
