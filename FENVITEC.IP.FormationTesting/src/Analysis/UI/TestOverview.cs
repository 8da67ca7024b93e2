/*
 * Shows a test's kind and drawdown count and lets the analyst set its test status, analysis status
 * and comment. The FormationTest setter fills the two drop-down lists from the project's
 * preference lists and shows the test's current values. Each user edit then goes through Update,
 * which writes the value to the test and announces the change by its setting name.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Analysis.UI
{
    /// <summary>
    /// The test being analysed at a glance: its kind and drawdowns, and the statuses and comment
    /// the analyst gives it (from the project's lists of statuses).
    /// </summary>
    public class TestOverview : UserControl
    {
        private readonly Label lblType = new Label { Left = 8, Top = 8, Width = 215 };
        /// <summary>
        /// The list is a drop-down list only, so a status can only be one of the project's values.
        /// </summary>
        private readonly ComboBox cbTestStatus = new ComboBox { Left = 95, Top = 32, Width = 128, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbAnalysisStatus = new ComboBox { Left = 95, Top = 60, Width = 128, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtComment = new TextBox { Left = 8, Top = 106, Width = 215, Height = 60, Multiline = true };
        private FormationTest _test;

        public TestOverview()
        {
            Controls.AddRange(new Control[]
            {
                lblType,
                new Label { Left = 8, Top = 35, Width = 85, Text = "Test status" }, cbTestStatus,
                new Label { Left = 8, Top = 63, Width = 85, Text = "Analysis status" }, cbAnalysisStatus,
                new Label { Left = 8, Top = 88, Width = 85, Text = "Comment" }, txtComment
            });
            // SelectionChangeCommitted fires only on the user's choice, so the setter's own
            // selection does not write back to the test.
            cbTestStatus.SelectionChangeCommitted += (sender, e) => Update("TESTSTATUS", () => _test.TestStatus = (string)cbTestStatus.SelectedItem);
            cbAnalysisStatus.SelectionChangeCommitted += (sender, e) => Update("ANALYSISSTATUS", () => _test.AnalysisStatus = (string)cbAnalysisStatus.SelectedItem);
            // The comment is written once the box loses focus and validates, not on each
            // keystroke.
            txtComment.Validated += (sender, e) => Update("COMMENT", () => _test.Comment = txtComment.Text);
        }

        public FormationTest FormationTest
        {
            get { return _test; }
            set
            {
                // The old test is dropped first, so any Update raised while the controls are
                // refilled finds no test and changes nothing.
                _test = null;
                cbTestStatus.Items.Clear();
                cbAnalysisStatus.Items.Clear();
                if (value != null)
                {
                    // For a test with three drawdowns this reads as the test type followed by "
                    // test, 3 drawdown(s)".
                    lblType.Text = string.Format(CultureInfo.CurrentCulture, "{0} test, {1} drawdown(s)", value.TestType, value.Drawdowns.Count);
                    cbTestStatus.Items.AddRange(value.TestRun.Project.Preferences.TestStatusValues.ToArray());
                    cbAnalysisStatus.Items.AddRange(value.TestRun.Project.Preferences.AnalysisStatusValues.ToArray());
                    cbTestStatus.SelectedItem = value.TestStatus;
                    cbAnalysisStatus.SelectedItem = value.AnalysisStatus;
                    txtComment.Text = value.Comment;
                }
                // Only from here on do the control's edits reach the new test.
                _test = value;
            }
        }

        private void Update(string setting, Action change)
        {
            // Edits made while no test is shown are dropped without an event.
            if (_test == null)
                return;
            change();
            // Listeners learn which value changed from the upper-case setting name, such as
            // COMMENT.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<SettingUpdatedEvent>().Publish(new SettingUpdatedEventArgs(setting));
        }
    }
}
