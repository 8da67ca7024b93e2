/*
 * Fills a read-only grid with one row per cylindrical section and sorts it with its own comparer.
 * Populate stores the plot element and section types that AddSection passes to the section info
 * generator, clears the rows, adds each section, then re-applies the current sort or defaults to
 * outside diameter, descending. Each row holds the generator's values for four info types,
 * followed by a curve name, an average value and shading settings, or three nulls when no shaded
 * element or curve is found. Sorting puts empty cells after filled ones and compares the diameter,
 * weight and value columns by the first number found in their text.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.WellDiagramControls;
using FENVITEC.IP.Charting.Properties;
using FENVITEC.IP.Logging;
using FENVITEC.IP.Resources.Views.IPTabControl;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace FENVITEC.IP.Charting.WellDiagramCrossSection.Controls
{
    public partial class WellDiagramCrossSectionStatsGrid : UserControl
    {
        /// <summary>
        /// Set by Populate and read by AddSection, so they must be assigned before any row is
        /// built.
        /// </summary>
        private PlotSectionType desiredSectionType = PlotSectionType.MechanicalProperties;
        private PlotElementType desiredPlotElemetType;
        /// <summary>
        /// Matches an optional sign, optional digits ending in the culture's currency decimal
        /// separator, then digits; with "." as separator, "12.5 in" yields "12.5".
        /// </summary>
        private readonly Regex numberRegex;

        public WellDiagramCrossSectionStatsGrid()
        {
            InitializeComponent();
            // The separator is read once from the culture in effect when the control is created.
            numberRegex = new Regex(@"[-+]?(\d*[" + CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + @"])?\d+");
        }

        /// <summary>
        /// Populate the grid with what data is available.
        /// </summary>
        public void Populate(IWell well, IEnumerable<ICylindricalSection> sections, PlotElementType plotElemetType, PlotSectionType sectionType, int dataLevelsDisplayed, IEnumerable<WellDiagramDisplaySettingsItem> displaySettings, GetAverageValueForCurve getAverageValueForCurve)
        {
            desiredPlotElemetType = plotElemetType;
            desiredSectionType = sectionType;

            // Clearing first means repeated calls replace the rows rather than append to them.
            dataGridView.Rows.Clear();

            foreach(ICylindricalSection section in sections)
            {
                AddSection(well, section, displaySettings, getAverageValueForCurve);
            }

            // With no sorted column yet, the grid defaults to outside diameter, descending;
            // otherwise the user's column and direction are kept across repopulation.
            if(dataGridView.SortedColumn == null)
            {
                dataGridView.Sort(columnOutsideDiameter, ListSortDirection.Descending);
            }
            else
            {
                dataGridView.Sort(dataGridView.SortedColumn, dataGridView.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }

            
            // A single data level shows the mid-point value, and any other count shows an average;
            // for example, 3 levels gives "<section type> Average".
            if(dataLevelsDisplayed == 1)
            {
                columnValue.HeaderText = string.Format("{0} at Mid-point", sectionType.PlotSectionTypeAsString());
            }
            else
            {
                columnValue.HeaderText = string.Format("{0} Average", sectionType.PlotSectionTypeAsString());
            }
        }

        /// <summary>
        /// Adds the given section to the view.
        /// </summary>
        private void AddSection(IWell well, ICylindricalSection section, IEnumerable<WellDiagramDisplaySettingsItem> displaySettings, GetAverageValueForCurve getAverageValueForCurve)
        {
            WellDiagramSectionInfoGenerator infoGenerator = new WellDiagramSectionInfoGenerator(section, desiredPlotElemetType, desiredSectionType);
            // Copied into a list so that the curve, value and palette cells can be appended after
            // the generator's values.
            List<object> infoList = new List<object>(infoGenerator.GetInfo(GetInfoTypes()));

            // A null element means the section is not shaded, and the row gets three empty
            // trailing cells.
            IPlotElement shadedElement = WellDiagramTrackElementFilter.ShouldCyclindricalSectionBeShaded(section, displaySettings);
            if (shadedElement != null)
            {
                // A missing array number falls back to 0 before the lookup by number, then by
                // name.
                int topCurveArrNo = (int?)infoGenerator.GetInfo(AppConstants.WellDiagramCrossSection.WellDiagramSectionInfoType.CurveArrayNumber) ?? 0;
                object topCurveNameInfo = infoGenerator.GetInfo(AppConstants.WellDiagramCrossSection.WellDiagramSectionInfoType.CurveName);
                string topCurveName = topCurveNameInfo != null ? topCurveNameInfo.ToString() : null;
                ICurve topCurve = well.FindCurveByNumberThenByName(topCurveArrNo, topCurveName, false);
                if (topCurve != null)
                {
                    // For an array curve, the first display setting whose Id equals the element's
                    // Id supplies the slice; slice 2 of a curve shows as "<name>[2]" with that
                    // slice's average.
                    if (topCurve.XDimension > 1)   // If the curve is an array, give the correct slices
                    {
                        foreach (WellDiagramDisplaySettingsItem ds in displaySettings)
                        {
                            if (shadedElement.Id.ToString() == ds.Id)
                            {
                                infoList.Add(string.Format("{0}[{1}]", topCurve.FullName, ds.CurveXDimension));
                                // "0.0##" keeps one to three decimals, so 2 becomes "2.0" and
                                // 2.34567 becomes "2.346".
                                infoList.Add(string.Format("{0:0.0##}",getAverageValueForCurve(topCurve, ds.CurveXDimension)));
                                break;
                            }
                        }
                    }
                    else
                    {
                        infoList.Add(topCurve.FullName);
                        infoList.Add(string.Format("{0:0.0##}", getAverageValueForCurve(topCurve)));
                    }

                    // The palette cell receives null when the element's plot settings are not
                    // shading settings.
                    infoList.Add(shadedElement.PlotSettings as IShadingPlotSettings);
                }
                else
                {
                    // The three nulls fill the curve, value and palette cells so the row still
                    // spans every column.
                    infoList.Add(null);
                    infoList.Add(null);
                    infoList.Add(null);
                }
            }
            else
            {
                infoList.Add(null);
                infoList.Add(null);
                infoList.Add(null);
            }

            // The cells are filled in column order from the array.
            dataGridView.Rows.Add(infoList.ToArray());
        }

        /// <summary>
        /// Gets the related info types that we want to extract.
        /// </summary>
        private IEnumerable<AppConstants.WellDiagramCrossSection.WellDiagramSectionInfoType> GetInfoTypes()
        {
            yield return AppConstants.WellDiagramCrossSection.WellDiagramSectionInfoType.InnerDiameter;
            yield return AppConstants.WellDiagramCrossSection.WellDiagramSectionInfoType.OuterDiameter;
            yield return AppConstants.WellDiagramCrossSection.WellDiagramSectionInfoType.Weight;
            yield return AppConstants.WellDiagramCrossSection.WellDiagramSectionInfoType.CylindricalType;
        }

        /// <summary>
        /// Called when the context menu is opening.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // GetClipboardContent returns null when nothing is selected, which disables the menu
            // item.
            copyToClipboardToolStripMenuItem.Enabled = dataGridView.GetClipboardContent() != null;
        }

        /// <summary>
        /// Copies the grid contents to the clipboard.
        /// </summary>
        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets header inclusion again just before copying; passing true keeps the copied data
            // on the clipboard after the application exits.
            dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            DataObject content = dataGridView.GetClipboardContent();
            if (content != null)
            {
                Clipboard.SetDataObject(content, true);
            }
        }
        
        /// <summary>
        /// Sorts the grid.
        /// </summary>
        private void dataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Setting Handled makes the grid use SortResult instead of its default comparison.
            e.Handled = true;  // We want to overwrite the sorting to make it work properly
            // A null cell and an empty string both count as empty; two empty cells compare as
            // equal.
            if ((e.CellValue1 == null || string.IsNullOrEmpty(e.CellValue1.ToString()))
                && (e.CellValue2 == null || string.IsNullOrEmpty(e.CellValue2.ToString())))
            {
                e.SortResult = 0;
                return;
            }
            else if (e.CellValue1 == null || string.IsNullOrEmpty(e.CellValue1.ToString()))
            {
                // In ascending order an empty first cell sorts after the second.
                e.SortResult = 1;
                return;
            }
            else if (e.CellValue2 == null || string.IsNullOrEmpty(e.CellValue2.ToString()))
            {
                e.SortResult = -1;
                return;
            }

            // Numeric columns compare parsed numbers, so "9.5" sorts before "12.25" instead of
            // after it as it would by text.
            if (e.Column == columnInsideDiameter
                || e.Column == columnOutsideDiameter
                || e.Column == columnWeight
                || e.Column == columnValue)
            {
                e.SortResult = CompareNumericColumns(e.CellValue1.ToString(), e.CellValue2.ToString());
            }
            else
            {
                // Other columns use the string's culture-sensitive CompareTo.
                e.SortResult = e.CellValue1.ToString().CompareTo(e.CellValue2.ToString());
            }
        }

        /// <summary>
        /// Compares two numeric values that are in the form of a string.
        /// </summary>
        /// <param name="cellValue1">The first value.</param>
        /// <param name="cellValue2">The second value.</param>
        /// <returns>1 if the first value is greater than the second value; 0 if they are equal; -1 if the first value is less than the second value.</returns>
        private int CompareNumericColumns(string cellValue1, string cellValue2)
        {
            // Text containing no number counts as 0, so it sorts among zero values.
            return GetNumberFromString(cellValue1).CompareTo(GetNumberFromString(cellValue2));
        }

        /// <summary>
        /// Converts a string into a number.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>The number.</returns>
        private double GetNumberFromString(string value)
        {
            // Only the first match is used; "-3.2 kg" gives -3.2, and Double.Parse reads it with
            // the current culture.
            string numericValues = numberRegex.Match(value).Value;
            if (!string.IsNullOrEmpty(numericValues))
            {
                return Double.Parse(numericValues);
            }

            return 0.0;
        }

        /// <summary>
        /// The caller supplies the average calculation; non-array curves use the default dimension
        /// 0.
        /// </summary>
        public delegate double GetAverageValueForCurve(ICurve curve, int arrayCurveXDimension = 0);
    }
}
