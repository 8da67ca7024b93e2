/*
 * Binds a grid to the project's OutputCurves list so that labels, curve names and the Output and
 * Visible flags can be edited in place. Editing a curve name is refused, as the edit starts, for
 * curves that do not allow it. The Unit column is read-only and shows the unit's symbol. Each
 * finished cell edit publishes a SettingUpdatedEvent with "COLUMNS".
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Setup
{
    /// <summary>
    /// The project's output curves: the label each result is shown under, the name of the curve
    /// it is written to (where the curve may be renamed), whether it is written and whether the
    /// data view shows it.
    /// </summary>
    public class OutputCurveSettingsEditor : UserControl
    {
        private readonly DataGridView dataGridView;
        private FormationTestingProject _project;

        public OutputCurveSettingsEditor()
        {
            dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false
            };
            // Each column is given a Name so that the event handlers can tell columns apart by
            // name rather than by position.
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Label", HeaderText = "Label", DataPropertyName = "Label", Width = 200 });
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "BaseCurveName", HeaderText = "Curve Name", DataPropertyName = "BaseCurveName", Width = 160 });
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Unit", HeaderText = "Unit", DataPropertyName = "Unit", ReadOnly = true });
            dataGridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IsOutput", HeaderText = "Output", DataPropertyName = "IsOutput" });
            dataGridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Visible", HeaderText = "Visible", DataPropertyName = "Visible" });
            dataGridView.CellFormatting += dataGridView_CellFormatting;
            dataGridView.CellBeginEdit += dataGridView_CellBeginEdit;
            // The event is published after every finished cell edit, whether or not the value
            // changed.
            dataGridView.CellEndEdit += (sender, e) =>
                ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<SettingUpdatedEvent>().Publish(new SettingUpdatedEventArgs("COLUMNS"));
            Controls.Add(dataGridView);
        }

        public FormationTestingProject FormationTestingProject
        {
            get { return _project; }
            set
            {
                _project = value;
                // A BindingSource over the project's list lets edits in the grid go straight into
                // the OutputCurve objects; a null project unbinds the grid.
                dataGridView.DataSource = _project == null ? null : new BindingSource { DataSource = _project.OutputCurves };
            }
        }

        private OutputCurve CurveAt(int row)
        {
            // A row index of -1 stands for the header row, which has no curve, so null is
            // returned.
            return row < 0 ? null : dataGridView.Rows[row].DataBoundItem as OutputCurve;
        }

        /// <summary>A curve's name may be changed only where the output curve allows it.</summary>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            OutputCurve curve = CurveAt(e.RowIndex);
            if (curve != null && dataGridView.Columns[e.ColumnIndex].Name == "BaseCurveName" && !curve.IsEditable)
                e.Cancel = true;
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            OutputCurve curve = CurveAt(e.RowIndex);
            if (curve != null && dataGridView.Columns[e.ColumnIndex].Name == "Unit")
            {
                // The bound value is a unit object, so its Symbol is shown in its place, and a
                // curve with no unit shows an empty cell.
                e.Value = curve.Unit == null ? "" : curve.Unit.Symbol;
                e.FormattingApplied = true;
            }
        }
    }
}
