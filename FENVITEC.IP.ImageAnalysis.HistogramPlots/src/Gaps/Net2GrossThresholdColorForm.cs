/*
 * Shows one grid row per threshold colour of a HistogramPlotSettings, with the class name in an
 * editable first column and the colour as the background of the read-only second cell. Clicking a
 * colour cell opens a ColorDialog seeded with that colour and keeps the new choice only on OK.
 * Nothing reaches the settings until UpdateSettings is called; the OK and Cancel buttons only
 * close the form with their DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    /// <summary>
    /// Names and colours of the net-to-gross classes, one row a class; a click on a colour picks
    /// another. UpdateSettings writes them back to the histogram plot's settings.
    /// </summary>
    public class Net2GrossThresholdColorForm : Form
    {
        private readonly HistogramPlotSettings settings;
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public Net2GrossThresholdColorForm(HistogramPlotSettings settings)
        {
            this.settings = settings;
            Text = "Net to Gross Classes";
            ClientSize = new Size(320, 220);
            StartPosition = FormStartPosition.CenterParent;
            grid.Columns.Add("Name", "Class");
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Colour", HeaderText = "Colour", ReadOnly = true });
            // Rows follow ThresholdsColors, and a colour with no matching entry in ThresholdsNames
            // gets an empty name. For example, three colours and two names give a third row named
            // "".
            for (int i = 0; i < settings.ThresholdsColors.Count; i++)
            {
                int row = grid.Rows.Add(i < settings.ThresholdsNames.Count ? settings.ThresholdsNames[i] : "", "");
                grid.Rows[row].Cells[1].Style.BackColor = settings.ThresholdsColors[i];
            }
            grid.CellClick += Grid_CellClick;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void UpdateSettings()
        {
            var colors = new List<Color>();
            // Rows can't be added or deleted, so the row count still equals the colour count from
            // construction and the colour list keeps its length. Names are written back only where
            // a name slot already exists, so ThresholdsNames never grows.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                colors.Add(grid.Rows[i].Cells[1].Style.BackColor);
                if (i < settings.ThresholdsNames.Count)
                    settings.ThresholdsNames[i] = Convert.ToString(grid.Rows[i].Cells[0].Value);
            }
            settings.ThresholdsColors = colors;
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks on the header row (RowIndex -1) and on the name column.
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
                return;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[1];
            using (var dialog = new ColorDialog { Color = cell.Style.BackColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    cell.Style.BackColor = dialog.Color;
            }
        }
    }
}
