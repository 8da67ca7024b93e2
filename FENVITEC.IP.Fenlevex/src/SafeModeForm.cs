using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.Fenlevex
{
    /// <summary>
    /// Offered at start-up when the last run did not shut down cleanly: start normally or in safe
    /// mode (the recent databases are not reopened), optionally deleting the Fenlevex
    /// configuration file. Safe mode and the deletion are confirmed first.
    /// </summary>
    public class SafeModeForm : Form
    {
        private readonly RadioButton safeMode;
        private readonly CheckBox deleteConfigFile;

        private SafeModeForm(string workingFolder)
        {
            Text = IpResources.ApplicationShortName + " start-up";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(440, 190);
            var message = new Label
            {
                Bounds = new Rectangle(12, 12, 416, 48),
                Text = IpResources.ApplicationShortName + " did not shut down correctly the last time it ran from " + workingFolder + "."
            };
            var normalMode = new RadioButton { Bounds = new Rectangle(12, 64, 416, 24), Text = "Start in &normal mode", Checked = true };
            safeMode = new RadioButton { Bounds = new Rectangle(12, 88, 416, 24), Text = "Start in &safe mode (recent databases are not reopened)" };
            deleteConfigFile = new CheckBox { Bounds = new Rectangle(12, 116, 416, 24), Text = "&Delete the " + ApplicationInitialiser.FenlevexConfig + " file" };
            var ok = new Button { Bounds = new Rectangle(272, 152, 75, 26), Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Bounds = new Rectangle(353, 152, 75, 26), Text = "Cancel", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { message, normalMode, safeMode, deleteConfigFile, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// None when the user cancels, closes the form or does not confirm; the deletion choice goes
        /// to ApplicationInitialiser.DeleteFenlevexConfigFile.
        /// </summary>
        public static StartupType Display(string workingFolder)
        {
            using (var form = new SafeModeForm(workingFolder))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return StartupType.None;
                var startupType = form.safeMode.Checked ? StartupType.SafeMode : StartupType.NormalMode;
                if ((startupType == StartupType.SafeMode || form.deleteConfigFile.Checked)
                    && MessageBox.Show("Start " + IpResources.ApplicationShortName + " with the options chosen?", form.Text,
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return StartupType.None;
                ApplicationInitialiser.DeleteFenlevexConfigFile = form.deleteConfigFile.Checked;
                return startupType;
            }
        }
    }
}
