using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.Charting.PolarPlot;

namespace VarShading
{
    /// <summary>
    /// The polar plot's variable-shading dialog, which VarShadingService starts through the view
    /// manager. It edits a copy of the map scale it is given: the limits and colour of each range
    /// in a grid (a double click on a colour picks another) and whether colours are graduated,
    /// with the scale drawn beside it by PolarPlotMapScaleGrid as it is edited.
    /// </summary>
    public class TPolarPlotShading : Form
    {
        private readonly DataGridView rangesGrid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
        };
        private readonly PolarPlotMapScaleGrid scaleGrid = new PolarPlotMapScaleGrid { Dock = DockStyle.Right, Width = 110, Padding = new Padding(8) };
        private readonly CheckBox graduateColors = new CheckBox { Text = "Graduate colours", AutoSize = true, Location = new Point(8, 12) };
        private readonly PolarPlotMapScale source;

        public TPolarPlotShading(PolarPlotMapScale mapScale, bool enforcePositiveRangeExtent)
        {
            source = mapScale;
            Text = "Polar Plot Shading";
            ClientSize = new Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            rangesGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "From", ValueType = typeof(double) });
            rangesGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "To", ValueType = typeof(double) });
            rangesGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Colour", ReadOnly = true });
            foreach (PolarPlotMapRange range in mapScale.Ranges)
                SetColor(rangesGrid.Rows[rangesGrid.Rows.Add(range.LowerLimit, range.UpperLimit)], range.Color);
            graduateColors.Checked = mapScale.GraduateColors;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(254, 8) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(338, 8) };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            buttons.Controls.AddRange(new Control[] { graduateColors, ok, cancel });
            Controls.AddRange(new Control[] { rangesGrid, scaleGrid, buttons });
            AcceptButton = ok;
            CancelButton = cancel;

            rangesGrid.CellValueChanged += (s, e) => ShowScale();
            rangesGrid.CellDoubleClick += (s, e) =>
            {
                if (e.ColumnIndex != 2 || e.RowIndex < 0)
                    return;
                using (var dialog = new ColorDialog { Color = rangesGrid.Rows[e.RowIndex].Cells[2].Style.BackColor })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        SetColor(rangesGrid.Rows[e.RowIndex], dialog.Color);
                }
            };
            graduateColors.CheckedChanged += (s, e) => ShowScale();
            // With range enforcement, an accepted scale needs each range's upper limit above its lower one.
            FormClosing += (s, e) =>
            {
                if (DialogResult != DialogResult.OK || !enforcePositiveRangeExtent || MapScale.Ranges.All(range => range.Extent > 0))
                    return;
                e.Cancel = true;
                MessageBox.Show(this, "The upper limit of each range must be above its lower limit.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            };
            ShowScale();
        }

        /// <summary>The scale as edited.</summary>
        public PolarPlotMapScale MapScale
        {
            get { return scaleGrid.MapScale; }
        }

        /// <summary>
        /// The entry that VarShadingService calls through the view manager, with its array of owner,
        /// map scale, accepted flag and range enforcement; the map scale and the flag come back in it.
        /// </summary>
        public static void SelectPolarPlotShading(Component owner, ref PolarPlotMapScale mapScale, ref bool selectionAccepted, bool enforcePositiveRangeExtent)
        {
            using (var form = new TPolarPlotShading(mapScale, enforcePositiveRangeExtent))
            {
                selectionAccepted = form.ShowDialog(owner as IWin32Window) == DialogResult.OK;
                if (selectionAccepted)
                    mapScale = form.MapScale;
            }
        }

        private void SetColor(DataGridViewRow row, Color color)
        {
            row.Cells[2].Style.BackColor = row.Cells[2].Style.SelectionBackColor = color;
            ShowScale();
        }

        private void ShowScale()
        {
            var ranges = rangesGrid.Rows.Cast<DataGridViewRow>().Select(row => new PolarPlotMapRange(
                Convert.ToDouble(row.Cells[0].Value), Convert.ToDouble(row.Cells[1].Value), row.Cells[2].Style.BackColor)).ToList();
            scaleGrid.MapScale = new PolarPlotMapScale(ranges, graduateColors.Checked) { ScaleUnits = source.ScaleUnits, ClipValues = source.ClipValues };
        }
    }
}
