/*
 * Static helpers for WinForms controls in the synthetic seismic UI. They convert nullable numbers
 * to and from text and fill, read and set combo boxes. They load error-provider icons and a tick
 * bitmap from embedded resources and pick which validation error to show for a control. The curve
 * helpers resolve a curve from a curve combo's text against the wrapped well, then use that curve
 * to set a separate units combo.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.Events;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using PRIRORA.Common.Utils;
using Action = System.Action;


namespace FENVITEC.IP.SyntheticSeismic.UI
{
    public static class UIHelper
    {
        /// <summary>
        /// Embedded manifest resource names; if one does not match, GetManifestResourceStream
        /// returns null and the Icon or Bitmap constructor below throws.
        /// </summary>
        private const string warningIconResourcePath = "FENVITEC.IP.SyntheticSeismic.UI.Resources.warningIcon.ico";
        private const string infoIconResourcePath = "FENVITEC.IP.SyntheticSeismic.UI.Resources.informationIcon.ico";
        private const string tickBitmapResourcePath = "FENVITEC.IP.SyntheticSeismic.UI.Resources.Tick.bmp";
        #region Public Methods

        public static string BlankIfNull<T>(T? nullableValue) where T : struct
        {
            // A null value gives an empty string; otherwise the value's ToString, so 3.5 becomes
            // "3.5" in the current culture.
            return nullableValue == null ? string.Empty : nullableValue.Value.ToString();
        }

        public static double? ParseAsNullableDouble(string stringToParse)
        {
            double outputDouble;
            // Null input is turned into an empty string, which TryParse rejects, so null, empty
            // and unparseable text all give null.
            return double.TryParse(stringToParse ?? string.Empty, out outputDouble) ? (double?)outputDouble : null;
        }

        public static bool TrySetComboBoxStringValue(ComboBox cBox, string value)
        {
            // The value is applied only if it is non-empty and already in the list, because
            // Items.Contains needs an exact Equals match.
            if (string.IsNullOrEmpty(value)) return false;
            if (!cBox.Items.Contains(value)) return false;
            cBox.Text = value;
            return true;
        }

        public static void SetComboBoxStringValue(ComboBox cBox, string value)
        {
            // Unlike TrySetComboBoxStringValue, this does no membership check, so any non-empty
            // text is written; null or empty leaves the combo unchanged.
            if (!string.IsNullOrEmpty(value)) cBox.Text = value;
        }

        public static bool IsValidDoubleValue(string valueToValidate)
        {
            // An empty field counts as valid by parsing "0" instead, so "" gives true and "abc"
            // gives false; null is not mapped and fails TryParse.
            var valueToParse = valueToValidate == string.Empty ? "0" : valueToValidate;

            double result;
            return Double.TryParse(valueToParse, out result);
        }

        public static void InitializeErrorProviders(ErrorProvider infoProvider, ErrorProvider warningProvider)
        {
            var infoIconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(infoIconResourcePath);
            var warningIconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(warningIconResourcePath);

            infoProvider.Icon = new Icon(infoIconStream);
            warningProvider.Icon = new Icon(warningIconStream);
        }

        public static Bitmap InitialiseTickBitmap()
        {
            var tickStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(tickBitmapResourcePath);
            return new Bitmap(tickStream);
        }

        public static ValidationError<T> GetMostProminentValidationError<T>(List<ValidationError<T>> validationErrors, T controlElement) where T : struct
        {
            ValidationError<T> mostProminentValidationError = null;

            // Keeps only errors for this control, groups them by ErrorType and keys the groups by
            // type; GroupBy keeps input order, so First is the earliest error of that type.
            var groupedErrors = validationErrors.Where(e => e.ErrorDescriptor.Equals(controlElement)).GroupBy(e => e.ErrorType).ToDictionary(g => g.Key);
            // Severity order is Error, then Warning, then Information: for [Warning A, Error B,
            // Error C] the result is B, and with no matching errors it stays null.
            if (groupedErrors.ContainsKey(ErrorType.Error))
                mostProminentValidationError = groupedErrors[ErrorType.Error].First();
            else if (groupedErrors.ContainsKey(ErrorType.Warning))
                mostProminentValidationError = groupedErrors[ErrorType.Warning].First();
            else if (groupedErrors.ContainsKey(ErrorType.Information))
                mostProminentValidationError = groupedErrors[ErrorType.Information].First();

            return mostProminentValidationError;
        }

        internal static Icon GetApplicationIcon()
        {
            return Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }

        public static void PopulateComboBoxFromString(this ComboBox comboBox, string acceptedValues)
        {
            // A null string throws here; "m, ft" gives "m" and "ft", while "a,,b" or "" yield
            // empty entries.
            var splittedBins = acceptedValues.Split(',');

            var bins = splittedBins.Select(u => u.Trim()).ToArray();

            comboBox.Items.Clear();

            // The text is cleared with the items so an old value does not stay displayed when it
            // is no longer in the list.
            comboBox.Text = string.Empty;

            foreach (var bin in bins)
            {
                comboBox.Items.Add(bin);
            }
        }

        public static string GetComboBoxUnits(ComboBox comboBox)
        {
            return comboBox.Text;
        }

        public static void SetComboBoxUnits(string units, ComboBox comboBox)
        {
            comboBox.Text = units;
        }

        public static int? GetComboBoxCurveNo(CurveComboBox comboBox, SyntheticSeismicWell well)
        {
            if (well == null)
                return null;

            var curve = GetComboBoxCurve(comboBox, well);

            // A null well or a curve that cannot be resolved from the combo text both give null.
            return curve == null ? (int?)null : curve.ID;
        }

        public static ICurve GetComboBoxCurve(CurveComboBox comboBox, SyntheticSeismicWell well)
        {
            if (well == null)
                return null;

            try
            {
                // The curve is looked up by the combo's displayed text, not by the selected item.
                return well.Well.FindCurve(comboBox.Text, true);
            }
            catch (ArgumentOutOfRangeException)
            {
                // if there's no curve there, just return quietly!
            }

            return null;
        }

        public static void UpdateSelectedCurveUnits(CurveComboBox curveCombo, ComboBox unitsCombo, SyntheticSeismicWell well)
        {
            ICurve curve = GetComboBoxCurve(curveCombo, well);

            if (curve != null)
            {
                // Known units are selected from the list; units not in the list are written as
                // free text so they still show.
                if (unitsCombo.Items.Contains(curve.Units))
                    unitsCombo.SelectedItem = curve.Units;
                else unitsCombo.Text = curve.Units;
            }
        }

        public static void SetComboBoxCurve(int? curveNo, CurveComboBox comboBox, SyntheticSeismicWell workingWell)
        {
            // No null check on workingWell; a curve number makes Populate also receive the curve
            // found by that number.
            if (curveNo.HasValue)
                comboBox.Populate(workingWell.Well, workingWell.Well.FindCurveByNumber(curveNo.Value));
            else comboBox.Populate(workingWell.Well);
        }

        public static void SelectCurveComboBoxItem(int curveNumber, CurveComboBox comboBox, SyntheticSeismicWell workingWell)
        {
            var curve = workingWell.Well.FindCurveByNumber(curveNumber);
            comboBox.SelectedItem = curve;
        }

        public static bool CurveUnitsArePresent(ICurve curve, ComboBox curveUnitsCombo)
        {
            // A null curve counts as present, so this returns false only for a real curve whose
            // units are not in the combo.
            return curve == null || curveUnitsCombo.Items.Contains(curve.Units);
        }

        #endregion
    }
}
