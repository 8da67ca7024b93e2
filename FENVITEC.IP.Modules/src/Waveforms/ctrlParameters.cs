/*
 * A WinForms control that edits one mode's ModeParameter. populate copies the object's values into
 * the controls, and retrieve writes the controls back into the same object. The Parameters getter
 * calls retrieve, so callers always receive the current on-screen values. Change handlers keep
 * linked inputs consistent: filter start never exceeds stop, minimum slowness plus step stays at
 * or below maximum, and the stacking caps depend on the receiver mode. The buttons hand work to
 * the owning ctlSession, to the MATLAB interface, or to other modes' parameter objects in the
 * session.
 */
using FENVITEC.IP.Modules.Waveforms;
using FENVITEC.IP.Modules.Waveforms.Controls;
using FENVITEC.IP.Modules.Waveforms.Forms;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.Modules.Waveforms
{
  public partial class ctrlParameters : UserControl
  {
    /// <summary>
    /// Used only by sembDescription_Click to run processing on the active session.
    /// </summary>
    private MatlabInterface _matlabInterface;
    private ModeParameter _parameters = null;
    /// <summary>
    /// Optional callback. doNotify skips it when it is null.
    /// </summary>
    private NotifyChanges _notify = null;
    private string _curveSet = "";
    private Session _activeSession = null;
    private Controls.ctlSession _container = null;

    /// <summary>
    /// Slowness-time bounds are kept here rather than in controls; -1 means unset. When all four
    /// are set, Early and Late show khaki, and any edit of Early or Late resets all four to -1.
    /// </summary>
    private double slowMinTMin = -1; 
    private double slowMinTMax = -1; 
    private double slowMaxTMin = -1; 
    private double slowMaxTMax = -1;

    /// <summary>
    /// Builds the controls only. populate does nothing while _parameters is null.
    /// </summary>
    public ctrlParameters()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Every reference is stored before populate runs, because populate reads both _parameters and
    /// _activeSession through receiversAsString.
    /// </summary>
    public ctrlParameters(ctlSession container, MatlabInterface matlabInterface, ModeParameter parameters, NotifyChanges notify, string curveSet, Session activeSession)
    {
      InitializeComponent();
      _matlabInterface = matlabInterface;
      _parameters = parameters;
      _notify = notify;
      _curveSet = curveSet;
      _activeSession = activeSession;
      _container = container;
      populate();
    }

    private void doNotify()
    {
      if (_notify != null)
        _notify();
    }

    /// <summary>
    /// The getter pulls control values into the object before returning it. The setter replaces the
    /// object and reloads every control from it.
    /// </summary>
    public ModeParameter Parameters
    {
      get
      {
        retrieve();
        return _parameters;
      }
      set
      {
        _parameters = value;
        populate();
      }
    }

    public bool CalculateModeGUIcb
    { 
      get {return cbCalculateMode.Checked;}
      set {cbCalculateMode.Checked = value; } 
    }

    public void UpdateTabPage()
    {
      populate();
    }

    /// <summary>
    /// The units are converted on the object first. populate then overwrites the controls, so any
    /// edits not yet retrieved are lost.
    /// </summary>
    public void UpdateSlownessUnits(string units)
    {
      _parameters.ChangeSlownessUnits(units);
      populate();
    }
/********************************************** Control Event Handlers *********************************************************/
    private void cbCalculateMode_CheckedChanged(object sender, EventArgs e)
    {
      // Applies the change to the session's activation state. The grandparent is then invalidated
      // so it repaints with that state.
      _activeSession.ModeParameters.ChangeModeActivation(_parameters.ModeName, cbCalculateMode.Checked);
      this.Parent.Parent.Invalidate();
    }

    #region helper methods
    /// <summary>
    /// Assigning a NumericUpDown value outside Minimum..Maximum throws, so out-of-range values are
    /// clamped instead. For example, 25 sent to nudWaveformStacking (max 21) becomes 21. Each
    /// assignment can fire that control's ValueChanged handler.
    /// </summary>
    private void setNudValue(NumericUpDown control, double value)
    {
      if (value < (double)control.Minimum)
      {
        control.Value = control.Minimum;
        return;
      }
      if (value > (double)control.Maximum)
      {
        control.Value = control.Maximum;
        return;
      }
      control.Value = (decimal)value;
    }

    private void setNudValue(NumericUpDown control, int value)
    {
     setNudValue(control, (double)value);
    }

    /// <summary>
    /// Appends the run held in range to result, as either "n" or "first-last", comma separated. It
    /// then clears range so the caller can start a new run. For example, result "1-3" with range
    /// ["5"] gives "1-3,5". An empty range returns result unchanged.
    /// </summary>
    private string rangeToString(string result, List<string> range)
    {
      if (range.Count > 0)
      {
        if (range.Count == 1) // just 1 in the range
        {
          if (result == "")
            result = range[0].ToString();
          else
            result = result + "," + range[0].ToString();
        }
        else // more than 1 in the range
        {
          if (result == "")
            result = range[0].ToString() + "-" + range[range.Count - 1].ToString();
          else
            result = result + "," + range[0].ToString() + "-" + range[range.Count - 1].ToString();
        }
        range.Clear();
      }
      return result;

    }

    private string receiversAsString()
    {
      string result = "";
      List<Tools.ModeSettings> modes = _activeSession.DefinedTool.Modes;
      List<bool> receivers = null;
      foreach (Tools.ModeSettings mode in modes)
        if (mode.ModeName == _parameters.ModeName)
        {
          receivers = mode.Selected;
          break;
        }
      if (receivers != null)
      {
        List<string> range = new List<string>();
        int receiverNumber = 1;
        foreach (bool rcvr in receivers)
        {
          if (rcvr)
            range.Add(receiverNumber.ToString());
          else{
            // An unselected receiver closes the current run. With an empty range this call changes
            // nothing.
            result = rangeToString(result, range);
          }
          receiverNumber++;
         }
        // Flushes a final run when the list ends on a selected receiver.
        if (range.Count > 0){
          result = rangeToString(result, range);
        }
      }
      if (result == "") 
        result = "<none>";
      return result;
    }

    #endregion
    #region copy data methods



/******************************************************** Private Methods ********************************************/
    private void populate()
    {
      if (_parameters != null)
      {
        // The handler is detached so that loading the value does not call ChangeModeActivation or
        // invalidate the parent.
        cbCalculateMode.CheckedChanged -= new System.EventHandler(cbCalculateMode_CheckedChanged);
        cbCalculateMode.Checked = _parameters.CalculateMode;
        cbCalculateMode.CheckedChanged += new System.EventHandler(cbCalculateMode_CheckedChanged);
        cbCalculateMode.Text = "Calculate " + _parameters.ModeName;
        underModeLabel.Text = _parameters.ModeName;
        lblReceivers.Text = receiversAsString();

        setNudValue(nudDepthsToStack, _parameters.NumberOfDepthsToStack);
        setNudValue(nudVerticalResolution, _parameters.VerticalResolution);
        setNudValue(nudWaveformStacking, _parameters.WaveformStacking);
        cbDCcancellation.Checked = _parameters.DCcancellation;
        cbSondeCancellation.Checked = _parameters.SondeCancellation;

        // Checking one radio button in panel1 unchecks the others, and ReceiverChanged fires for
        // each. An unlisted mode leaves the previous selection in place.
        switch (_parameters.TheReceiverMode)
        {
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
          default:
            break;
        }

        cbPerformFiltering.Checked = _parameters.PerformFiltering;
        // Start is set before stop, and each can move the other. For example, with stop at 5,
        // loading 10..20 first raises stop to 10 through the start handler, and then stop is set
        // to 20.
        setNudValue(nudFilterStart, _parameters.FilterLow);
        setNudValue(nudFilterStop, _parameters.FilterHigh);
        setNudValue(nudProcessFStart, _parameters.ProcessFStart);
        setNudValue(nudProcessFStop, _parameters.ProcessFStop);
        setNudValue(nudFilterNpts, _parameters.Npts);

        // The box shows checked if either frequency flag is set. retrieve writes the same value to
        // both flags.
        cbFrequencyOutputs.Checked = (_parameters.FrequencySemblanceVDL || _parameters.FrequencyVDL);
        cbOutputFilteredWave.Checked = _parameters.SaveFilteredWave;

        // Order matters here. Setting Min (and later Step) runs nudSemblanceSlowMin_ValueChanged,
        // which raises SlowMax.Minimum to min + step. For example, with min 40 and step 1, a
        // stored MaxSlow of 30 is clamped to 41.
        setNudValue(nudSemblanceSlowMin, _parameters.MinSlow);
        setNudValue(nudSemblanceSlowMax, _parameters.MaxSlow);
        setNudValue(nudSemblanceStep, _parameters.SlowStep);
        slowMinTMin = _parameters.SlowMinTMin;
        slowMinTMax = _parameters.SlowMinTMax;
        slowMaxTMin = _parameters.SlowMaxTMin;
        slowMaxTMax = _parameters.SlowMaxTMax;
        // Assigning Early or Late would fire nudEarlyLateChanged and reset the four bounds just
        // copied. When all four are set, those inputs therefore keep their current values and are
        // shaded instead.
        if (_parameters.SlowMinTMin != -1 && _parameters.SlowMinTMax != -1 && _parameters.SlowMaxTMin != -1 && _parameters.SlowMaxTMax != -1)
        {
          nudSemblanceEarly.BackColor = System.Drawing.Color.Khaki;
          nudSemblanceLate.BackColor = System.Drawing.Color.Khaki;
        }
        else
        {
          // If either value changes, the handler clears the stored bounds, so partially set bounds
          // do not survive loading.
          setNudValue(nudSemblanceEarly, _parameters.Early);
          setNudValue(nudSemblanceLate, _parameters.Late);
          nudSemblanceEarly.BackColor = System.Drawing.SystemColors.Window;
          nudSemblanceLate.BackColor = System.Drawing.SystemColors.Window;
        }

        setNudValue(nudSemblanceWindow, _parameters.Window);
        setNudValue(nudSemblanceCutoff, _parameters.SemblanceCutoff);
        cbFindPeaks.Checked = _parameters.FindPeaks;
        cbPeakAttributes.Checked = _parameters.PeakAttributes;
        // A VDLMode outside these two leaves the radio buttons as they were.
        switch (_parameters.VDLMode)
        {
          case VDLMode.VDLMax:
            rbVDLMax.Checked = true;
            break;
          case VDLMode.VDLSum:
            rbVDLSum.Checked = true;
            break;
        }
        // Called directly because Checked assignments fire it only when the selection actually
        // changes. This applies the enable states and depth cap for the loaded mode.
        ReceiverChanged(null, null);
      }
    }

    private void retrieve()
    {
      if (_parameters != null)
      {
        _parameters.CalculateMode = cbCalculateMode.Checked;
        // The receiver mode below comes from a series of independent ifs. Only one button in the
        // group is checked at a time, so exactly one assignment runs.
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

        // Both frequency flags come from one checkbox, so they always come back equal.
        _parameters.FrequencyVDL = cbFrequencyOutputs.Checked;
        _parameters.FrequencySemblanceVDL = cbFrequencyOutputs.Checked;
        _parameters.SaveFilteredWave = cbOutputFilteredWave.Checked;

        _parameters.PerformFiltering = cbPerformFiltering.Checked;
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
        // The bounds come from the fields, not from controls. They are -1 if Early or Late were
        // edited since populate.
        _parameters.SlowMinTMin = slowMinTMin;
        _parameters.SlowMinTMax = slowMinTMax;
        _parameters.SlowMaxTMin = slowMaxTMin;
        _parameters.SlowMaxTMax = slowMaxTMax;
        // TimeStep is overwritten with 100 on every retrieve.
        _parameters.TimeStep = 100;
        _parameters.Window = (double)nudSemblanceWindow.Value;
        _parameters.SemblanceCutoff = (double)nudSemblanceCutoff.Value;
        _parameters.FindPeaks = cbFindPeaks.Checked;
        _parameters.PeakAttributes = cbPeakAttributes.Checked;

        if (rbVDLMax.Checked)
          _parameters.VDLMode = VDLMode.VDLMax;
        if (rbVDLSum.Checked)
          _parameters.VDLMode = VDLMode.VDLSum;
      }
    }

    private void btnReceivers_Click(object sender, EventArgs e)
    {
      // Does nothing when the control was built without a container.
      if (_container != null)
        _container.ConfigureTool(null, null);
    }

    private void ReceiverChanged(object sender, EventArgs e)
    {
      // First caps the depth count at MaxReceivers, lowering the current value if needed. The
      // reflection branch below then replaces that cap with 21.
      nudDepthsToStackControl(_parameters.MaxReceivers);
      if (rbSingleAcquisition.Checked)
      {
        nudDepthsToStack.Enabled = false;
        nudVerticalResolution.Enabled = false;
        nudWaveformStacking.Enabled = true;
      }
      else if (rbSubStack.Checked)
      {
        nudVerticalResolution.Enabled = true;
        nudDepthsToStack.Enabled = true;
        nudWaveformStacking.Enabled = true;
      }
      else 
        if (rbReflection.Checked)
        {
          // For example, with MaxReceivers 8, the cap goes to 8 first and then to 21, and the
          // value is left as it was.
          nudDepthsToStack.Enabled = true;
          nudVerticalResolution.Enabled = false;
          nudWaveformStacking.Enabled = false;
          nudDepthsToStackControl(21);
        }
        else
        {
          // Common TX, Common Receiver and Combined Wave all land here with every input enabled.
          nudVerticalResolution.Enabled = true;
          nudDepthsToStack.Enabled = true;
          nudWaveformStacking.Enabled = true;
        }
    }

    private void nudFilterStart_ValueChanged(object sender, EventArgs e)
    {
      // Keeps start at or below stop by raising stop. The assignment fires
      // nudFilterStop_ValueChanged, which then finds the order already satisfied.
      if (nudFilterStop.Value < nudFilterStart.Value)
        nudFilterStop.Value = nudFilterStart.Value;
    }

    private void nudFilterStop_ValueChanged(object sender, EventArgs e)
    {
      // Mirror of the start handler: lowers start to stop. For example, setting stop to 8 while
      // start is 12 makes start 8.
      if (nudFilterStart.Value > nudFilterStop.Value)
        nudFilterStart.Value = nudFilterStop.Value;
    }

    private void nudSemblanceSlowMin_ValueChanged(object sender, EventArgs e)
    {
      // Shared by the Min and Step inputs. Limits min so that min + step still fits under
      // SlowMax.Maximum. For example, with step 2 and maximum 10000, a min of 9999.5 becomes 9998.
      if (nudSemblanceSlowMin.Value > (nudSemblanceSlowMax.Maximum - nudSemblanceStep.Value))
        nudSemblanceSlowMin.Value = nudSemblanceSlowMax.Maximum - nudSemblanceStep.Value;
      // Raises max to min + step when needed. For example, min 50, step 2 and max 45 give max 52,
      // and that also becomes its new Minimum.
      if ((nudSemblanceSlowMin.Value + nudSemblanceStep.Value) > nudSemblanceSlowMax.Value)
        nudSemblanceSlowMax.Value = (nudSemblanceSlowMin.Value + nudSemblanceStep.Value);
      nudSemblanceSlowMax.Minimum = nudSemblanceSlowMin.Value + nudSemblanceStep.Value;
    }

    private void nudDepthsToStackControl(int num)
    {
      // The value is lowered before the cap is set. A num above the old maximum raises the cap.
      if (nudDepthsToStack.Value > num)
        nudDepthsToStack.Value = num;
      nudDepthsToStack.Maximum = num;
    }

    private void nudEarlyLateChanged(object sender, EventArgs e)
    {
      // Any change to Early or Late, whether from the user or from code, discards the stored
      // bounds and removes the khaki shading.
      slowMaxTMax = -1; 
      slowMaxTMin = -1; 
      slowMinTMax = -1; 
      slowMinTMin = -1; 
      nudSemblanceEarly.BackColor = System.Drawing.SystemColors.Window;
      nudSemblanceLate.BackColor = System.Drawing.SystemColors.Window;
    }

    private void sembDescription_Click(object sender, EventArgs e)
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      try
      {
        // Current control values are written into _parameters first, then the listener is
        // notified, and only then does processing start.
        retrieve();
        _activeSession.SemblanceDescription = true;
        doNotify();
        this._matlabInterface.ProcessParameters(_activeSession);
      }
      finally
      {
        // Runs even if processing throws, so the session flag and the cursor are always restored.
        _activeSession.SemblanceDescription = false;
        this.Cursor = System.Windows.Forms.Cursors.Default;
      }
    }

    private void copyFromDiag_Click(object sender, EventArgs e)
    {
      // If the zone has no entry for this mode, nothing changes. SlowStep, Npts, SemblanceCutoff,
      // stacking, receiver mode and the peak options are not copied.
      ModeParameter diagComponent = _activeSession.ModeParameters.ModeParameterForThisZone(_parameters.ModeName);
      if (diagComponent != null)
      {
        retrieve();
        _parameters.PerformFiltering = diagComponent.PerformFiltering;
        _parameters.FilterLow = diagComponent.FilterLow;
        _parameters.FilterHigh = diagComponent.FilterHigh;
        _parameters.ProcessFStart = diagComponent.ProcessFStart;
        _parameters.ProcessFStop = diagComponent.ProcessFStop;
        _parameters.MinSlow = diagComponent.MinSlow;
        _parameters.MaxSlow = diagComponent.MaxSlow;
        _parameters.Early = diagComponent.Early;
        _parameters.Late = diagComponent.Late;
        _parameters.Window = diagComponent.Window;
        _parameters.SlowMaxTMax = diagComponent.SlowMaxTMax;
        _parameters.SlowMinTMax = diagComponent.SlowMinTMax;
        _parameters.SlowMaxTMin = diagComponent.SlowMaxTMin;
        _parameters.SlowMinTMin = diagComponent.SlowMinTMin;
        _parameters.DCcancellation = diagComponent.DCcancellation;
        _parameters.SondeCancellation = diagComponent.SondeCancellation;
        _parameters.VDLMode = diagComponent.VDLMode;
        // populate reloads every control from _parameters. Edits in this tab were retrieved first,
        // so only the copied settings are replaced.
        populate();
      }
    }

    private void copyTo_Click(object sender, EventArgs e)
    {
      // Copying needs at least one other mode, so the method returns early when the tool has fewer
      // than two.
      if ((_activeSession.DefinedTool.Modes.Count < 2) || (_parameters == null))
        return;
      List<string> s = new List<string>();
      foreach (Tools.ModeSettings mode in _activeSession.DefinedTool.Modes)
        if (mode.ModeName != _parameters.ModeName)
          s.Add(mode.ModeName);
      // The anisotropy mode is offered as a target only when the session allows it.
      if (_activeSession.AnisotropyPossible)
        s.Add(_activeSession.AnisoModeParameters.ModeName);

      s = frmCopyParameters.Display(_parameters.ModeName, s);
      // Done after the dialog closes so that every target receives this tab's current values.
      retrieve();
      foreach (string m in s)
      {
        foreach (ModeParameter p in _activeSession.ModeParameters.ZoneParameters)
          if (p.ModeName == m)
          {
            if (_parameters != null)
              p.UpdateModeParameters(_parameters);
          }
        if (((_activeSession.AnisoModeParameters != null) && (_activeSession.AnisoModeParameters.ModeName == m))
          && (_parameters != null))
        {
          _activeSession.AnisoModeParameters.UpdateModeParameters(_parameters);
        }
        // Each chosen tab is reloaded from its updated parameters.
        _container.RefreshTabControls(m);
        // The full selection is assigned on every pass, so after the loop CopiedTabs holds every
        // chosen name. An empty selection leaves it unchanged.
        _container.CopiedTabs = s;
      }
    }

    private void nudVerticalResolution_ValueChanged(object sender, EventArgs e)
    {
      // The vertical span cannot exceed the mode's receiver count.
      if (nudVerticalResolution.Value > _parameters.MaxReceivers)
        nudVerticalResolution.Value = _parameters.MaxReceivers;
    }

    private void nudDepthsToStack_ValueChanged(object sender, EventArgs e)
    {
      // Same caps as ReceiverChanged: 21 in reflection mode, otherwise MaxReceivers.
      if (rbReflection.Checked)
      {
        if (nudDepthsToStack.Value > 21)
          nudDepthsToStack.Value = 21;
      }
      else
        if (nudDepthsToStack.Value > _parameters.MaxReceivers)
          nudDepthsToStack.Value = _parameters.MaxReceivers;


    }

    private void cbFrequencyOutputs_CheckedChanged(object sender, EventArgs e)
    {
      // The processing band can be edited only while frequency-domain processing is on.
      if (cbFrequencyOutputs.Checked)
      {
        nudProcessFStart.Enabled = true;
        nudProcessFStop.Enabled = true;
      }
      else
      {
        nudProcessFStart.Enabled = false;
        nudProcessFStop.Enabled = false;
      }
    }

    private void cbPerformFiltering_CheckedChanged(object sender, EventArgs e)
    {
      // Disabling only greys out these inputs. retrieve still reads their values.
      nudFilterNpts.Enabled = cbPerformFiltering.Checked;
      nudFilterStart.Enabled = cbPerformFiltering.Checked;
      nudFilterStop.Enabled = cbPerformFiltering.Checked;
    }
  }
}
#endregion
