/*
 * Edits a cloned copy of a session's defined tool in a modal dialog. The dialog covers tool-wide
 * settings (azimuth curve and offset, magnetic declination, tool OD, gain action, time units) and,
 * for each mode, its receiver rows, output curve names and general numbers. DefineTool builds the
 * form, whose constructor clones the tool and selects a starting mode, then calls init to bind the
 * curve pickers to the well before ShowDialog. Selecting a mode in lbModes rebuilds both list
 * views and the mode fields from Modes[SelectedIndex], so list-box positions must stay aligned
 * with Modes indices. Cells are edited by placing a floating combo box or text box over the
 * clicked cell on MouseUp and writing the value back on Leave or scroll. Adding and deleting modes
 * also write straight into the session's zone parameters and deleted-mode list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Modules.Waveforms.Classes;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using FENVITEC.IP.Resources;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;

namespace FENVITEC.IP.Modules.Waveforms
{
    /// <summary>
    /// Dialog that edits a working copy of the session's tool. DefineTool returns that copy only
    /// when the user presses OK, so Cancel leaves the session's tool untouched.
    /// </summary>
    public class frmConfigureTool : Form
    {
        /// <summary>
        /// checkWell tries to resolve the well only once. If no well is found, it stays null for
        /// the rest of the dialog.
        /// </summary>
        private bool _firstTime = true;
        /// <summary>
        /// Curve-set name passed to the constructor. init looks it up in the well and hands the
        /// result to curveComboBox.ChangeCurveSet.
        /// </summary>
        private string _inputCurveSet = "";
        /// <summary>
        /// These three strings are both the toggle button's labels and its state. The text is
        /// compared in btnRxEasyToggle_Click, so they must stay identical to the designer text.
        /// </summary>
        private const string top8rx = "Top 8";
        private const string bot8rx = "Bottom 8";
        private const string allRX = "All Rx.";

        /// <summary>
        /// The clone that every handler writes into and that DefineTool returns on OK. Most
        /// handlers index its Modes with lbModes.SelectedIndex, so they need a mode to be selected.
        /// </summary>
        private DefinedTool _workingCopy;
        /// <summary>
        /// Supplies the original tool, the well, the default output mask and the output curve set.
        /// It also receives deleted mode names and new ModeParameter entries directly.
        /// </summary>
        private Session _session;
        /// <summary>
        /// Filled lazily by checkWell on the first curve lookup, and left null if no well is found
        /// then.
        /// </summary>
        private IWell _well;
        /// <summary>
        /// These hold the row and column last clicked in each list. The store methods use them to
        /// decide which list and which field the floating editor writes back to.
        /// </summary>
        private ListViewItem _lvInputItem;
        /// <summary>
        /// Zero whenever the click hit no column, and column 0 has no editor.
        /// </summary>
        private int _lvInputColumn;
        private ListViewItem _lvOutputItem;
        private int _lvOutputColumn;

        /// <summary>
        /// Only runs InitializeComponent, so _session, _workingCopy and _well stay null. The Load
        /// handler reads _session, which is why DefineTool uses the other constructor.
        /// </summary>
        public frmConfigureTool()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The clone is made before any control value is set, because setNudValue and the
        /// SelectedItem assignments raise handlers that write into _workingCopy.
        /// </summary>
        public frmConfigureTool(Session session, string curveSet, string startingTabName)
        {
            InitializeComponent();
            this._session = session;
            // Every edit goes to _workingCopy, never to _session.DefinedTool.
            _workingCopy = _session.DefinedTool.Clone(true);
            _inputCurveSet = curveSet;

            lblName.Text = _workingCopy.Name;
            setNudValue(nudAzimuthOffset, _workingCopy.AzimuthOffset);
            setNudValue(nudMagDec, _workingCopy.MagDecOffset);
            setNudValue(nudToolOD, _workingCopy.ToolOD);
            // Matching is against the designer's item strings, so a stored value outside those
            // lists selects no item.
            cbGainAction.SelectedItem = _workingCopy.GainAction;
            cbTimeUnits.SelectedItem = _workingCopy.TimeUnits;
            // Selecting a mode fills the receiver list. Its curve lookups go through checkWell, so
            // _well is resolved here, before init runs.
            populateModes(startingTabName);
            // Sets the Delete and toggle button states for the initially selected mode.
            validate(null, null);
        }

        /// <summary>
        /// Clamps to the control's range, because NumericUpDown throws when Value is set outside
        /// Minimum..Maximum. For example, a ToolOD of 35 shows as 30. The ValueChanged handlers
        /// then write the clamped value back into the working copy.
        /// </summary>
        private void setNudValue(NumericUpDown control, double value)
        {
            // Both range checks run before the decimal cast, so a double far outside the control's
            // range is clamped before it is converted. For example, an AzimuthOffset of -400 shows
            // as -360, the control's minimum.
            if (value < (double)control.Minimum)
                control.Value = control.Minimum;
            else if (value > (double)control.Maximum)
                control.Value = control.Maximum;
            else
                control.Value = (decimal)value;
        }

        /// <summary>
        /// Int values are widened to double and clamped the same way.
        /// </summary>
        private void setNudValue(NumericUpDown control, int value)
        {
            setNudValue(control, (double)value);
        }

        /// <summary>
        /// Without a session, the connected database's active well is used. With a session, only a
        /// non-null session well is taken.
        /// </summary>
        private void checkWell()
        {
            if (_firstTime && _well == null)
            {
                if (_session == null)
                {
                    // Without a session, the well comes from the connected database, obtained
                    // through the API's IDatabaseFactory service.
                    FenleVexAPI api = new FenleVexAPI();
                    IDatabase db = api.GetService<IDatabaseFactory>().GetConnectedDatabase();
                    _well = db.ActiveWell;
                }
                else
                {
                    if (_session.Well != null)
                        _well = _session.Well;
                }
                // Cleared even when no well was found, so later calls return at once and never
                // retry.
                _firstTime = false;
            }
        }

        /// <summary>
        /// Returns null for a null or empty name, or when there is no well.
        /// </summary>
        private ICurve findCurve(string name)
        {
            // Every curve lookup in the form passes through here, so the well is resolved on the
            // first lookup, whichever caller makes it.
            checkWell();
            if (_well != null && name != null && name != "")
                return _well.FindCurve(name);
            return null;
        }

        /// <summary>
        /// Must run after construction and before ShowDialog. It expects _well to have been
        /// resolved, because it dereferences it directly.
        /// </summary>
        private void init()
        {
            // curveSetSelector and all three curve combo boxes take the same well.
            checkWell();
            curveSetSelector.Well = _well;
            curveComboBox.Populate(_well);
            outCurveComboBox.Populate(_well);
            ccbAzimuth.Populate(_well);
            // Only curveComboBox is switched to the passed curve set. outCurveComboBox and
            // ccbAzimuth keep what Populate gave them.
            ICurveSet curveSet = _well.FindCurveSet(_inputCurveSet);
            curveComboBox.ChangeCurveSet(_well, curveSet);
            ICurve curve = findCurve(_workingCopy.AzimuthCurve);
            // If no azimuth curve matches the stored name, the selection is null.
            ccbAzimuth.SelectedItem = curve;
        }

        /// <summary>
        /// Modes are added to the list box in Modes order. This is what lets every handler use
        /// SelectedIndex as an index into _workingCopy.Modes.
        /// </summary>
        private void populateModes(string startingTabName)
        {
            // EndUpdate sits in finally, so redrawing resumes even if filling the list throws.
            lbModes.BeginUpdate();
            try
            {
                // Detached so that clearing and refilling the list does not repopulate the panels
                // part way through.
                lbModes.SelectedIndexChanged -= new EventHandler(lbModes_SelectedIndexChanged);
                lbModes.Items.Clear();
                if (_workingCopy != null)
                {
                    foreach (ModeSettings ms in _workingCopy.Modes)
                        lbModes.Items.Add(ms.ModeName);
                }
                lbModes.SelectedIndexChanged += new EventHandler(lbModes_SelectedIndexChanged);
            }
            finally
            {
                lbModes.EndUpdate();
            }

            // With no modes, nothing is selected and the panels stay empty. validate also returns
            // early in that case.
            if (lbModes.Items.Count > 0)
            {
                // Falls back to the first mode when no mode is named startingTabName.
                int index = lbModes.Items.IndexOf(startingTabName);
                lbModes.SelectedIndex = index > -1 ? index : 0;
                // Setting SelectedIndex raises the event only when the index actually changes.
                // This call guarantees the panels are filled either way.
                lbModes_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// One row per ReceiverCurves entry. DistanceFromTransmitterToReceivers, TimeShifts,
        /// GainShifts and Selected are read with the same index, so each must be at least that
        /// long. Sub-item positions must match the column numbers used in MouseUp and
        /// storeInputData: 1 curve, 2 distance, 3 time shift, 4 gain.
        /// </summary>
        private void populateReceivers(ModeSettings mode)
        {
            // Each row is tagged with the mode it shows, and lvInputCurves_MouseUp reads the mode
            // back from that tag.
            lvInputCurves.BeginUpdate();
            try
            {
                // Detached so that setting lvi.Checked while building rows does not write back
                // into mode.Selected.
                lvInputCurves.ItemChecked -= new ItemCheckedEventHandler(lvInputCurves_ItemChecked);
                lvInputCurves.Items.Clear();

                for (int i = 0; i < mode.ReceiverCurves.Count; i++)
                {
                    // The row shows the receiver number from 1. ListViewItem.Index stays 0-based
                    // and indexes the mode's lists.
                    ListViewItem lvi = lvInputCurves.Items.Add((i + 1).ToString());
                    //First Sub Item input curve name
                    ICurve curve = findCurve(mode.ReceiverCurves[i]);
                    // A stored name that does not resolve to a curve shows as an empty cell. The
                    // MouseUp editor still shows the stored text for it.
                    if (curve != null)
                        lvi.SubItems.Add(curve.FullName);
                    else
                        lvi.SubItems.Add("");
                    //Second Sub-Item R-T Distance
                    lvi.SubItems.Add(mode.DistanceFromTransmitterToReceivers[i].ToString());
                    //Third Sub Item Time Shift Curve Name Or Value
                    ICurve shiftCurve = findCurve(mode.TimeShifts[i]);
                    // Exactly one sub-item is added in each case, which keeps the gain column at
                    // sub-item 4. A value that is not a curve, such as a constant, is shown as
                    // typed.
                    if (shiftCurve != null)
                        lvi.SubItems.Add(shiftCurve.FullName);
                    if (shiftCurve == null && mode.TimeShifts[i].Length > 0)
                        lvi.SubItems.Add(mode.TimeShifts[i]);
                    if (shiftCurve == null && mode.TimeShifts[i].Length == 0)
                        lvi.SubItems.Add("");
                    //Fourth Sub Item Gain Shift Curve Name Or Value
                    ICurve gainCurve = findCurve(mode.GainShifts[i]);
                    if (gainCurve != null)
                        lvi.SubItems.Add(gainCurve.FullName);
                    if (gainCurve == null && mode.GainShifts[i].Length > 0)
                        lvi.SubItems.Add(mode.GainShifts[i]);
                    if (gainCurve == null && mode.GainShifts[i].Length == 0)
                        lvi.SubItems.Add("");

                    //check if selected
                    lvi.Checked = mode.Selected[i];

                    //Tag the object
                    lvi.Tag = mode;
                }

                // Reattached only after every row is built, so only later user clicks on check
                // boxes write into mode.Selected.
                lvInputCurves.ItemChecked += new ItemCheckedEventHandler(lvInputCurves_ItemChecked);
            }
            finally
            {
                lvInputCurves.EndUpdate();
            }
        }

        /// <summary>
        /// Column 0 shows each output entry's Root and column 1 its IPCurveName. Only column 1 is
        /// editable, and StoreOutputData writes it back to the entry with the same row index.
        /// </summary>
        private void PopulateOutputCurves(ModeSettings mode)
        {
            lvOutputCurves.BeginUpdate();
            try
            {
                // Detached for the same reason as in populateReceivers: building rows must not
                // write into ModeOutputCurves[i].Selected.
                lvOutputCurves.ItemChecked -= new ItemCheckedEventHandler(lvOutputCurves_ItemChecked);
                lvOutputCurves.Items.Clear();

                // Row i corresponds to ModeOutputCurves[i]. lvOutputCurves_ItemChecked and
                // StoreOutputData depend on this order.
                for (int i = 0; i < mode.ModeOutputCurves.Count; i++)
                {
                    ListViewItem lvi = lvOutputCurves.Items.Add(mode.ModeOutputCurves[i].Root);
                    lvi.SubItems.Add(mode.ModeOutputCurves[i].IPCurveName);

                    //check if selected
                    lvi.Checked = mode.ModeOutputCurves[i].Selected;

                    //Tag the object
                    lvi.Tag = mode;
                }

                lvOutputCurves.ItemChecked += new ItemCheckedEventHandler(lvOutputCurves_ItemChecked);
            }
            finally
            {
                lvOutputCurves.EndUpdate();
            }
        }

        /// <summary>
        /// nudReceiverCount has no ValueChanged handler. Its value reaches ReceiverCount only when
        /// btnUpdateCount_Click runs.
        /// </summary>
        private void populateModeGeneral(ModeSettings mode)
        {
            setNudValue(nudReceiverCount, mode.ReceiverCount);
            setNudValue(nudSampleRate, mode.SampleRate);
            setNudValue(nudDepthShift, mode.DepthShift);
            // Matched against the designer items "Rx above Tx" and "Tx above Rx". The selection
            // handler writes the text back only when the index changes.
            cbTxRxOrderChoice.SelectedItem = mode.RxTxOrientation;
        }

        /// <summary>
        /// Runs when ShowDialog first shows the form, so it comes after the constructor and init.
        /// The title suffix comes from _session.Well, not from _well.
        /// </summary>
        private void frmConfigureTool_Load(object sender, EventArgs e)
        {
            if (_session.Well != null)
                Text = "Configure Tool - " + _session.Well.Identity.ExtendedPwi;
            Icon = IpResources.ApplicationIcon;
            columnHeader7.Text = String.Format("{0} Curve Name", IpResources.ApplicationShortName);
        }

        /// <summary>
        /// Every ';'-separated part must contain both ':' and '*'. "A:*;B:*" passes and "A:*;B"
        /// fails. An empty mask splits into one empty part and fails.
        /// </summary>
        private bool CheckCurveMask(string mask)
        {
            string[] check = mask.Split(';');

            for (int i = 0; i < check.Length; i++)
            {
                // Only the presence of both characters is checked, not their order, so "*:" passes
                // as well.
                if ((!check[i].Contains(":")) || (!check[i].Contains("*")))
                    return false;
            }
            return true;
        }

        #region Control Methods

        /// <summary>
        /// All three panels read the same Modes entry, and validate then refreshes the Delete and
        /// toggle buttons. An index of -1 leaves the panels as they were.
        /// </summary>
        private void lbModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbModes.SelectedIndex > -1)
            {
                populateReceivers(_workingCopy.Modes[lbModes.SelectedIndex]);
                PopulateOutputCurves(_workingCopy.Modes[lbModes.SelectedIndex]);
                populateModeGeneral(_workingCopy.Modes[lbModes.SelectedIndex]);
                validate(null, null);
            }
        }

        /// <summary>
        /// The editor is a child of the form, not of the list, so the cell rectangle is offset by
        /// the list's Left and Top. Tag keeps the row index that the store methods use.
        /// </summary>
        private void setControlVisible(ListView view, ListViewItem item, int column, Control control, int start)
        {
            // item.Bounds is relative to the list's client area. Y therefore gets the list's Top
            // added, and X is rebuilt from start. With the list at Left 135 and widths 60 and 112
            // before column 2, start is 172 and the editor is placed at x=307 with width 79.
            Rectangle r = item.Bounds;
            r.X = view.Left + start;
            r.Width = view.Columns[column].Width;
            r.Y += view.Top;
            control.Bounds = r;
            control.Visible = true;
            control.Tag = item.Index;
            control.Focus();
        }

        private void lvInputCurves_MouseUp(object sender, MouseEventArgs e)
        {
            // Focus moves on mouse down, so an open editor's Leave handler stores into the
            // previous cell before this line overwrites _lvInputItem and _lvInputColumn.
            _lvInputItem = lvInputCurves.GetItemAt(e.X, e.Y);
            if (_lvInputItem != null)
            {
                _lvInputColumn = 0;
                int pos = 0;
                // pos adds up the column widths and ends at the left edge of the hit column. With
                // widths 60, 112 and 79, a click at x=100 gives column 1 and pos=60. A click on a
                // border or past the last column leaves column 0, which has no editor.
                for (int i = 0; i < lvInputCurves.Columns.Count; i++)
                {
                    if (e.X > pos && e.X < pos + lvInputCurves.Columns[i].Width)
                    { _lvInputColumn = i; break; }
                    pos += lvInputCurves.Columns[i].Width;
                }

                // Cleared so the previous cell's curve does not carry over into this one.
                curveComboBox.SelectedItem = null; //Clear the last

                // populateReceivers tags every row with its mode, so ms is the mode currently
                // shown.
                ModeSettings ms = (ModeSettings)_lvInputItem.Tag;

                switch (_lvInputColumn)
                {
                    //Second Column is the Input Curve
                    case 1:
                    //Fourth Column is the Time Shift
                    case 3:
                    //Fifth Column is the gain
                    case 4:
                        setControlVisible(lvInputCurves, _lvInputItem, _lvInputColumn, curveComboBox, pos);
                        string text = "";
                        if (_lvInputItem.Tag != null)
                        {
                            // The row's Index selects the entry in each of the mode's per-receiver
                            // lists.
                            if (_lvInputColumn == 1)
                                text = ms.ReceiverCurves[_lvInputItem.Index];
                            else if (_lvInputColumn == 3)
                                text = ms.TimeShifts[_lvInputItem.Index].ToString();
                            else if (_lvInputColumn == 4)
                                text = ms.GainShifts[_lvInputItem.Index].ToString();

                            // An empty text gives no curve, because findCurve returns null for it.
                            ICurve curve = findCurve(text);
                            // The input-curve column always shows the stored name, even when no
                            // curve of that name exists. The shift columns show a matching curve,
                            // or else the raw text.
                            if (_lvInputColumn == 1)
                            {
                                curveComboBox.SelectedItem = curve;
                                curveComboBox.Text = text;
                            }
                            else
                            {
                                if (curve != null)
                                    curveComboBox.SelectedItem = curve;
                                else
                                    curveComboBox.Text = text;
                            }
                        }
                        curveComboBox.Focus();
                        break;
                    //Third Column is the R-T distance
                    case 2:
                        // The distance is edited as text and parsed only when the box loses focus.
                        setControlVisible(lvInputCurves, _lvInputItem, _lvInputColumn, tbNumber, pos);
                        tbNumber.Text = ms.DistanceFromTransmitterToReceivers[_lvInputItem.Index].ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// The row index comes from the editor's Tag set in setControlVisible. The input-curve
        /// column changes only when a curve is selected, so typed text is ignored there. The time
        /// and gain columns accept free text when no curve is chosen.
        /// </summary>
        private void storeInputData()
        {
            // This should only work if there is a comboBox active and a passive item.
            if (_lvInputItem != null)
            {
                // The mode comes from the current list selection and the row from the editor's
                // Tag. The displayed cell is updated through _lvInputItem.
                int modeIndex = lbModes.SelectedIndex;
                int curveIndex = -1;
                ICurve curve = null;
                // Column 2 is edited in the text box. Columns 1, 3 and 4 use the curve combo box,
                // whose selected curve decides between a curve name and free text.
                if (_lvInputColumn == 2) //tbNumber.Text
                {
                    curveIndex = (int)tbNumber.Tag;
                }
                else
                {
                    curveIndex = (int)curveComboBox.Tag;
                    curve = curveComboBox.SelectedItem as ICurve;
                }

                switch (_lvInputColumn)
                {
                    //Second Column is the Input Curve
                    case 1:
                        if (curve != null)
                        {
                            _workingCopy.Modes[modeIndex].ReceiverCurves[curveIndex] = curve.FullName;
                            _lvInputItem.SubItems[_lvInputColumn].Text = curve.FullName;
                        }
                        break;
                    //Third Colum is the R-T distance
                    case 2:
                        double number = 0;
                        try
                        {
                            // Parsed with the current culture. On failure the message is shown and
                            // the stored distance is left as it was.
                            number = Convert.ToDouble(tbNumber.Text);
                            // Kept within ±9,999,999; for example, 12,000,000 is stored as
                            // 9,999,999.
                            if (number < -9.999999e6) number = -9.999999e6;
                            if (number > 9.999999e6) number = 9.999999e6;
                            _workingCopy.Modes[modeIndex].DistanceFromTransmitterToReceivers[curveIndex] = number;
                            _lvInputItem.SubItems[_lvInputColumn].Text = number.ToString();
                        }
                        catch { MessageBox.Show("Must be a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                        break;
                    //Fourth Column is the Time Shift
                    case 3:
                        if (curve != null)
                        {
                            _workingCopy.Modes[modeIndex].TimeShifts[curveIndex] = curve.FullName;
                            _lvInputItem.SubItems[_lvInputColumn].Text = curve.FullName;
                        }
                        else
                        {
                            // Free text, such as a constant, is stored as typed. An empty box
                            // stores an empty shift, which populateReceivers shows as an empty
                            // cell.
                            _workingCopy.Modes[modeIndex].TimeShifts[curveIndex] = curveComboBox.Text;
                            _lvInputItem.SubItems[_lvInputColumn].Text = curveComboBox.Text;
                        }
                        break;
                    //Fifth Column is the gain
                    case 4:
                        if (curve != null)
                        {
                            _workingCopy.Modes[modeIndex].GainShifts[curveIndex] = curve.FullName;
                            _lvInputItem.SubItems[_lvInputColumn].Text = curve.FullName;
                        }
                        else
                        {
                            _workingCopy.Modes[modeIndex].GainShifts[curveIndex] = curveComboBox.Text;
                            _lvInputItem.SubItems[_lvInputColumn].Text = curveComboBox.Text;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the typed text whether or not it names an existing curve.
        /// </summary>
        private void StoreOutputData()
        {
            // The target entry is chosen by _lvOutputItem.Index in the selected mode, not by
            // outCurveComboBox.Tag.
            if (_lvOutputItem != null)
            {
                _workingCopy.Modes[lbModes.SelectedIndex].ModeOutputCurves[_lvOutputItem.Index].IPCurveName = outCurveComboBox.Text;
                _lvOutputItem.SubItems[1].Text = outCurveComboBox.Text;
            }
        }
        #endregion
        #region Event Methods
        #region Input Column Boxes
        /// <summary>
        /// Clicking another control moves focus and fires this handler, which is how an open cell
        /// edit is committed.
        /// </summary>
        private void curveComboBox_Leave(object sender, EventArgs e)
        {
            storeInputData();
            curveComboBox.Visible = false;
        }

        private void tbNumber_Leave(object sender, EventArgs e)
        {
            storeInputData();
            tbNumber.Visible = false;
        }
        #endregion
        #region General Mode Controls

        /// <summary>
        /// ReceiverCurves is passed to DefinedTool.ResizeList with the new count and "0",
        /// ReceiverCount is updated, and the rows are rebuilt from the mode. Nothing is changed if
        /// the user answers No.
        /// </summary>
        private void btnUpdateCount_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("If you change the number of Receivers for this mode you may lose some data.\r\n\r\nAtr you sure you want to continue?", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The decimal count is rounded to whole receivers.
                int count = (int)Math.Round(nudReceiverCount.Value);
                ModeSettings ms = _workingCopy.Modes[lbModes.SelectedIndex];
                DefinedTool.ResizeList<String>(ms.ReceiverCurves, count, "0");
                ms.ReceiverCount = count;

                populateReceivers(ms);
            }
        }

        /// <summary>
        /// This also fires when populateModeGeneral loads a mode, which writes the same value back.
        /// It needs a selected mode.
        /// </summary>
        private void nudSampleRate_ValueChanged(object sender, EventArgs e)
        {
            _workingCopy.Modes[lbModes.SelectedIndex].SampleRate = (double)nudSampleRate.Value;
        }

        private void nudDepthShift_ValueChanged(object sender, EventArgs e)
        {
            // Like nudSampleRate, this writes into the selected mode and also fires when loading a
            // mode changes the value.
            _workingCopy.Modes[lbModes.SelectedIndex].DepthShift = (double)nudDepthShift.Value;
        }

        /// <summary>
        /// The azimuth must be a curve. Any text that is not a curve is cleared, both in the
        /// control and in the tool.
        /// </summary>
        private void ccbAzimuth_Leave(object sender, EventArgs e)
        {
            ICurve curve = ccbAzimuth.SelectedItem as ICurve;
            if (curve != null)
                _workingCopy.AzimuthCurve = curve.FullName;
            else
            {
                _workingCopy.AzimuthCurve = "";
                ccbAzimuth.Text = "";
            }
        }

        /// <summary>
        /// Tool-wide values live on the tool, not on a mode, so these handlers do not use the list
        /// selection.
        /// </summary>
        private void nudAzimuthOffset_ValueChanged(object sender, EventArgs e)
        {
            _workingCopy.AzimuthOffset = (double)nudAzimuthOffset.Value;
        }

        private void nudMagneticDeclination_ValueChanged(object sender, EventArgs e)
        {
            _workingCopy.MagDecOffset = (double)nudMagDec.Value;
        }

        private void nudToolOD_ValueChanged(object sender, EventArgs e)
        {
            _workingCopy.ToolOD = (double)nudToolOD.Value;
        }

        private void btnMagDecFromWH_Click(object sender, EventArgs e)
        {
            decimal magDec;
            // An attribute that does not parse leaves the current value. Assigning Value raises
            // ValueChanged, which stores it in the working copy.
            if (_well != null && decimal.TryParse(_well.WellAttribute["MagneticDeclination"], out magDec))
                nudMagDec.Value = magDec;
        }

        private void lvInputCurves_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The row index maps straight to the selected mode's Selected list.
            if (e.Item != null)
                _workingCopy.Modes[lbModes.SelectedIndex].Selected[e.Item.Index] = e.Item.Checked;
        }

        /// <summary>
        /// Wired to the Validating events of many controls and also called directly with nulls. It
        /// never sets Cancel and only refreshes enabled states from the selected mode. For example,
        /// a ReceiverCount of 8 disables the toggle and 9 enables it.
        /// </summary>
        private void validate(object sender, CancelEventArgs e)
        {
            if (lbModes.SelectedIndex < 0)
                return;

            ModeSettings mode = _workingCopy.Modes[lbModes.SelectedIndex];

            // Core modes cannot be deleted.
            btnDeleteMode.Enabled = !mode.CoreMode;

            // The top/bottom 8 split needs more than 8 receivers.
            btnRxEasyToggle.Enabled = mode.ReceiverCount > 8;
        }

        /// <summary>
        /// mask starts as the original tool's default, and frmAddMode can change it through ref.
        /// Nothing happens when the add dialog returns false.
        /// </summary>
        private void btnAddMode_Click(object sender, EventArgs e)
        {
            string name;
            string mask = _session.DefinedTool.ModeOutputCurveMask;
            int readingDirection;
            if (frmAddMode.Display(out name, ref mask, out readingDirection))
            {
                // An invalid mask falls back to the tool's default mask.
                if (!CheckCurveMask(mask))
                {
                    mask = _session.DefinedTool.ModeOutputCurveMask;
                }
                int index = -1;
                ModeSettings ms = new ModeSettings(_well, name, mask, readingDirection, "", "");
                _workingCopy.Modes.Add(ms);
                lbModes.BeginUpdate();
                try
                {
                    // Detached so that adding the item does not fire selection handling before the
                    // new mode is ready.
                    lbModes.SelectedIndexChanged -= new EventHandler(lbModes_SelectedIndexChanged);
                    // Items.Add returns the new position. It equals the new mode's index in Modes
                    // because both were appended together.
                    index = lbModes.Items.Add(ms.ModeName);
                    lbModes.SelectedIndexChanged += new EventHandler(lbModes_SelectedIndexChanged);
                }
                finally
                {
                    lbModes.EndUpdate();
                }
                // The ModeParameter goes into the session right away, not into the working copy.
                if (_session != null)
                    _session.ModeParameters.ZoneParameters.Add(new ModeParameter(name));
                // Selecting the new mode repopulates its panels. Output curves are defined only
                // afterwards, so the output list is refreshed again below.
                lbModes.SelectedIndex = index;
                // The output curve set comes from the session's original tool.
                ms.DefineOutputCurves(mask, _session.DefinedTool.OutputCurveSet);
                PopulateOutputCurves(ms);
            }
        }

        /// <summary>
        /// Needs a selected mode. validate already disables the button for core modes, and the
        /// check is repeated here.
        /// </summary>
        private void btnDeleteMode_Click(object sender, EventArgs e)
        {
            ModeSettings mode = _workingCopy.Modes[lbModes.SelectedIndex];
            // Only possible with a session, and never for a core mode.
            if (_session != null && !mode.CoreMode)
            {
                if (MessageBox.Show("Are you sure you want to remove the selected mode?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _workingCopy.Modes.Remove(mode);
                    // Each deleted name is recorded once.
                    if (!_session.DeletedModes.Contains(mode.ModeName))
                        _session.DeletedModes.Add(mode.ModeName);
                    // Removed from both Modes and the list box, so list positions keep matching
                    // Modes indices.
                    lbModes.Items.RemoveAt(lbModes.SelectedIndex);
                    if (lbModes.Items.Count > 0)
                        lbModes.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The export dialog receives the working copy's mode, so edits not yet confirmed with OK
        /// are included.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            ModeSettings mode = _workingCopy.Modes[lbModes.SelectedIndex];
            ExportToSEGYForm.Display(mode);
        }

        #endregion
        #region Output Column Boxes
        /// <summary>
        /// The row index maps to ModeOutputCurves of the selected mode. The handler is detached
        /// while PopulateOutputCurves builds rows.
        /// </summary>
        private void lvOutputCurves_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item != null)
                _workingCopy.Modes[lbModes.SelectedIndex].ModeOutputCurves[e.Item.Index].Selected = e.Item.Checked;
        }

        /// <summary>
        /// Uses the same column hit test as the input list. With widths 71 and 393, a click at
        /// x=100 gives column 1 and pos=71, so the editor sits at lvOutputCurves.Left + 71, which
        /// is 206.
        /// </summary>
        private void lvOutputCurves_MouseUp(object sender, MouseEventArgs e)
        {
            _lvOutputItem = lvOutputCurves.GetItemAt(e.X, e.Y);
            if (_lvOutputItem != null)
            {
                _lvOutputColumn = 0;
                int pos = 0;
                for (int i = 0; i < lvOutputCurves.Columns.Count; i++)
                {
                    if (e.X > pos && e.X < pos + lvOutputCurves.Columns[i].Width)
                    { _lvOutputColumn = i; break; }
                    pos += lvOutputCurves.Columns[i].Width;
                }

                // Only the curve-name column is editable. A click anywhere else hides the editor.
                if (_lvOutputColumn == 1)
                {
                    // Placed the same way setControlVisible places the input editors. Tag is set
                    // here, but StoreOutputData uses _lvOutputItem.Index.
                    Rectangle r = _lvOutputItem.Bounds;
                    r.X = lvOutputCurves.Left + pos;
                    r.Width = lvOutputCurves.Columns[_lvOutputColumn].Width;
                    r.Y += lvOutputCurves.Top;
                    outCurveComboBox.Bounds = r;
                    outCurveComboBox.Visible = true;
                    outCurveComboBox.Tag = _lvOutputItem.Index;

                    // Looks up a curve by the row's stored curve name. If none is found, the
                    // stored name is shown.
                    ICurve curve = findCurve(_lvOutputItem.SubItems[1].Text);
                    if (curve != null)
                        outCurveComboBox.SelectedItem = curve;
                    else
                        outCurveComboBox.Text = _lvOutputItem.SubItems[1].Text;

                    outCurveComboBox.Focus();
                }
                else
                    outCurveComboBox.Visible = false;
            }
        }

        private void outCurveComboBox_Leave(object sender, EventArgs e)
        {
            StoreOutputData();
            outCurveComboBox.Visible = false;
        }
        #endregion
        #region Mode comboBox Events

        /// <summary>
        /// These combo boxes are DropDownList, so Text is one of the designer items or empty.
        /// </summary>
        private void cbGainAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            _workingCopy.GainAction = cbGainAction.Text;
        }

        private void cbTimeUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            _workingCopy.TimeUnits = cbTimeUnits.Text;
        }

        #endregion
        #region Curve Set

        /// <summary>
        /// Only the input-curve editor follows the chosen set. outCurveComboBox and ccbAzimuth keep
        /// their lists.
        /// </summary>
        private void curveSetSelector_CurveSetChanged(object sender, CurveSetChangedEventArgs e)
        {
            curveComboBox.ChangeCurveSet(_well, e.CurveSet);
        }

        #endregion

        #endregion

        /// <summary>
        /// After scrolling, the editor's fixed position no longer lines up with its row. The value
        /// is stored and the editor hidden.
        /// </summary>
        private void lvInputCurves_Scroll(object sender, ScrollEventArgs e)
        {
            if (curveComboBox.Visible || tbNumber.Visible)
            {
                storeInputData();
                curveComboBox.Visible = false;
                tbNumber.Visible = false;
            }
        }

        /// <summary>
        /// Returns the edited copy on OK and null otherwise. The session must not be null, because
        /// the constructor and the Load handler use it.
        /// </summary>
        public static DefinedTool DefineTool(Session session, string curveSet, string startingTabName)
        {
            // init must run here, between construction and ShowDialog, so that the pickers are
            // filled before the form appears.
            frmConfigureTool fm = new frmConfigureTool(session, curveSet, startingTabName);
            fm.init();

            // Any result other than OK, such as closing from the title bar, gives null.
            if (fm.ShowDialog() == DialogResult.OK)
                return fm._workingCopy;
            return null;
        }

        /// <summary>
        /// Cycles Top 8 → Bottom 8 → All Rx. → Top 8. The button text names the set the click
        /// selects. With 12 receivers, top selects 0–7, bottom selects 4–11 (i &gt;= 12 - 8), and
        /// all selects 0–11.
        /// </summary>
        private void btnRxEasyToggle_Click(object sender, EventArgs e)
        {
            if (btnRxEasyToggle.Text == frmConfigureTool.top8rx)
            {
                btnRxEasyToggle.Text = frmConfigureTool.bot8rx;
                // The loops are bounded by Selected.Count, not by ReceiverCount.
                for (int i = 0; i < _workingCopy.Modes[lbModes.SelectedIndex].Selected.Count; i++)
                    _workingCopy.Modes[lbModes.SelectedIndex].Selected[i] = i < 8;
            }
            else if (btnRxEasyToggle.Text == frmConfigureTool.bot8rx)
            {
                btnRxEasyToggle.Text = frmConfigureTool.allRX;
                for (int i = 0; i < _workingCopy.Modes[lbModes.SelectedIndex].Selected.Count; i++)
                    _workingCopy.Modes[lbModes.SelectedIndex].Selected[i] = i >= (_workingCopy.Modes[lbModes.SelectedIndex].Selected.Count - 8);
            }
            else
            {
                btnRxEasyToggle.Text = frmConfigureTool.top8rx;
                for (int i = 0; i < _workingCopy.Modes[lbModes.SelectedIndex].Selected.Count; i++)
                    _workingCopy.Modes[lbModes.SelectedIndex].Selected[i] = true;
            }
            // Selected was changed directly, so the list is rebuilt to show the new check states.
            populateReceivers(_workingCopy.Modes[lbModes.SelectedIndex]);
        }

        /// <summary>
        /// Needs a selected mode. It also fires when a loaded mode has a different orientation from
        /// the one shown.
        /// </summary>
        private void cbTxRxOrderChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            _workingCopy.Modes[lbModes.SelectedIndex].RxTxOrientation = cbTxRxOrderChoice.Text;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container. Child controls are disposed by base.Dispose through
            // the form's Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and wires every control. Most editable controls route Validating to validate,
        /// and the floating editors start hidden. btnOK and btnCancel carry DialogResult values
        /// that close the modal dialog and give DefineTool its result. The column widths set here
        /// are the ones the MouseUp hit tests add up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigureTool));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbModes = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.curveComboBox = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.nudToolOD = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.nudReceiverCount = new System.Windows.Forms.NumericUpDown();
            this.lblDepthShiftUnits = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nudDepthShift = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudSampleRate = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btnUpdateCount = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.ccbAzimuth = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nudAzimuthOffset = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnAddMode = new System.Windows.Forms.Button();
            this.btnDeleteMode = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.lvOutputCurves = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.outCurveComboBox = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.curveSetSelector = new FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton();
            this.label13 = new System.Windows.Forms.Label();
            this.cbGainAction = new System.Windows.Forms.ComboBox();
            this.cbTimeUnits = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbTxRxOrderChoice = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.nudMagDec = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.btnMagDecFromWH = new System.Windows.Forms.Button();
            this.btnRxEasyToggle = new System.Windows.Forms.Button();
            this.lvInputCurves = new FENVITEC.IP.Modules.Waveforms.Classes.ToolListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToolOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReceiverCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepthShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAzimuthOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMagDec)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Modes";
            // 
            // lbModes
            // 
            this.lbModes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbModes.FormattingEnabled = true;
            this.lbModes.Location = new System.Drawing.Point(16, 60);
            this.lbModes.Name = "lbModes";
            this.lbModes.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.lbModes.Size = new System.Drawing.Size(112, 342);
            this.lbModes.TabIndex = 4;
            this.lbModes.SelectedIndexChanged += new System.EventHandler(this.lbModes_SelectedIndexChanged);
            this.lbModes.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(135, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Input Curves";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(542, 460);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(623, 460);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // curveComboBox
            // 
            this.curveComboBox.AllowActiveWellChange = true;
            this.curveComboBox.AllowDragDrop = true;
            this.curveComboBox.AllowDrop = true;
            this.curveComboBox.CurveShortList = null;
            this.curveComboBox.DisplayMember = "Name";
            this.curveComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.curveComboBox.FilterCurveListByCurveShortList = false;
            this.curveComboBox.FormattingEnabled = true;
            this.curveComboBox.Location = new System.Drawing.Point(157, 100);
            this.curveComboBox.MaxCurveNameWidth = 0;
            this.curveComboBox.MaxDropDownItems = 30;
            this.curveComboBox.MaxSetNameWidth = 0;
            this.curveComboBox.Name = "curveComboBox";
            this.curveComboBox.SelectedCurveName = null;
            this.curveComboBox.SelectedCurveSet = null;
            this.curveComboBox.SelectedWell = null;
            this.curveComboBox.Size = new System.Drawing.Size(121, 22);
            this.curveComboBox.TabIndex = 9;
            this.curveComboBox.ValueMember = "Name";
            this.curveComboBox.Visible = false;
            this.curveComboBox.Leave += new System.EventHandler(this.curveComboBox_Leave);
            this.curveComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(285, 101);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(100, 21);
            this.tbNumber.TabIndex = 10;
            this.tbNumber.Visible = false;
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            this.tbNumber.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.nudToolOD);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.nudReceiverCount);
            this.groupBox1.Controls.Add(this.lblDepthShiftUnits);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.nudDepthShift);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nudSampleRate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnUpdateCount);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(16, 406);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(682, 43);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(317, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "in.";
            // 
            // nudToolOD
            // 
            this.nudToolOD.DecimalPlaces = 3;
            this.nudToolOD.Increment = new decimal(new int[] {
            125,
            0,
            0,
            196608});
            this.nudToolOD.Location = new System.Drawing.Point(252, 14);
            this.nudToolOD.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudToolOD.Name = "nudToolOD";
            this.nudToolOD.Size = new System.Drawing.Size(61, 21);
            this.nudToolOD.TabIndex = 15;
            this.nudToolOD.ValueChanged += new System.EventHandler(this.nudToolOD_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(197, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(49, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "Tool OD:";
            // 
            // nudReceiverCount
            // 
            this.nudReceiverCount.Location = new System.Drawing.Point(73, 13);
            this.nudReceiverCount.Name = "nudReceiverCount";
            this.nudReceiverCount.Size = new System.Drawing.Size(40, 21);
            this.nudReceiverCount.TabIndex = 9;
            this.nudReceiverCount.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // lblDepthShiftUnits
            // 
            this.lblDepthShiftUnits.AutoSize = true;
            this.lblDepthShiftUnits.Location = new System.Drawing.Point(635, 17);
            this.lblDepthShiftUnits.Name = "lblDepthShiftUnits";
            this.lblDepthShiftUnits.Size = new System.Drawing.Size(27, 13);
            this.lblDepthShiftUnits.TabIndex = 8;
            this.lblDepthShiftUnits.Text = "feet";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(486, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "us";
            // 
            // nudDepthShift
            // 
            this.nudDepthShift.DecimalPlaces = 1;
            this.nudDepthShift.Location = new System.Drawing.Point(582, 14);
            this.nudDepthShift.Maximum = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.nudDepthShift.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.nudDepthShift.Name = "nudDepthShift";
            this.nudDepthShift.Size = new System.Drawing.Size(49, 21);
            this.nudDepthShift.TabIndex = 12;
            this.nudDepthShift.ValueChanged += new System.EventHandler(this.nudDepthShift_ValueChanged);
            this.nudDepthShift.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(515, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Depth Shift:";
            // 
            // nudSampleRate
            // 
            this.nudSampleRate.DecimalPlaces = 2;
            this.nudSampleRate.Location = new System.Drawing.Point(422, 14);
            this.nudSampleRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudSampleRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudSampleRate.Name = "nudSampleRate";
            this.nudSampleRate.Size = new System.Drawing.Size(62, 21);
            this.nudSampleRate.TabIndex = 11;
            this.nudSampleRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudSampleRate.ValueChanged += new System.EventHandler(this.nudSampleRate_ValueChanged);
            this.nudSampleRate.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(351, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Sample Rate:";
            // 
            // btnUpdateCount
            // 
            this.btnUpdateCount.Location = new System.Drawing.Point(118, 12);
            this.btnUpdateCount.Name = "btnUpdateCount";
            this.btnUpdateCount.Size = new System.Drawing.Size(51, 23);
            this.btnUpdateCount.TabIndex = 10;
            this.btnUpdateCount.Text = "Update";
            this.btnUpdateCount.UseVisualStyleBackColor = true;
            this.btnUpdateCount.Click += new System.EventHandler(this.btnUpdateCount_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Receivers:";
            // 
            // ccbAzimuth
            // 
            this.ccbAzimuth.AllowActiveWellChange = true;
            this.ccbAzimuth.AllowDragDrop = true;
            this.ccbAzimuth.AllowDrop = true;
            this.ccbAzimuth.CurveShortList = null;
            this.ccbAzimuth.DisplayMember = "Name";
            this.ccbAzimuth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbAzimuth.FilterCurveListByCurveShortList = false;
            this.ccbAzimuth.FormattingEnabled = true;
            this.ccbAzimuth.Location = new System.Drawing.Point(296, 10);
            this.ccbAzimuth.MaxCurveNameWidth = 0;
            this.ccbAzimuth.MaxDropDownItems = 30;
            this.ccbAzimuth.MaxSetNameWidth = 0;
            this.ccbAzimuth.Name = "ccbAzimuth";
            this.ccbAzimuth.SelectedCurveName = null;
            this.ccbAzimuth.SelectedCurveSet = null;
            this.ccbAzimuth.SelectedWell = null;
            this.ccbAzimuth.Size = new System.Drawing.Size(134, 22);
            this.ccbAzimuth.TabIndex = 2;
            this.ccbAzimuth.ValueMember = "Name";
            this.ccbAzimuth.Leave += new System.EventHandler(this.ccbAzimuth_Leave);
            this.ccbAzimuth.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(209, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Azimuth Curve:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(493, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Azimuth Offset:";
            // 
            // nudAzimuthOffset
            // 
            this.nudAzimuthOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudAzimuthOffset.DecimalPlaces = 2;
            this.nudAzimuthOffset.Location = new System.Drawing.Point(590, 10);
            this.nudAzimuthOffset.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nudAzimuthOffset.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.nudAzimuthOffset.Name = "nudAzimuthOffset";
            this.nudAzimuthOffset.Size = new System.Drawing.Size(57, 21);
            this.nudAzimuthOffset.TabIndex = 3;
            this.nudAzimuthOffset.ValueChanged += new System.EventHandler(this.nudAzimuthOffset_ValueChanged);
            this.nudAzimuthOffset.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(653, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "deg";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(57, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 17;
            this.lblName.Text = "label10";
            // 
            // btnAddMode
            // 
            this.btnAddMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddMode.Location = new System.Drawing.Point(16, 460);
            this.btnAddMode.Name = "btnAddMode";
            this.btnAddMode.Size = new System.Drawing.Size(53, 23);
            this.btnAddMode.TabIndex = 5;
            this.btnAddMode.Text = "&Add";
            this.btnAddMode.UseVisualStyleBackColor = true;
            this.btnAddMode.Click += new System.EventHandler(this.btnAddMode_Click);
            this.btnAddMode.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // btnDeleteMode
            // 
            this.btnDeleteMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteMode.Location = new System.Drawing.Point(75, 460);
            this.btnDeleteMode.Name = "btnDeleteMode";
            this.btnDeleteMode.Size = new System.Drawing.Size(53, 23);
            this.btnDeleteMode.TabIndex = 6;
            this.btnDeleteMode.Text = "&Delete";
            this.btnDeleteMode.UseVisualStyleBackColor = true;
            this.btnDeleteMode.Click += new System.EventHandler(this.btnDeleteMode_Click);
            this.btnDeleteMode.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(138, 286);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "Output Curves";
            // 
            // lvOutputCurves
            // 
            this.lvOutputCurves.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvOutputCurves.CheckBoxes = true;
            this.lvOutputCurves.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7});
            this.lvOutputCurves.FullRowSelect = true;
            this.lvOutputCurves.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvOutputCurves.HideSelection = false;
            this.lvOutputCurves.Location = new System.Drawing.Point(135, 303);
            this.lvOutputCurves.MultiSelect = false;
            this.lvOutputCurves.Name = "lvOutputCurves";
            this.lvOutputCurves.Size = new System.Drawing.Size(563, 105);
            this.lvOutputCurves.TabIndex = 8;
            this.lvOutputCurves.UseCompatibleStateImageBehavior = false;
            this.lvOutputCurves.View = System.Windows.Forms.View.Details;
            this.lvOutputCurves.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvOutputCurves_ItemChecked);
            this.lvOutputCurves.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvOutputCurves_MouseUp);
            this.lvOutputCurves.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Description";
            this.columnHeader6.Width = 71;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Curve Name";
            this.columnHeader7.Width = 393;
            // 
            // outCurveComboBox
            // 
            this.outCurveComboBox.AllowActiveWellChange = true;
            this.outCurveComboBox.AllowDragDrop = true;
            this.outCurveComboBox.AllowDrop = true;
            this.outCurveComboBox.CurveShortList = null;
            this.outCurveComboBox.DisplayMember = "Name";
            this.outCurveComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.outCurveComboBox.FilterCurveListByCurveShortList = false;
            this.outCurveComboBox.FormattingEnabled = true;
            this.outCurveComboBox.Location = new System.Drawing.Point(157, 304);
            this.outCurveComboBox.MaxCurveNameWidth = 0;
            this.outCurveComboBox.MaxDropDownItems = 30;
            this.outCurveComboBox.MaxSetNameWidth = 0;
            this.outCurveComboBox.Name = "outCurveComboBox";
            this.outCurveComboBox.SelectedCurveName = null;
            this.outCurveComboBox.SelectedCurveSet = null;
            this.outCurveComboBox.SelectedWell = null;
            this.outCurveComboBox.Size = new System.Drawing.Size(121, 22);
            this.outCurveComboBox.TabIndex = 22;
            this.outCurveComboBox.ValueMember = "Name";
            this.outCurveComboBox.Visible = false;
            this.outCurveComboBox.Leave += new System.EventHandler(this.outCurveComboBox_Leave);
            this.outCurveComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // curveSetSelector
            // 
            this.curveSetSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.curveSetSelector.Appearance = System.Windows.Forms.Appearance.Button;
            this.curveSetSelector.CurveSet = null;
            this.curveSetSelector.Image = ((System.Drawing.Image)(resources.GetObject("curveSetSelector.Image")));
            this.curveSetSelector.Location = new System.Drawing.Point(134, 460);
            this.curveSetSelector.Name = "curveSetSelector";
            this.curveSetSelector.Size = new System.Drawing.Size(25, 23);
            this.curveSetSelector.TabIndex = 14;
            this.curveSetSelector.TagFilter = "";
            this.curveSetSelector.UseVisualStyleBackColor = true;
            this.curveSetSelector.Well = null;
            this.curveSetSelector.CurveSetChanged += new FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton.CurveSetChangedHandler(this.curveSetSelector_CurveSetChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(544, 259);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 13);
            this.label13.TabIndex = 23;
            this.label13.Text = "Gain Action:";
            // 
            // cbGainAction
            // 
            this.cbGainAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbGainAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGainAction.FormattingEnabled = true;
            this.cbGainAction.ItemHeight = 13;
            this.cbGainAction.Items.AddRange(new object[] {
            "Divide",
            "Multiply",
            "ExpDivide",
            "ExpMultiply",
            "Disable"});
            this.cbGainAction.Location = new System.Drawing.Point(611, 256);
            this.cbGainAction.Name = "cbGainAction";
            this.cbGainAction.Size = new System.Drawing.Size(86, 21);
            this.cbGainAction.TabIndex = 106;
            this.cbGainAction.SelectedIndexChanged += new System.EventHandler(this.cbGainAction_SelectedIndexChanged);
            // 
            // cbTimeUnits
            // 
            this.cbTimeUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTimeUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeUnits.FormattingEnabled = true;
            this.cbTimeUnits.ItemHeight = 13;
            this.cbTimeUnits.Items.AddRange(new object[] {
            "µs",
            "samples"});
            this.cbTimeUnits.Location = new System.Drawing.Point(459, 256);
            this.cbTimeUnits.Name = "cbTimeUnits";
            this.cbTimeUnits.Size = new System.Drawing.Size(74, 21);
            this.cbTimeUnits.TabIndex = 108;
            this.cbTimeUnits.SelectedIndexChanged += new System.EventHandler(this.cbTimeUnits_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(398, 259);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 107;
            this.label14.Text = "Time Shift:";
            // 
            // cbTxRxOrderChoice
            // 
            this.cbTxRxOrderChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbTxRxOrderChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTxRxOrderChoice.FormattingEnabled = true;
            this.cbTxRxOrderChoice.ItemHeight = 13;
            this.cbTxRxOrderChoice.Items.AddRange(new object[] {
            "Rx above Tx",
            "Tx above Rx"});
            this.cbTxRxOrderChoice.Location = new System.Drawing.Point(296, 256);
            this.cbTxRxOrderChoice.Name = "cbTxRxOrderChoice";
            this.cbTxRxOrderChoice.Size = new System.Drawing.Size(91, 21);
            this.cbTxRxOrderChoice.TabIndex = 112;
            this.cbTxRxOrderChoice.SelectedIndexChanged += new System.EventHandler(this.cbTxRxOrderChoice_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(251, 259);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 13);
            this.label16.TabIndex = 111;
            this.label16.Text = "Tx-Rx:";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(653, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 13);
            this.label12.TabIndex = 115;
            this.label12.Text = "deg";
            // 
            // nudMagDec
            // 
            this.nudMagDec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMagDec.DecimalPlaces = 2;
            this.nudMagDec.Location = new System.Drawing.Point(590, 34);
            this.nudMagDec.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nudMagDec.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.nudMagDec.Name = "nudMagDec";
            this.nudMagDec.Size = new System.Drawing.Size(57, 21);
            this.nudMagDec.TabIndex = 113;
            this.nudMagDec.ValueChanged += new System.EventHandler(this.nudMagneticDeclination_ValueChanged);
            this.nudMagDec.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(440, 38);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(109, 13);
            this.label15.TabIndex = 114;
            this.label15.Text = "Magnetic Declination:";
            // 
            // btnMagDecFromWH
            // 
            this.btnMagDecFromWH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMagDecFromWH.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMagDecFromWH.ForeColor = System.Drawing.Color.Blue;
            this.btnMagDecFromWH.Location = new System.Drawing.Point(546, 33);
            this.btnMagDecFromWH.Name = "btnMagDecFromWH";
            this.btnMagDecFromWH.Size = new System.Drawing.Size(41, 23);
            this.btnMagDecFromWH.TabIndex = 116;
            this.btnMagDecFromWH.Text = "WH";
            this.btnMagDecFromWH.UseVisualStyleBackColor = true;
            this.btnMagDecFromWH.Click += new System.EventHandler(this.btnMagDecFromWH_Click);
            // 
            // btnRxEasyToggle
            // 
            this.btnRxEasyToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRxEasyToggle.Location = new System.Drawing.Point(134, 255);
            this.btnRxEasyToggle.Name = "btnRxEasyToggle";
            this.btnRxEasyToggle.Size = new System.Drawing.Size(75, 23);
            this.btnRxEasyToggle.TabIndex = 117;
            this.btnRxEasyToggle.Text = top8rx;
            this.btnRxEasyToggle.UseVisualStyleBackColor = true;
            this.btnRxEasyToggle.Click += new System.EventHandler(this.btnRxEasyToggle_Click);
            // 
            // lvInputCurves
            // 
            this.lvInputCurves.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvInputCurves.CheckBoxes = true;
            this.lvInputCurves.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvInputCurves.FullRowSelect = true;
            this.lvInputCurves.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvInputCurves.HideSelection = false;
            this.lvInputCurves.Location = new System.Drawing.Point(135, 62);
            this.lvInputCurves.Name = "lvInputCurves";
            this.lvInputCurves.Size = new System.Drawing.Size(563, 188);
            this.lvInputCurves.TabIndex = 7;
            this.lvInputCurves.UseCompatibleStateImageBehavior = false;
            this.lvInputCurves.View = System.Windows.Forms.View.Details;
            this.lvInputCurves.Scroll += new System.Windows.Forms.ScrollEventHandler(this.lvInputCurves_Scroll);
            this.lvInputCurves.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvInputCurves_ItemChecked);
            this.lvInputCurves.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvInputCurves_MouseUp);
            this.lvInputCurves.Validating += new System.ComponentModel.CancelEventHandler(this.validate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Receiver";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Input Curve";
            this.columnHeader2.Width = 112;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "R-T Distance";
            this.columnHeader3.Width = 79;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Time Shift";
            this.columnHeader4.Width = 99;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Gain";
            this.columnHeader5.Width = 111;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.AutoSize = true;
            this.btnExport.Location = new System.Drawing.Point(440, 460);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(93, 23);
            this.btnExport.TabIndex = 118;
            this.btnExport.Text = "Export to Seg-Y";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // frmConfigureTool
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(710, 488);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnRxEasyToggle);
            this.Controls.Add(this.btnMagDecFromWH);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.nudMagDec);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cbTxRxOrderChoice);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cbTimeUnits);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbGainAction);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.curveSetSelector);
            this.Controls.Add(this.outCurveComboBox);
            this.Controls.Add(this.lvOutputCurves);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnDeleteMode);
            this.Controls.Add(this.btnAddMode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.nudAzimuthOffset);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ccbAzimuth);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.curveComboBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lvInputCurves);
            this.Controls.Add(this.lbModes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(660, 465);
            this.Name = "frmConfigureTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure Tool";
            this.Load += new System.EventHandler(this.frmConfigureTool_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToolOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReceiverCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepthShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAzimuthOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMagDec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Positions mirror _workingCopy.Modes indices. Adding and deleting modes keep the two in
        /// step.
        /// </summary>
        private System.Windows.Forms.ListBox lbModes;
        /// <summary>
        /// Its Scroll event, subscribed in InitializeComponent, commits and hides the floating
        /// editors.
        /// </summary>
        private FENVITEC.IP.Modules.Waveforms.Classes.ToolListView lvInputCurves;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Floating editor shared by input columns 1, 3 and 4. Its Tag holds the row being edited.
        /// </summary>
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox curveComboBox;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        /// <summary>
        /// Floating editor for the R-T distance column. Its Tag holds the row being edited.
        /// </summary>
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnUpdateCount;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its value is applied to the mode only when Update is pressed.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudReceiverCount;
        private System.Windows.Forms.NumericUpDown nudDepthShift;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudSampleRate;
        private System.Windows.Forms.Label label5;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox ccbAzimuth;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudAzimuthOffset;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnAddMode;
        private System.Windows.Forms.Button btnDeleteMode;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// One row per output curve of the selected mode, with check boxes bound to each entry's
        /// Selected.
        /// </summary>
        private System.Windows.Forms.ListView lvOutputCurves;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        /// <summary>
        /// Floating editor for the output curve-name column, committed by StoreOutputData on Leave.
        /// </summary>
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox outCurveComboBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblDepthShiftUnits;
        /// <summary>
        /// Changing its set retargets only curveComboBox.
        /// </summary>
        private FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton curveSetSelector;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbGainAction;
        private System.Windows.Forms.ComboBox cbTimeUnits;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbTxRxOrderChoice;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudMagDec;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnMagDecFromWH;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown nudToolOD;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Its text starts as top8rx and doubles as the toggle's state.
        /// </summary>
        private System.Windows.Forms.Button btnRxEasyToggle;
        /// <summary>
        /// Opens the Seg-Y export for the selected mode of the working copy.
        /// </summary>
        private System.Windows.Forms.Button btnExport;
    }
}
