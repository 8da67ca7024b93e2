/*
 * Lays out the spherical build-up values as a column of rows, each made of a caption, a text box
 * bound to a member of the base class's source and an optional unit label. The constructor adds
 * the rows in order through AddRow, which keeps the running row index. It then puts the warning
 * label under the last row and calls SetupTextBoxList once every text box exists. Rows marked as
 * results get bold captions over read-only boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Parameters
{
    /// <summary>
    /// The values of the spherical build-up analysis of the selected drawdown: the extrapolated
    /// pressure and gradient that the spherical chart fits, the fluid and formation values, the
    /// rate, and the spherical permeability and mobility they give.
    /// </summary>
    public class SphericalAnalysis : BaseAnalysis
    {
        /// <summary>
        /// Warning shown under the last row; it is empty while the gradient is missing, does not
        /// parse or is negative.
        /// </summary>
        private readonly Label lblInfo = new Label { ForeColor = Color.Red, AutoSize = true };
        private readonly Label lblUnitPermeability = new Label { AutoSize = true };
        private readonly Label lblUnitViscosity = new Label { AutoSize = true };
        /// <summary>
        /// Has no binding of its own; its text is built from the permeability and viscosity unit
        /// labels.
        /// </summary>
        private readonly Label lblUnitMobility = new Label { AutoSize = true };

        public SphericalAnalysis()
        {
            _additionalTitle = "Spherical Build-up ";
            int row = 0;
            AddRow(ref row, "P* Spherical", "SphericalPressure.DisplayValue", UnitLabel("PressureUnits.Symbol"), false);
            // The box is kept so its text can be checked as it changes; this row has no unit
            // label.
            TextBox gradient = AddRow(ref row, "Spherical Buildup Gradient", "SphericalBuildupGradient.DisplayValue", null, false);
            gradient.TextChanged += (sender, e) =>
            {
                double value;
                // A gradient that parses as zero or above, such as 0.5 or 0, shows the warning,
                // while -0.2 or empty text clears it.
                lblInfo.Text = double.TryParse(gradient.Text, out value) && value >= 0 ? "Invalid gradient for permeability calculation" : "";
            };
            lblUnitViscosity.DataBindings.Add(new Binding("Text", source, "SphericalViscosity.DisplayUnit.Symbol", true));
            AddRow(ref row, "Viscosity", "SphericalViscosity.DisplayValue", lblUnitViscosity, false);
            AddRow(ref row, "Porosity", "Porosity.DisplayValue", null, false);
            AddRow(ref row, "Compressibility", "Compressibility.DisplayValue", null, false, "e3");
            AddRow(ref row, "Rate", "Flowrate.DisplayValue", UnitLabel("FlowrateUnits.Symbol"), false);
            lblUnitPermeability.DataBindings.Add(new Binding("Text", userPreferencesBindingSource, "PermeabilityUnits.Symbol", true));
            AddRow(ref row, "Spherical Permeability", "SphericalPermeability.DisplayValue", lblUnitPermeability, true);
            AddRow(ref row, "Spherical Mobility", "SphericalMobility.DisplayValue", lblUnitMobility, true);
            // Eight rows have been added, so row is 8 and the warning sits at 28 + 8 × 24 = 220.
            lblInfo.Location = new Point(12, 28 + row * 24);
            Controls.Add(lblInfo);
            // The mobility unit is the permeability unit, a slash, then the viscosity unit; it is
            // rebuilt whenever either label's text changes.
            EventHandler mobilityUnit = (sender, e) => lblUnitMobility.Text = lblUnitPermeability.Text + "/" + lblUnitViscosity.Text;
            lblUnitPermeability.TextChanged += mobilityUnit;
            lblUnitViscosity.TextChanged += mobilityUnit;
            SetupTextBoxList();
        }

        /// <summary>
        /// A unit label bound to a symbol in the user preferences rather than to the analysed
        /// values.
        /// </summary>
        private Label UnitLabel(string preference)
        {
            var label = new Label { AutoSize = true };
            label.DataBindings.Add(new Binding("Text", userPreferencesBindingSource, preference, true));
            return label;
        }

        /// <summary>
        /// Rows are 24 pixels apart, starting at a top of 28. The caption sits at x 12, the box at
        /// x 170 and the unit at x 256, with caption and unit 3 pixels lower to line up with the
        /// box text. Row 2 therefore has its box at y 76. The row index is advanced for the caller.
        /// </summary>
        private TextBox AddRow(ref int row, string caption, string member, Label unit, bool result, string format = "N3")
        {
            int top = 28 + row * 24;
            var label = new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true };
            if (result)
                label.Font = new Font(Font, FontStyle.Bold);
            var textBox = new TextBox { Location = new Point(170, top), Width = 80, ReadOnly = result };
            // A formatted binding that writes back to the source when the box validates; the
            // default N3 shows three decimals, and the text "double.NaN" is the binding's null
            // value.
            textBox.DataBindings.Add(new Binding("Text", source, member, true, DataSourceUpdateMode.OnValidation, "double.NaN", format));
            Controls.Add(label);
            Controls.Add(textBox);
            if (unit != null)
            {
                unit.Location = new Point(256, top + 3);
                Controls.Add(unit);
            }
            row++;
            return textBox;
        }
    }
}
