using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UI.WinForms.Components.Discriminators
{
    /// <summary>
    /// Edits a discriminator set as a grid, one row per condition: a curve of the well and the
    /// range its value must lie in. UpdateSettings writes the rows back into the set.
    /// </summary>
    public class DiscriminatorSetEditor : UserControl
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, RowHeadersVisible = false };
        private readonly DataGridViewComboBoxColumn curveColumn = new DataGridViewComboBoxColumn { HeaderText = "Curve", Width = 140 };

        public DiscriminatorSetEditor()
        {
            grid.Columns.Add(curveColumn);
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Minimum" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Maximum" });
            // Without this handler, a cell value missing from the curve list would raise the
            // grid's error; with it the error is ignored.
            grid.DataError += (sender, e) => e.ThrowException = false;
            Controls.Add(grid);
        }

        public IWell Well { get; private set; }

        public IDiscriminatorSet Discriminators { get; private set; }

        public void Initialise(IWell well, IDiscriminatorSet discriminators)
        {
            Well = well;
            Discriminators = discriminators;
            curveColumn.Items.Clear();
            if (well != null)
                foreach (ICurve curve in well.Curves)
                    curveColumn.Items.Add(curve.FullName);
            grid.Rows.Clear();
            if (discriminators == null)
                return;
            foreach (IDiscriminator discriminator in discriminators)
            {
                // A curve the well lacks is added to the choices, so its cell can still show the
                // name and the condition is kept.
                if (!curveColumn.Items.Contains(discriminator.CurveName))
                    curveColumn.Items.Add(discriminator.CurveName);
                // The bounds are written in the current culture, the same one UpdateSettings
                // parses them with.
                grid.Rows.Add(discriminator.CurveName, discriminator.Minimum.ToString(CultureInfo.CurrentCulture), discriminator.Maximum.ToString(CultureInfo.CurrentCulture));
            }
        }

        /// <summary>Replaces the set's conditions by the complete rows of the grid.</summary>
        public void UpdateSettings()
        {
            if (Discriminators == null)
                return;
            // Commits the cell still being edited, so its value is read below.
            grid.EndEdit();
            // The set is cleared first. Rows with no curve, or with a bound that does not parse,
            // are dropped without notice.
            Discriminators.Clear();
            foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
            {
                string curve = row.Cells[0].Value as string;
                double minimum, maximum;
                if (string.IsNullOrEmpty(curve)
                    || !double.TryParse(Convert.ToString(row.Cells[1].Value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out minimum)
                    || !double.TryParse(Convert.ToString(row.Cells[2].Value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out maximum))
                    continue;
                Discriminators.Add(curve, minimum, maximum);
            }
        }
    }
}
