/*
 * Fills a read-only grid with one statistics row for all displayed data and, in by-zones mode, one
 * row per displayed zone, each holding a depth range and the min, max, mean and standard deviation
 * that RosePlotBinStats computes from the bins. Populate rebuilds every row through AddLineToStats
 * and then sorts. SortCompare orders the numeric columns by parsing the formatted text back into
 * numbers. A context menu copies selected rows, with headers, to the clipboard.
 */
namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Globalization;
  using System.Text.RegularExpressions;
  using System.Windows.Forms;

  using FENVITEC.IP.API;
  using FENVITEC.IP.Charting.RosePlotCurve.Settings;

  public partial class RosePlotCurveStatsGrid : UserControl
  {
    /// <summary>
    /// Matches an optional sign, an optional integer part ending in the culture's currency decimal
    /// separator, then digits; with "." it finds "-3.25" in "-3.25".
    /// </summary>
    private readonly Regex numberRegex;
    /// <summary>
    /// Shows at least one decimal and at most three: 2 becomes "2.0" and 3.14159 becomes "3.142".
    /// </summary>
    private readonly string dataFormatString = "{0:0.0##}";
    private RosePlotBinStats binStats;

    public RosePlotCurveStatsGrid()
    {
      this.InitializeComponent();
      this.numberRegex = new Regex("[-+]?(\\d*[" + CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + "])?\\d+");
      this.binStats = new RosePlotBinStats();
    }

    public void Populate(RosePlotCurveSettings displaySettings, RosePlotBins bins)
    {
      // Each call starts from an empty grid, so the rows reflect only the settings and bins passed
      // in.
      this.dataGridView.Rows.Clear();
      this.AddLineToStats(bins, null, displaySettings);
      if (displaySettings.InteractionSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.ByZones && displaySettings.ZoneSet != null)
      {
        foreach (IZone zone in displaySettings.ZoneSet.Zones)
        {
          this.AddLineToStats(bins, zone, displaySettings);
        }
      }

      // On the first fill no column is sorted yet, so Region descending is used; after that, the
      // user's chosen column and direction are reapplied to the new rows.
      if (this.dataGridView.SortedColumn == null)
      {
        this.dataGridView.Sort(this.columnType, ListSortDirection.Descending);
      }
      else
      {
        this.dataGridView.Sort(this.dataGridView.SortedColumn, this.dataGridView.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
      }
    }

    private void AddLineToStats(RosePlotBins bins, IZone zone, RosePlotCurveSettings displaySettings)
    {
      // When an interaction curve is set, each Region label is prefixed with its full name and " :
      // ".
      string zonePrefix = displaySettings.InteractionSettings.Curve != null ? displaySettings.InteractionSettings.Curve.FullName + " : " : "";
      // Values are added in column order (Region, Top, Bottom, Min, Max, Mean, Std Dev), and
      // Rows.Add places them by position.
      List<string> perZoneData = new List<string>(this.dataGridView.ColumnCount);
      bool isDirectionalRose = displaySettings.RoseStyle == AppConstants.Plots.RosePlot.Style.DIRECTIONAL;

      if (zone == null)
      {
        perZoneData.Add(zonePrefix + "All Displayed");
        perZoneData.Add(string.Format(this.dataFormatString, displaySettings.InteractionSettings.TopDepth));
        perZoneData.Add(string.Format(this.dataFormatString, displaySettings.InteractionSettings.BottomDepth));
        // -1 is passed as the zone index for the all-displayed row.
        perZoneData.Add(string.Format(this.dataFormatString, this.binStats.MinimumValue(bins, isDirectionalRose, -1)));
        perZoneData.Add(string.Format(this.dataFormatString, this.binStats.MaximumValue(bins, isDirectionalRose, -1)));
        perZoneData.Add(string.Format(this.dataFormatString, this.binStats.MeanValue(bins, isDirectionalRose, -1)));
        perZoneData.Add(string.Format(this.dataFormatString, this.binStats.StdDevValue(bins, isDirectionalRose, -1)));
        this.dataGridView.Rows.Add(perZoneData.ToArray());
      }
      else
      {
        if (displaySettings.DisplayedZones.Contains(zone.ZoneIndex))
        {
          // A blank or whitespace-only name falls back to "Zone " plus the index, e.g. "Zone 3".
          perZoneData.Add(zonePrefix + (string.IsNullOrEmpty(zone.ZoneName.Trim()) ? "Zone " + zone.ZoneIndex.ToString() : zone.ZoneName));
          perZoneData.Add(string.Format(this.dataFormatString, zone.TopDepth));
          perZoneData.Add(string.Format(this.dataFormatString, zone.BottomDepth));
          perZoneData.Add(string.Format(this.dataFormatString, this.binStats.MinimumValue(bins, isDirectionalRose, zone.ZoneIndex)));
          perZoneData.Add(string.Format(this.dataFormatString, this.binStats.MaximumValue(bins, isDirectionalRose, zone.ZoneIndex)));
          perZoneData.Add(string.Format(this.dataFormatString, this.binStats.MeanValue(bins, isDirectionalRose, zone.ZoneIndex)));
          perZoneData.Add(string.Format(this.dataFormatString, this.binStats.StdDevValue(bins, isDirectionalRose, zone.ZoneIndex)));
          this.dataGridView.Rows.Add(perZoneData.ToArray());
        }
      }
    }

    private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Copy is disabled when the grid has nothing to copy, such as when no cells are selected.
      this.copyToClipboardToolStripMenuItem.Enabled = this.dataGridView.GetClipboardContent() != null;
    }

    private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
      DataObject clipboardData = this.dataGridView.GetClipboardContent();
      if (clipboardData != null)
      {
        // Passing true keeps the data on the clipboard after the application exits.
        Clipboard.SetDataObject(clipboardData, true);
      }
    }

    private void dataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
    {
      // Handled is set first so the grid uses the SortResult from every branch below instead of
      // its own comparison.
      e.Handled = true;
      if ((e.CellValue1 == null || string.IsNullOrEmpty(e.CellValue1.ToString())) && (e.CellValue2 == null || string.IsNullOrEmpty(e.CellValue2.ToString())))
      {
        e.SortResult = 0;
        return;
      }

      // An empty cell compares greater than a filled one; two empty cells are equal.
      if (e.CellValue1 == null || string.IsNullOrEmpty(e.CellValue1.ToString()))
      {
        e.SortResult = 1;
        return;
      }

      if (e.CellValue2 == null || string.IsNullOrEmpty(e.CellValue2.ToString()))
      {
        e.SortResult = -1;
        return;
      }

      // Top, Bottom, Min, Max, Mean and Std Dev are compared by numeric value. Region falls
      // through to string comparison.
      if (!ReferenceEquals(e.Column, this.columnType))
      {
        e.SortResult = this.CompareNumericColumns(e.CellValue1.ToString(), e.CellValue2.ToString());
        return;
      }

      e.SortResult = e.CellValue1.ToString().CompareTo(e.CellValue2.ToString());
    }

    private int CompareNumericColumns(string cellValue1, string cellValue2)
    {
      // Text comparison would put "10.0" before "9.5"; parsing gives 9.5 < 10.0.
      return this.GetNumberFromString(cellValue1).CompareTo(this.GetNumberFromString(cellValue2));
    }

    private double GetNumberFromString(string value)
    {
      string number = this.numberRegex.Match(value).Value;
      // Text with no number, such as "abc", sorts as 0.0.
      return string.IsNullOrEmpty(number) ? 0.0 : double.Parse(number);
    }
  }
}
