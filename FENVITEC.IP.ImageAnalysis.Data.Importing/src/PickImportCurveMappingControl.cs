/*
 * A single row that pairs an import column name with a curve of a well. The constructor fills the
 * left drop-down list with the names from CurveTypeHelper.GetImportColumnNames, fills the curve
 * box for the given well and attaches validation to that box. Callers seed the row with SetValues
 * and read it back through GetColumnName and GetCurveName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.Importing.Utils;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;


namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    public partial class PickImportCurveMappingControl : UserControl
    {
        private IWell well;
        private CurveTypeHelper typeHelper = new CurveTypeHelper();

        public PickImportCurveMappingControl(IWell well)
        {
            InitializeComponent();

            this.well = well;
            List<string> propertyNames = typeHelper.GetImportColumnNames();
            foreach (string property in propertyNames)
            {
                cbxProperty.Items.Add(property);
            }

            cbxProperty.Text = "Undefined";

            CurveComboHelper.PopulateCurveBox(curveComboBox, well, null, "");
            HookupCurveBoxEvents(curveComboBox);
        }

        public void SetValues(string columnName, string curveName)
        {
            cbxProperty.Text = columnName;
            curveComboBox.Text = curveName;
        }

        public string GetColumnName()
        {
            return cbxProperty.Text;
        }

        public string GetCurveName()
        {
            // Only the curve name has surrounding spaces trimmed; the column name is returned
            // exactly as shown.
            return curveComboBox.Text.Trim();
        }

        #region Curve Combo Methods


        private void HookupCurveBoxEvents(CurveComboBox combo)
        {
            combo.Validating += new System.ComponentModel.CancelEventHandler(cbxCurveCombo_Validating);
            combo.TextChanged += new EventHandler(cbxCurveCombo_TextChanged);
        }

        /// <summary>
        /// The curve box is checked both when focus leaves it and on every text change, so a typed
        /// name is checked while it is being entered.
        /// </summary>
        protected void cbxCurveCombo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CurveComboHelper.ValidateCurveBox(sender as ComboBox);
        }

        protected void cbxCurveCombo_TextChanged(object sender, EventArgs e)
        {
            CurveComboHelper.ValidateCurveBox(sender as ComboBox);
        }

        #endregion
    }
}
