/*
 * Shows a dialog that asks for the name and the positive step of a new time curve when a test
 * run's time curve cannot be used. Setting OriginalTimeCurveName fills the message label from the
 * overridable Message and proposes a default name. The OK handler checks both inputs and keeps the
 * dialog open while either is invalid. The caller reads NewTimeCurveName and TimeStep after an OK
 * result. The zero-start subclass changes only the message text.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    /// <summary>
    /// Offers to make a new time curve, one time every step (in seconds) for each pressure sample,
    /// when the test run's time curve cannot be used: it does not rise steadily through each test.
    /// </summary>
    public class GenerateTimeCurveForm : Form
    {
        private readonly Label lblMessage = new Label { Left = 12, Top = 12, Width = 360, Height = 48 };
        private readonly Label lblName = new Label { Left = 12, Top = 68, Width = 120, Text = "New time curve" };
        private readonly TextBox txtName = new TextBox { Left = 140, Top = 65, Width = 232 };
        private readonly Label lblStep = new Label { Left = 12, Top = 98, Width = 120, Text = "Time step (s)" };
        private readonly TextBox txtStep = new TextBox { Left = 140, Top = 95, Width = 100, Text = "1" };
        private readonly Button btnOK = new Button { Left = 216, Top = 130, Width = 75, Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Left = 297, Top = 130, Width = 75, Text = "Cancel", DialogResult = DialogResult.Cancel };
        /// <summary>
        /// Message reads this field, so the label text is set only when OriginalTimeCurveName is
        /// assigned.
        /// </summary>
        private string _originalTimeCurveName;

        public GenerateTimeCurveForm()
        {
            Text = "Generate Time Curve";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(384, 166);
            Controls.AddRange(new Control[] { lblMessage, lblName, txtName, lblStep, txtStep, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
        }

        /// <summary>Why the time curve is to be replaced, naming it.</summary>
        protected virtual string Message
        {
            get { return string.Format("The time curve {0} does not increase through each test. A new time curve can be made with a fixed time step.", _originalTimeCurveName); }
        }

        public string OriginalTimeCurveName
        {
            get { return _originalTimeCurveName; }
            set
            {
                _originalTimeCurveName = value;
                // Message is virtual, so the subclass's wording is used here.
                lblMessage.Text = Message;
                // A name is proposed only if the box is empty, so a name given earlier through
                // NewTimeCurveName is kept; "TIME" would give "TIME_GEN".
                if (string.IsNullOrEmpty(txtName.Text))
                    txtName.Text = value + "_GEN";
            }
        }

        public string NewTimeCurveName
        {
            get { return txtName.Text.Trim(); }
            set
            {
                // Null or empty input is ignored, so the proposed default name stays.
                if (!string.IsNullOrEmpty(value))
                    txtName.Text = value;
            }
        }

        /// <summary>The step between successive times, in seconds.</summary>
        public double TimeStep
        {
            // double.Parse throws on text that is not a number; after an OK result, btnOK_Click
            // has already checked this text.
            get { return double.Parse(txtStep.Text, CultureInfo.CurrentCulture); }
            set { txtStep.Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double step;
            // The step is parsed in the current culture, as the TimeStep getter does; zero and
            // negative steps are rejected as well as unparsable text.
            if (string.IsNullOrEmpty(NewTimeCurveName) || !double.TryParse(txtStep.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out step) || step <= 0)
            {
                MessageBox.Show(this, "Enter a curve name and a time step above zero.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Resetting DialogResult cancels the close that the OK button's DialogResult would
                // cause, so the user can correct the input.
                DialogResult = DialogResult.None;
            }
        }
    }

    /// <summary>Offers a new time curve when the run's time curve does not start at zero in each test.</summary>
    public class GenerateTimeCurveZeroStartForm : GenerateTimeCurveForm
    {
        protected override string Message
        {
            get { return string.Format("The time curve {0} does not start at zero in each test. A new time curve starting at zero can be made with a fixed time step.", OriginalTimeCurveName); }
        }
    }
}
