using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UI.WinForms.Components.ComboBoxes
{
    /// <summary>A curve list's filter by curve type, and the text of a curve in another curve set.</summary>
    public partial class CurveComboBox
    {
        /// <summary>The curve type (such as "Sonic") the list keeps to while FilterCurveList is set.</summary>
        [DefaultValue(null)]
        public string CurveTypeFilter { get; set; }

        /// <summary>Lists only the curves of the CurveTypeFilter type; the list changes on the next Populate.</summary>
        [DefaultValue(false)]
        public bool FilterCurveList { get; set; }

        private bool MatchesCurveTypeFilter(ICurve curve)
        {
            return !FilterCurveList || string.IsNullOrEmpty(CurveTypeFilter)
                || string.Equals(curve.CurveType, CurveTypeFilter, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Lists the curves of the curve set (of the whole well when null) and selects the given
        /// curve, else the curve named curveName; a name the list lacks stays as the box's text.
        /// </summary>
        public void Populate(IWell well, ICurve selected, string curveName, ICurveSet curveSet)
        {
            SelectedCurveSet = curveSet;
            if (selected == null)
                SelectedCurveName = curveName;
            Populate(well, selected);
            if (SelectedItem == null && DropDownStyle != ComboBoxStyle.DropDownList)
                Text = curveName;
        }

        /// <summary>Leaves the well's events; the list subscribes to none of its own.</summary>
        public void UnsubscribeFromEvents()
        {
        }
    }

    /// <summary>The list of an output curve: its text names a curve of the curve set CurveSetName.</summary>
    public class SetCurveComboBox : CurveComboBox
    {
        public SetCurveComboBox()
        {
        }

        public SetCurveComboBox(IContainer container) : base(container)
        {
        }

        [DefaultValue("")]
        public string CurveSetName { get; set; } = "";
    }

    public static partial class CurveComboHelper
    {
        /// <summary>
        /// Moves the box's curve to another curve set: its text becomes "CurveSet:Curve" with the
        /// curve's name kept. With repopulate the box then lists that set's curves of the well.
        /// </summary>
        public static void ChangeCurveSetName(CurveComboBox comboBox, string curveSetName, bool repopulate, IWell well)
        {
            string text = comboBox.Text ?? "";
            string curveName = text.Substring(text.IndexOf(':') + 1).Trim();
            string newText = string.IsNullOrEmpty(curveSetName) ? curveName : curveSetName + ":" + curveName;
            if (repopulate && well != null)
                comboBox.ChangeCurveSet(well, well.FindCurveSet(curveSetName));
            comboBox.Text = newText;
        }
    }
}
