using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.Modules.Waveforms.Interfaces;

namespace FENVITEC.IP.Modules.Waveforms.Forms
{
    /// <summary>
    /// <para>
    /// Provides access to the editing mode, the Mode and Slowness selections,
    /// the Auto-Tracking targets and the quick scale of a waveform plot.
    /// </para>
    /// </summary>
    public partial class LogPlotEditingPalette : Form
    {
        // ***** Private Fields *****//
        private const Keys rectangleShortcut = Keys.V;
        private const Keys nullInRectangeShortcut = Keys.C;
        private const Keys nullValuesShortcut = Keys.X;
        private ILogEditingPaletteInterface editingPalette;

        /// <summary>
        /// Initializes a new instance of the LogPlotEditingPalette class.
        /// </summary>
        /// <param name="palette"> The editing palette settings. </param>
        public LogPlotEditingPalette(ILogEditingPaletteInterface palette)
        {
            // ** Sanity Checker **//
            if (palette == null)
            {
                // With a null palette nothing is built or shown and editingPalette stays null, so
                // the form is left without controls or event wiring.
                return;
            }

            // The field must be set before InitializeUI, because setting Checked there raises the
            // CheckedChanged handlers, which write straight back to editingPalette.
            editingPalette = palette;
            InitializeComponent();
            InitializeUI();
            // Subscribing only after the first sync keeps any change event raised by those
            // write-backs from re-running InitializeUI mid-sync.
            SubscribeToEvents();
            // Constructing the palette also shows it as a modeless window.
            Show();
        }

        // ***** UI Controls ***** //
        #region

        /// <summary>
        /// Update the UI.
        /// </summary>
        private void InitializeUI()
        {
            // The designer sets TopMost to true. The box reacts to Click, not CheckedChanged, so
            // setting Checked here never writes TopMost back.
            cbThisWindowIsAlwaysOnTop.Checked = TopMost;

            // A standalone box, so it follows the palette's flag both ways.
            cbWriteMatchingAmplitudeCurve.Checked = editingPalette.WriteMatchingAmplitudeCurve;

            // Only true flags are applied. The mode buttons share the form as their container, so
            // checking one unchecks the others and their handlers write false back. If several
            // flags are true, the last one checked here wins, in this order: rectangle, guided,
            // free, down, up, null values, null in range.
            if (editingPalette.UseRectangleSelection == true)
            {
                btnRectangleSelector.Checked = editingPalette.UseRectangleSelection;
            }

            if (editingPalette.UseGuidedPencilSelection == true)
            {
                btnGuidedPencilSelector.Checked = editingPalette.UseGuidedPencilSelection;
            }

            if (editingPalette.UseFreePencilSelection == true)
            {
                btnFreePencilDraw.Checked = editingPalette.UseFreePencilSelection;
            }

            if (editingPalette.UsePeakTrackDownSelection == true)
            {
                btnPeakTrackDownhole.Checked = editingPalette.UsePeakTrackDownSelection;
            }

            if (editingPalette.UsePeakTrackupSelection == true)
            {
                btnPeakTrackUphole.Checked = editingPalette.UsePeakTrackupSelection;
            }

            if (editingPalette.UseNullValuesSelection == true)
            {
                btnNullAllValuesInDepthRange.Checked = editingPalette.UseNullValuesSelection;
            }

            if (editingPalette.UseNullInRangeSelection == true)
            {
                btnNullValuesIfInDepthAndSlownessRange.Checked = editingPalette.UseNullInRangeSelection;
            }

            // The target buttons are grouped inside gbTarget, apart from the mode buttons. If more
            // than one target flag is true, Trough wins because it is checked last.
            if (editingPalette.TrackingTargetPeak == true)
            {
                btnTrackPeak.Checked = editingPalette.TrackingTargetPeak;
            }

            if (editingPalette.TrackingTargetZero == true)
            {
                btnTrackZero.Checked = editingPalette.TrackingTargetZero;
            }

            if (editingPalette.TrackingTargetTrough == true)
            {
                btnTrackTrough.Checked = editingPalette.TrackingTargetTrough;
            }


            // Sync waveform mode options
            if (editingPalette.WaveformChoices != null)
            {
                // The combo is rebuilt on every sync, so choices dropped by the palette disappear
                // and none are duplicated. It is hidden in the designer but still kept in sync.
                cbWaveformModeSelector.Items.Clear();

                // Add the choices
                foreach (var choice in editingPalette.WaveformChoices)
                {
                    // Null or empty choices are not offered.
                    if (!string.IsNullOrEmpty(choice))
                    {
                        cbWaveformModeSelector.Items.Add(choice);
                    }
                }

                // get the index of the selected choice
                cbWaveformModeSelector.SelectedIndex = string.IsNullOrEmpty(editingPalette.SelectedWaveforms) ? -1 : cbWaveformModeSelector.Items.IndexOf(editingPalette.SelectedWaveforms);
            }

            // Sync slowness option
            if (editingPalette.SlownessChoices != null)
            {
                // Rebuilt on every sync, the same way as the mode combo.
                cbSlownessTypeSelector.Items.Clear();

                // Add the choices
                foreach (var choice in editingPalette.SlownessChoices)
                {
                    if (!string.IsNullOrEmpty(choice))
                    {
                        cbSlownessTypeSelector.Items.Add(choice);
                    }
                }

                // get the index of the selected choice
                cbSlownessTypeSelector.SelectedIndex = string.IsNullOrEmpty(editingPalette.SelectedSlownessType) ? -1 : cbSlownessTypeSelector.Items.IndexOf(editingPalette.SelectedSlownessType);
            }

            // Sync scale values
            if (tbLeftScale.Text != editingPalette.LeftScale.ToString("0.#"))
            {
                // "0.#" keeps at most one decimal: 12.34 shows as "12.3" and 5 shows as "5".
                // Setting Text raises TextChanged, which parses the text back into LeftScale, so
                // 12.34 is stored as 12.3. The comparison above skips that write when the text
                // already matches.
                tbLeftScale.Text = editingPalette.LeftScale.ToString("0.#");
            }
            if (tbRightScale.Text != editingPalette.RightScale.ToString("0.#"))
            {
                tbRightScale.Text = editingPalette.RightScale.ToString("0.#");
            }
        }

        #endregion

        // ----- Control Changed Event Handlers ------//
        #region

        /// <summary>
        /// Use rectangle as editing mode.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnRectangleSelector_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.UseRectangleSelection = btnRectangleSelector.Checked;
            // Only rectangle, guided pencil, track down and track up touch gbTarget. Moving to
            // free drawing or a null mode leaves it disabled by the handler of the mode being
            // unchecked.
            gbTarget.Enabled = btnRectangleSelector.Checked;
        }

        /// <summary>
        /// Use Guided Pencil as editing mode.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnGuidedPencilSelector_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.UseGuidedPencilSelection = btnGuidedPencilSelector.Checked;
            gbTarget.Enabled = btnGuidedPencilSelector.Checked;
        }

        /// <summary>
        /// Use Pencil Drawing as editing mode.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnFreePencilDraw_CheckedChanged(object sender, EventArgs e)
        {
            // Free drawing leaves gbTarget as the previous mode's unchecking set it.
            editingPalette.UseFreePencilSelection = btnFreePencilDraw.Checked;
        }

        /// <summary>
        /// Use PeakTrack as editing mode.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnPeakTrackDownhole_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.UsePeakTrackDownSelection = btnPeakTrackDownhole.Checked;
            gbTarget.Enabled = btnPeakTrackDownhole.Checked;
        }

        /// <summary>
        /// Use PeakTrack as editing mode.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnPeakTrackUphole_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.UsePeakTrackupSelection = btnPeakTrackUphole.Checked;
            gbTarget.Enabled = btnPeakTrackUphole.Checked;
        }

        /// <summary>
        /// Use NullAllValuesInDeptRange as editing mode.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnNullAllValuesInDepthRange_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.UseNullValuesSelection = btnNullAllValuesInDepthRange.Checked;
        }

        /// <summary>
        /// Use NullValuesIfInDepthAndSlownessRange as editing mode.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnNullValuesIfInDepthAndSlownessRange_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.UseNullInRangeSelection = btnNullValuesIfInDepthAndSlownessRange.Checked;
        }

        /// <summary>
        /// Whether in creation of a -999 creation we want to also write Amplitude curve.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void cbWriteMatchingAmplitudeCurve_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.WriteMatchingAmplitudeCurve = cbWriteMatchingAmplitudeCurve.Checked;
        }

        /// <summary>
        /// Whether the window should always be on top.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void cbThisWindowIsAlwaysOnTop_Click(object sender, EventArgs e)
        {
            // By the time Click fires, the box has already toggled, so Checked holds the new
            // state.
            TopMost = cbThisWindowIsAlwaysOnTop.Checked;
        }

        /// <summary>
        /// The Left Scale change event.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void tbLeftScale_TextChanged(object sender, EventArgs e)
        {
            double value;
            // Text that does not parse, such as "", "-" or "1e", is ignored, and the palette keeps
            // the last valid value. Parsing and the "0.#" formatting both use the current culture.
            if (double.TryParse(tbLeftScale.Text, out value))
            {
                editingPalette.LeftScale = value;
            }
        }

        /// <summary>
        /// The Right Scale change event.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void tbRightScale_TextChanged(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(tbRightScale.Text, out value))
            {
                editingPalette.RightScale = value;
            }
        }

        /// <summary>
        /// The Slowness Type selected event.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void cbSlownessTypeSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The palette is written only on a real change, so a resync that reselects the same
            // item writes nothing back. SelectedItem is null when nothing is selected.
            if (editingPalette.SelectedSlownessType != (string)cbSlownessTypeSelector.SelectedItem)
            {
                editingPalette.SelectedSlownessType = (string)cbSlownessTypeSelector.SelectedItem;
            }
        }

        /// <summary>
        /// The Mode Selected event.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void cbWaveformModeSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The palette is written only on a real change, as for the slowness combo.
            if (editingPalette.SelectedWaveforms != (string)cbWaveformModeSelector.SelectedItem)
            {
                editingPalette.SelectedWaveforms = (string)cbWaveformModeSelector.SelectedItem;
            }
        }

        /// <summary>
        /// Auto Tracking Target event.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnTrackPeak_CheckedChanged(object sender, EventArgs e)
        {
            // Checking another target unchecks this one, which raises this handler with false, so
            // the palette's target flags stay exclusive.
            editingPalette.TrackingTargetPeak = btnTrackPeak.Checked;
        }

        /// <summary>
        /// Auto Tracking Target Zero event.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnTrackZero_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.TrackingTargetZero = btnTrackZero.Checked;
        }

        /// <summary>
        /// Auto Tracking Target Trough event.
        /// </summary>
        /// <param name="sender"> The Whatever calling the event. </param>
        /// <param name="e"> The Arguments. </param>
        private void btnTrackTrough_CheckedChanged(object sender, EventArgs e)
        {
            editingPalette.TrackingTargetTrough = btnTrackTrough.Checked;
        }

        #endregion

        // ------- Event Calls ------ //
        #region
        /// <summary>
        /// Subscribes to the palette's property change event.
        /// </summary>
        private void SubscribeToEvents()
        {
            // The palette now holds a reference to this form until UnSubscribeFromEvents runs on
            // close.
            editingPalette.EditingPalletePropertiesChanged += ModelPropertiesUpdated;
        }

        /// <summary>
        /// UnSubscribes from all intrested events.
        /// </summary>
        private void UnSubscribeFromEvents()
        {
            editingPalette.EditingPalletePropertiesChanged -= ModelPropertiesUpdated;
        }

        /// <summary>
        /// Interpret and handle changes to model state.
        /// </summary>
        /// <param name="sender"> The sender of the event. </param>
        /// <param name="e"> The arguments associated with this change. </param>
        private void ModelPropertiesUpdated(object sender, EventArgs e)
        {
            // Every palette change resyncs the whole window. Setting Checked to its current value
            // raises no CheckedChanged, so only the controls that really changed write back.
            InitializeUI();
        }

        /// <summary>
        /// Notify the palette that this window was selected.
        /// </summary>
        /// <param name="sender"> The object triggering the event.</param>
        /// <param name="e"> The arguments for the event.</param>
        private void LogPlotEditingPalette_Activated(object sender, EventArgs e)
        {
            // This runs on every activation, not only the first.
            editingPalette.WindowSelected();
        }

        /// <summary>
        /// Unsubscribe, reset the cursor and release the window once closed.
        /// </summary>
        /// <param name="sender"> The object triggering the event.</param>
        /// <param name="e"> The arguments for the event.</param>
        private void LogPlotEditingPalette_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribe before disposing, so that later palette changes no longer call
            // InitializeUI on this form.
            UnSubscribeFromEvents();
            Cursor = Cursors.Default;
            Dispose();
        }

        #endregion

        // ----- Key Strokes Hooker ------//   
        #region
        /// <summary>
        /// Inner Class allowing custom key response.
        /// </summary>
        private class HookKeyStrokes
        {
            public const int WM_HOTKEY = 0x312;
            List<Keys> keyList;
            IntPtr hWnd;
            int id;

            /// <summary>
            /// Registers a system wide hot key for a window.
            /// </summary>
            /// <param name="hWnd"> The window handle.</param>
            /// <param name="id"> The hot key identifier.</param>
            /// <param name="fsModifiers"> The modifier flags.</param>
            /// <param name="vk"> The virtual key code.</param>
            /// <returns> Whether the hot key was registered.</returns>
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            static private extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

            /// <summary>
            /// Unregisters a hot key of a window.
            /// </summary>
            /// <param name="hWnd"> The window handle.</param>
            /// <param name="id"> The hot key identifier.</param>
            /// <returns> Whether the hot key was unregistered.</returns>
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            static private extern bool UnregisterHotKey(IntPtr hWnd, int id);

            /// <summary>
            /// Initializes a new instance of the HookKeyStrokes class.
            /// Registers a hot key for each key on the form's window.
            /// </summary>
            /// <param name="list"> the list.</param>
            /// <param name="form"> the form.</param>
            internal HookKeyStrokes(List<Keys> list, Form form)
            {
                if (list == null || form == null)
                {
                    return;
                }

                // This is a copy, so later edits to the caller's list do not change which keys get
                // unregistered.
                keyList = new List<Keys>(list);
                // Reading Handle creates the window handle if it does not exist yet.
                hWnd = form.Handle;
                id = hWnd.ToInt32();

                foreach (Keys key in list)
                {
                    // The id is the key code XOR the window handle, which gives each key on this
                    // window its own id. For example, Keys.V (0x56) on handle 0x1000 gives 0x1056.
                    // UnHookKeyStrokes recomputes the same id to unregister it.
                    id = (int)key ^ hWnd.ToInt32();
                    RegisterHotKey(hWnd, id, 0x4000, (int)key);
                }
            }

            /// <summary>
            /// Untie the inner class.
            /// </summary>
            internal void UnHookKeyStrokes()
            {
                foreach (Keys key in keyList)
                {
                    // This must match the id formula used at registration, or the hot key stays
                    // registered.
                    id = (int)key ^ hWnd.ToInt32();
                    UnregisterHotKey(hWnd, id);
                }
            }
        }
        #endregion
    }

}
