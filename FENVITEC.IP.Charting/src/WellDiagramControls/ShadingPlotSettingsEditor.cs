/*
 * Builds a fixed dialog with a palette selector docked at the top and text boxes for the scale
 * minimum and maximum. All three are filled from an IShadingPlotSettings object. Nothing is
 * written on the OK click itself. The FormClosing handler parses both boxes when the dialog result
 * is OK and writes them, plus any chosen palette file. If either box fails to parse, it keeps the
 * dialog open.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FENVITEC.IP.Charting.Helpers;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace FENVITEC.IP.Charting.WellDiagramControls
{
    /// <summary>
    /// Edits the palette and the scale range of a well-diagram shading; OK writes them back into
    /// the settings, Cancel leaves them as they were.
    /// </summary>
    public class ShadingPlotSettingsEditor : Form
    {
        /// <summary>
        /// Changed in place, and only from OnFormClosing after both numbers have parsed.
        /// </summary>
        private readonly IShadingPlotSettings settings;
        private readonly PaletteSelector paletteSelector = new PaletteSelector { Dock = DockStyle.Top };
        private readonly TextBox minimum = new TextBox();
        private readonly TextBox maximum = new TextBox();

        public ShadingPlotSettingsEditor(IShadingPlotSettings settings)
        {
            this.settings = settings;
            Text = "Scales and Palette";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Width = 320;
            Height = 200;

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.Controls.Add(new Label { Text = "Minimum", AutoSize = true }, 0, 0);
            layout.Controls.Add(minimum, 1, 0);
            layout.Controls.Add(new Label { Text = "Maximum", AutoSize = true }, 0, 1);
            layout.Controls.Add(maximum, 1, 1);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            layout.Controls.Add(ok, 0, 2);
            layout.Controls.Add(cancel, 1, 2);
            Controls.Add(layout);
            // Added after the Fill layout, so the Top-docked selector claims its strip first and
            // the layout fills what is left.
            Controls.Add(paletteSelector);
            AcceptButton = ok;
            CancelButton = cancel;

            // Formats with the current culture, the same culture the parse uses. A value written
            // as "2,5" under a comma-decimal culture therefore reads back as 2.5.
            minimum.Text = settings.MinimumScaleValue.ToString(CultureInfo.CurrentCulture);
            maximum.Text = settings.MaximumScaleValue.ToString(CultureInfo.CurrentCulture);
            paletteSelector.PopulatePaletteCombo(settings.PaletteFileName);
            // The check runs while closing, not on the OK click, so that e.Cancel can stop the
            // close.
            FormClosing += OnFormClosing;
        }

        /// <summary>A range that does not read as two numbers keeps the dialog open.</summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape or the close box do not reach the parse, so the settings stay as they
            // were.
            if (DialogResult != DialogResult.OK)
                return;
            double low, high;
            // NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
            // spaces, but no thousands separator. Under en-US, "1e3" parses as 1000, while "1,000"
            // fails and keeps the dialog open.
            if (!double.TryParse(minimum.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out low)
                || !double.TryParse(maximum.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out high))
            {
                // The dialog stays open with no message shown. Neither value is written unless
                // both parse.
                e.Cancel = true;
                return;
            }
            settings.MinimumScaleValue = low;
            settings.MaximumScaleValue = high;
            // An empty selection keeps the existing palette file name.
            if (!string.IsNullOrEmpty(paletteSelector.SelectedPaletteFileName))
                settings.PaletteFileName = paletteSelector.SelectedPaletteFileName;
        }
    }
}
