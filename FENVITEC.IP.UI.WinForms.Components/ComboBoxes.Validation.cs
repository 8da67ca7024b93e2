using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UI.WinForms.Components.ComboBoxes
{
    /// <summary>A curve list's grouping and change notice, and the check that its text names a curve.</summary>
    public partial class CurveComboBox
    {
        /// <summary>Lists the curves under their curve sets; the list shows each curve's full name either way.</summary>
        [DefaultValue(false)]
        public bool ShowCurveGroups { get; set; }

        /// <summary>Raised when another curve is chosen from the list.</summary>
        public event EventHandler Change;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (Change != null)
                Change(this, EventArgs.Empty);
        }
    }

    public static partial class CurveComboHelper
    {
        /// <summary>Lists all the well's curves and selects the given curve, or the curve of that name.</summary>
        public static void PopulateCurveBox(CurveComboBox comboBox, IWell well, ICurve selectedCurve, string selectedCurveName)
        {
            PopulateCurveBox(comboBox, well, selectedCurve, selectedCurveName, null);
        }

        /// <summary>
        /// True when the box is empty or its text names a curve of its well (by name or as
        /// "CurveSet:Curve"); otherwise the text shows in red.
        /// </summary>
        public static bool ValidateCurveBox(ComboBox comboBox)
        {
            string text = comboBox.Text.Trim();
            var curveBox = comboBox as CurveComboBox;
            IWell well = curveBox == null ? null : curveBox.SelectedWell;
            bool valid = text == "" || comboBox.Items.OfType<ICurve>().Any(c => string.Equals(c.FullName, text, StringComparison.OrdinalIgnoreCase))
                || (well != null && well.FindCurve(text) != null);
            comboBox.ForeColor = valid ? System.Drawing.SystemColors.WindowText : System.Drawing.Color.Red;
            return valid;
        }

        /// <summary>As ValidateCurveBox, marking a text that names no curve with the error provider.</summary>
        public static bool ValidateCurveBox(ComboBox comboBox, ErrorProvider errorProvider)
        {
            bool valid = ValidateCurveBox(comboBox);
            errorProvider.SetError(comboBox, valid ? "" : "The well has no curve " + comboBox.Text.Trim());
            return valid;
        }
    }
}
