/*
 * Gathers a filter's settings and raises events for the owner to act on. Apply first checks a
 * weighted filter's weight count, then raises ApplyFilter while the form is open, so the owner can
 * read FilterType, FilterLevels and GetUserWeights. Only then does it set DialogResult to OK. Save
 * and Load open the chosen file, raise SaveFilter or LoadFilter with its stream, and close the
 * stream once the handlers return. Handlers must therefore do all their writing or reading inside
 * the event.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms.Interpretations.FormationTester
{
    /// <summary>Carries the stream a filter is saved to or loaded from.</summary>
    public class FilterDataEventArgs : EventArgs
    {
        public FilterDataEventArgs(Stream dataStream)
        {
            DataStream = dataStream;
        }

        /// <summary>
        /// Open only while the event is raised; the form disposes it when the handlers return.
        /// </summary>
        public Stream DataStream { get; private set; }
    }

    /// <summary>
    /// Chooses a smoothing filter for formation-tester data: its type (Average, Median or
    /// Weighted), its levels (the points taken on each side of a point) and, for a weighted
    /// filter, the weights of the 2 * levels + 1 points. Apply hands the choice to the owner
    /// (ApplyFilter); Save and Load write and read a filter file through the owner (SaveFilter,
    /// LoadFilter); Help asks the owner for the help topic HelpID (OnHelp).
    /// </summary>
    public class FilterForm : Form
    {
        /// <summary>
        /// Their order is the combo box's order, so FilterType's setter finds the index here;
        /// "Weighted" is also compared by exact text elsewhere.
        /// </summary>
        public static readonly string[] FilterTypes = { "Average", "Median", "Weighted" };

        private readonly ComboBox cboType = new ComboBox { Left = 100, Top = 12, Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Levels run from 1 to 50, so a weighted filter takes 3 to 101 weights.
        /// </summary>
        private readonly NumericUpDown numLevels = new NumericUpDown { Left = 100, Top = 42, Width = 60, Minimum = 1, Maximum = 50, Value = 1 };
        private readonly TextBox txtWeights = new TextBox { Left = 100, Top = 72, Width = 260 };
        private readonly Button btnApply = new Button { Left = 12, Top = 110, Width = 75, Text = "&Apply" };
        private readonly Button btnSave = new Button { Left = 93, Top = 110, Width = 75, Text = "&Save..." };
        private readonly Button btnLoad = new Button { Left = 174, Top = 110, Width = 75, Text = "&Load..." };
        private readonly Button btnHelp = new Button { Left = 255, Top = 110, Width = 50, Text = "&Help" };
        private readonly Button btnClose = new Button { Left = 311, Top = 110, Width = 50, Text = "&Close", DialogResult = DialogResult.Cancel };

        public FilterForm()
        {
            Text = "Filter";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // One chained assignment sets all three to false.
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // The form opens at its Location rather than centred.
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(374, 146);
            cboType.Items.AddRange(FilterTypes);
            // Average is the default; this runs before the SelectedIndexChanged handler is
            // attached, so that handler does not fire for it.
            cboType.SelectedIndex = 0;
            Controls.AddRange(new Control[]
            {
                new Label { Left = 12, Top = 15, Width = 85, Text = "Filter type" }, cboType,
                new Label { Left = 12, Top = 45, Width = 85, Text = "Levels" }, numLevels,
                new Label { Left = 12, Top = 75, Width = 85, Text = "Weights" }, txtWeights,
                btnApply, btnSave, btnLoad, btnHelp, btnClose
            });
            CancelButton = btnClose;
            // Weights can be typed only for a weighted filter.
            cboType.SelectedIndexChanged += (sender, e) => txtWeights.Enabled = FilterType == "Weighted";
            // Needed because setting the first selection did not run the handler above, and
            // Average takes no weights.
            txtWeights.Enabled = false;
            btnApply.Click += btnApply_Click;
            btnSave.Click += btnSave_Click;
            btnLoad.Click += btnLoad_Click;
            // Without a subscriber the Help button does nothing.
            btnHelp.Click += (sender, e) => OnHelp?.Invoke(this, HelpID);
        }

        public event EventHandler ApplyFilter;

        public event EventHandler<FilterDataEventArgs> SaveFilter;

        public event EventHandler<FilterDataEventArgs> LoadFilter;

        /// <summary>
        /// The handler receives the form and HelpID.
        /// </summary>
        public event EventHandler<int> OnHelp;

        public int HelpID { get; set; }

        public string FilterType
        {
            get { return (string)cboType.SelectedItem; }
            set
            {
                // Matched case-insensitively: "median" selects Median, while an unknown name such
                // as "Gaussian" leaves the choice unchanged. A new index raises
                // SelectedIndexChanged, which updates the weights box.
                int index = Array.FindIndex(FilterTypes, t => string.Equals(t, value, StringComparison.OrdinalIgnoreCase));
                if (index >= 0)
                    cboType.SelectedIndex = index;
            }
        }

        public int FilterLevels
        {
            get { return (int)numLevels.Value; }
            // Clamped to the control's range: 0 becomes 1 and 80 becomes 50, so no out-of-range
            // exception is raised.
            set { numLevels.Value = Math.Max(numLevels.Minimum, Math.Min(numLevels.Maximum, value)); }
        }

        /// <summary>The weights typed in, separated by spaces or semicolons; those that are not numbers are left out.</summary>
        public double[] GetUserWeights()
        {
            // Separators are space, semicolon and tab, and numbers parse in the current culture.
            // For example, "1 2;x 1" gives [1, 2, 1], the "x" being dropped.
            return txtWeights.Text.Split(new[] { ' ', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(w => { double v; return double.TryParse(w, NumberStyles.Float, CultureInfo.CurrentCulture, out v) ? (double?)v : null; })
                .Where(v => v.HasValue).Select(v => v.Value).ToArray();
        }

        public void SetUserWeights(double[] weights)
        {
            // Written space-separated in the current culture so GetUserWeights reads the same
            // values back; null clears the box.
            txtWeights.Text = weights == null ? "" : string.Join(" ", weights.Select(w => w.ToString(CultureInfo.CurrentCulture)));
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // For 2 levels a weighted filter needs 5 weights, and unparsable entries do not count
            // toward them; other filter types skip the check.
            if (FilterType == "Weighted" && GetUserWeights().Length != 2 * FilterLevels + 1)
            {
                MessageBox.Show(this, string.Format("A weighted filter of {0} levels takes {1} weights.", FilterLevels, 2 * FilterLevels + 1), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Raised before DialogResult is set, so the owner reads the values while the form is
            // still open.
            ApplyFilter?.Invoke(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Filter file|*.flt", Title = "Save Filter" })
            {
                // File.Create replaces an existing file; the stream is disposed once the
                // SaveFilter handlers return.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    using (var stream = File.Create(dialog.FileName))
                        SaveFilter?.Invoke(this, new FilterDataEventArgs(stream));
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Filter file|*.flt", Title = "Load Filter" })
            {
                // Opened read-only and closed once the LoadFilter handlers return.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    using (var stream = File.OpenRead(dialog.FileName))
                        LoadFilter?.Invoke(this, new FilterDataEventArgs(stream));
            }
        }
    }
}
