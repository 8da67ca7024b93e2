/*
 * Shows the result of an update check and lets the user open a newer patch or the update history.
 * The caller sets UpdateState, AutoUpdatesOn and ProgDefsFile before the form loads. OnLoad then
 * fills the message, the list of patches and the history link from UpdateState. Picking a patch
 * shows its notes and enables Download, which opens its address. Changing the check box writes the
 * new choice to ProgDefsFile at once.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.GetIPUpdate
{
    /// <summary>
    /// The result of an update check: the installed version, the updates that are newer (each with
    /// its notes and download), the update history, and the option to check at every start, which
    /// is kept in the ProgDefs file.
    /// </summary>
    class GetIPUpdateForm : Form
    {
        readonly Label messageLabel = new Label { Dock = DockStyle.Top, Height = 40 };
        readonly ListBox updatesList = new ListBox { Dock = DockStyle.Top, Height = 120 };
        readonly TextBox infoText = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        readonly LinkLabel historyLink = new LinkLabel { Dock = DockStyle.Bottom, Text = "Update history" };
        readonly CheckBox autoUpdatesCheckBox = new CheckBox { Dock = DockStyle.Bottom, Text = "Automatically check for updates" };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
        readonly Button closeButton = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
        readonly Button downloadButton = new Button { Text = "Download", Enabled = false };

        public GetIPUpdateForm()
        {
            Name = "GetIPUpdateForm";
            Text = IpResources.ApplicationShortName + " Updates";
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterScreen;
            CancelButton = closeButton;
            buttons.Controls.AddRange(new Control[] { closeButton, downloadButton });
            // infoText comes first so that it is docked last and fills whatever space the top and
            // bottom controls leave.
            Controls.AddRange(new Control[] { infoText, updatesList, messageLabel, historyLink, autoUpdatesCheckBox, buttons });

            updatesList.SelectedIndexChanged += (sender, e) =>
            {
                // When nothing is selected (index -1), SelectedItem is null, so the notes are
                // cleared and Download is disabled.
                IPUpdatePatchObject patch = updatesList.SelectedItem as IPUpdatePatchObject;
                infoText.Text = patch == null ? "" : patch.InfoText;
                downloadButton.Enabled = patch != null;
            };
            // The cast holds because Download is enabled only while a patch is selected.
            downloadButton.Click += (sender, e) => Process.Start(((IPUpdatePatchObject)updatesList.SelectedItem).PatchURL);
            historyLink.LinkClicked += (sender, e) => Process.Start(UpdateState.UpdateHistoryURL);
        }

        /// <summary>
        /// OnLoad reads this without a null check, so it must be set before the form is shown.
        /// </summary>
        public UpdateState UpdateState { get; set; }

        public bool AutoUpdatesOn { get; set; }

        public string ProgDefsFile { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            messageLabel.Text = "Installed " + IpResources.ApplicationShortName + " version " + UpdateState.CurrentSoftwareVersion
                + Environment.NewLine + UpdateState.UserMessage;
            updatesList.Items.AddRange(UpdateState.Items.ToArray());
            if (updatesList.Items.Count > 0)
                updatesList.SelectedIndex = 0;
            // Hiding the link keeps Process.Start from being handed an empty address.
            historyLink.Visible = !string.IsNullOrEmpty(UpdateState.UpdateHistoryURL);
            autoUpdatesCheckBox.Checked = AutoUpdatesOn;
            // Attached once the option shows the file's value, so only the user's change is saved.
            autoUpdatesCheckBox.CheckedChanged += (sender, args) =>
            {
                AutoUpdatesOn = autoUpdatesCheckBox.Checked;
                IPUpdate.UpdateProgDefsFile(AutoUpdatesOn, ProgDefsFile);
            };
        }

        /// <summary>Brings the open form to the front; callable from any thread.</summary>
        public void InvokeMakeTopMost()
        {
            // Invoke runs the block on the form's own thread and waits for it, so the form's
            // handle must already exist.
            Invoke((MethodInvoker)delegate
            {
                TopMost = true;
                Activate();
            });
        }
    }
}
