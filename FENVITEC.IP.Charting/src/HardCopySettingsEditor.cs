/*
 * A user control that loads a hard-copy settings object's width and height into two inch spin
 * boxes and its header and footer flags into check boxes, and writes them back only when
 * UpdateSettings is called. Assigning HardCopySettings fills the boxes and records the
 * height-to-width ratio. With UseFixedRatio set, editing one size box recomputes the other from
 * that ratio. A shared adjusting flag keeps these programmatic writes from triggering each other.
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;

namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// Edits a plot's hard-copy settings: its width and height in inches (kept in proportion when
    /// UseFixedRatio is set) and whether the header and footer are drawn. UpdateSettings writes
    /// the edits back.
    /// </summary>
    public class HardCopySettingsEditor : UserControl
    {
        private readonly NumericUpDown width = NewInches();
        private readonly NumericUpDown height = NewInches();
        private readonly CheckBox header = new CheckBox { Text = "Draw header", AutoSize = true };
        private readonly CheckBox footer = new CheckBox { Text = "Draw footer", AutoSize = true };
        private IHardCopySettings hardCopySettings;
        /// <summary>
        /// True while code writes box values, so the ValueChanged handlers return without calling
        /// KeepRatio.
        /// </summary>
        private bool adjusting;
        /// <summary>
        /// Height divided by width; stays 1 until settings are loaded.
        /// </summary>
        private decimal ratio = 1;

        public HardCopySettingsEditor()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            layout.Controls.Add(new Label { Text = "Width (in)", AutoSize = true }, 0, 0);
            layout.Controls.Add(width, 1, 0);
            layout.Controls.Add(new Label { Text = "Height (in)", AutoSize = true }, 0, 1);
            layout.Controls.Add(height, 1, 1);
            layout.Controls.Add(header, 1, 2);
            layout.Controls.Add(footer, 1, 3);
            Controls.Add(layout);
            width.ValueChanged += (sender, e) => KeepRatio(width, height, true);
            height.ValueChanged += (sender, e) => KeepRatio(height, width, false);
        }

        /// <summary>
        /// Both size boxes take their limits from the width limits of HardCopySettings.
        /// </summary>
        private static NumericUpDown NewInches()
        {
            return new NumericUpDown
            {
                DecimalPlaces = 2,
                Increment = 0.5m,
                Minimum = (decimal)FENVITEC.IP.Charting.HardCopySettings.MinimumWidthInches,
                Maximum = (decimal)FENVITEC.IP.Charting.HardCopySettings.MaximumWidthInches
            };
        }

        public bool UseFixedRatio { get; set; }

        public IHardCopySettings HardCopySettings
        {
            get { return hardCopySettings; }
            set
            {
                hardCopySettings = value;
                if (value == null)
                    return;
                // Keeps loading the width from rescaling the height through KeepRatio before the
                // new ratio is known.
                adjusting = true;
                width.Value = Clamp(width, value.WidthInches);
                height.Value = Clamp(height, value.HeightInches);
                header.Checked = value.DrawHeader;
                footer.Checked = value.DrawFooter;
                // For example, 8 in wide and 10 in high gives a ratio of 1.25; a zero width leaves
                // the ratio at 1.
                ratio = width.Value == 0 ? 1 : height.Value / width.Value;
                adjusting = false;
            }
        }

        private static decimal Clamp(NumericUpDown box, double value)
        {
            // Setting NumericUpDown.Value outside its range throws, so out-of-range stored sizes
            // are pulled to the nearest limit.
            return Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }

        /// <summary>With a fixed ratio, a new width sets the height (and a new height the width).</summary>
        private void KeepRatio(NumericUpDown changed, NumericUpDown other, bool changedIsWidth)
        {
            if (adjusting || !UseFixedRatio)
                return;
            adjusting = true;
            // With ratio 1.25, a width of 6 sets the height to 7.5, and a height of 5 sets the
            // width to 4.
            decimal value = changedIsWidth ? changed.Value * ratio : (ratio == 0 ? changed.Value : changed.Value / ratio);
            // The other box's own ValueChanged fires here but returns at once because adjusting is
            // set.
            other.Value = Math.Max(other.Minimum, Math.Min(other.Maximum, value));
            adjusting = false;
        }

        public void UpdateSettings()
        {
            // Without an assigned settings object the edits are kept only in the controls.
            if (hardCopySettings == null)
                return;
            hardCopySettings.WidthInches = (double)width.Value;
            hardCopySettings.HeightInches = (double)height.Value;
            hardCopySettings.DrawHeader = header.Checked;
            hardCopySettings.DrawFooter = footer.Checked;
        }
    }
}
