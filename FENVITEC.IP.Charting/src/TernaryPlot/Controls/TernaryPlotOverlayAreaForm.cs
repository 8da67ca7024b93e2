/*
 * Builds a fixed-size dialog whose grid has a text box, two colour pickers and the buttons, all
 * filled from a ChartPolygon. Only the OK button's Click handler copies the three values back.
 * Cancel or the window's close box therefore leaves the polygon as it was.
 */
using System.Windows.Forms;
using FENVITEC.IP.UI.WinForms.Components;
using PRIRORA.Common.Charting.General;

namespace FENVITEC.IP.Charting.TernaryPlot.Controls
{
    /// <summary>Edits an overlay area's label and its fill and label colours; OK writes them into the area.</summary>
    public class TernaryPlotOverlayAreaForm : Form
    {
        /// <summary>
        /// Edited in place. The caller sees the new values through its own reference once OK is
        /// pressed.
        /// </summary>
        private readonly ChartPolygon area;
        private readonly TextBox label = new TextBox { Width = 200 };
        private readonly ColorPicker fillColor = new ColorPicker { Width = 60 };
        private readonly ColorPicker textColor = new ColorPicker { Width = 60 };

        public TernaryPlotOverlayAreaForm(ChartPolygon area)
        {
            this.area = area;
            Text = "Overlay Area";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Width = 320;
            Height = 200;

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.Controls.Add(new Label { Text = "Label", AutoSize = true }, 0, 0);
            layout.Controls.Add(label, 1, 0);
            layout.Controls.Add(new Label { Text = "Fill colour", AutoSize = true }, 0, 1);
            layout.Controls.Add(fillColor, 1, 1);
            layout.Controls.Add(new Label { Text = "Label colour", AutoSize = true }, 0, 2);
            layout.Controls.Add(textColor, 1, 2);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            layout.Controls.Add(ok, 0, 3);
            layout.Controls.Add(cancel, 1, 3);
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;

            // Loads the current values into the controls. The lambda below reads them back on OK.
            label.Text = area.Text;
            fillColor.Color = area.Color;
            textColor.Color = area.TextColour;
            // Pressing Enter also goes through this handler, because the AcceptButton performs a
            // click on OK. The values are written before the OK DialogResult closes the dialog.
            ok.Click += (sender, e) =>
            {
                area.Text = label.Text;
                area.Color = fillColor.Color;
                area.TextColour = textColor.Color;
            };
        }
    }
}
