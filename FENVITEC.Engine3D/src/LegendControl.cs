/*
 * Shows a legend as a single-column DataGridView bound to a list of legend items, with every cell
 * painted by this control. Callers add or remove items keyed by node Id and plot data type. Each
 * change re-runs the organiser over the list and then resets every row height to match whether
 * that item shows only its title. Full rows show a title, a gradient bar, min and max labels, and
 * the value under the mouse on the bar. The mouse-move handler computes that value into shared
 * tooltip state, then forces a synchronous repaint of the cell with a flag that limits what gets
 * redrawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Diagram;

namespace FENVITEC.Engine3D.Viewer
{
  public class LegendControl : UserControl
  {
    /// <summary>
    /// Row height for title-only items; GetPaletteRect also uses it as the bar's top offset within
    /// a cell and as the amount trimmed from the bar's width.
    /// </summary>
    private const int TitleOnlyCellHeight = 20;
    private const int FullCellHeight = 50;
    /// <summary>
    /// Vertical offset of the text line that holds the min, max and tooltip labels, just below the
    /// 10-pixel bar that spans offsets 20 to 30.
    /// </summary>
    private const int LowerTextYOffset = 30;
    private IContainer components;
    private DataGridView dataGridView;
    private readonly BindingList<LegendItem> _legendItems = new BindingList<LegendItem>();
    private readonly LegendItemOrganiser _legendItemOrganiser = new LegendItemOrganiser();
    /// <summary>
    /// Text set by the mouse handlers and drawn by every full-row paint; null or empty draws
    /// nothing.
    /// </summary>
    private string _tooltip;
    /// <summary>
    /// True only while UpdateToolTip forces a repaint, telling PaintLegendItemFull to leave the
    /// title, bar and upper part of the cell as already painted.
    /// </summary>
    private bool _updatingTooltip;

    public LegendControl()
    {
      InitializeComponent();
      InitDataGridView();
    }

    private void InitDataGridView()
    {
      // The one column added below only serves as a canvas for custom painting, so no columns are
      // generated from LegendItem properties.
      dataGridView.AutoGenerateColumns = false;

      dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

      // Overrides the designer's height of 24; ResizeTableRows later sets each row's actual
      // height.
      dataGridView.RowTemplate.Height = FullCellHeight;

      dataGridView.RowHeadersVisible = false;

      // ReSharper disable once UseObjectOrCollectionInitializer
      var column = new DataGridViewTextBoxColumn();
      dataGridView.Columns.Add(column);

      // Binding means changes to _legendItems add or remove grid rows, so row i maps to
      // _legendItems[i], which the paint, resize and mouse code all rely on.
      dataGridView.DataSource = _legendItems;
    }

    private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      // RowIndex -1 is the header row, which has no item and would make the list index below
      // throw.
      if (e.ColumnIndex != 0 || e.RowIndex < 0)
      {
        return;
      }

      //ignore header rows
      LegendItem legendItem = _legendItems[e.RowIndex];

      if (legendItem.OnlyShowTitle)
      {
        PaintLegendItemTitleOnly(e);
      }
      else
      {
        PaintLegendItemFull(e);
      }
    }

    private void PaintLegendItemFull(DataGridViewCellPaintingEventArgs e)
    {
      if (e.ColumnIndex != 0 || e.RowIndex < 0)
      {
        return;
      }

      //ignore header rows
      LegendItem legendItem = _legendItems[e.RowIndex];

      Rectangle paletteRect = GetPaletteRect(e.CellBounds);

      using (LinearGradientBrush linearGradientBrush =
        PaletteHelper.CreateMultiColourGradientBrush(paletteRect, legendItem.PaletteValues))
      using (var windowBrush = new SolidBrush(SystemColors.Window))
      {
        if (!_updatingTooltip)
        {
          e.Graphics.FillRectangle(windowBrush, e.CellBounds);
        }
        else
        {
          //fill out the bits except the top of the cell, which will give us an erasure effect on the tooltip text while updating
          var bottomOfCellRect = new RectangleF(0, e.CellBounds.Y + LowerTextYOffset, e.CellBounds.Width,
            e.CellBounds.Height - LowerTextYOffset);
          e.Graphics.FillRectangle(windowBrush, bottomOfCellRect);
        }

        if (!_updatingTooltip)
        {
          e.Graphics.FillRectangle(linearGradientBrush, paletteRect);
        }

        // Labels use 75% of the cell font size.
        var font = new Font(e.CellStyle.Font.FontFamily, e.CellStyle.Font.Size * .75f, e.CellStyle.Font.Style);

        e.Graphics.DrawString(legendItem.Min.ToString(), font, Brushes.Black, (e.CellBounds.X + 2),
          (e.CellBounds.Y + LowerTextYOffset), StringFormat.GenericDefault);

        SizeF maxStringSize = e.Graphics.MeasureString(legendItem.Max.ToString(), font);
        // Right-aligns the max label with a 2-pixel margin: a cell width of 200 and a text width
        // of 30 gives x = 168.
        float minDesiredMaxTextX = e.CellBounds.Width - maxStringSize.Width - 2;
        e.Graphics.DrawString(legendItem.Max.ToString(), font, Brushes.Black, minDesiredMaxTextX,
          (e.CellBounds.Y + LowerTextYOffset), StringFormat.GenericDefault);

        DrawTooltip(e, _tooltip);

        if (!_updatingTooltip)
        {
          DrawTitle(e, legendItem);
        }

        // Marking the event handled stops the grid's default painting from drawing over this
        // output.
        e.Handled = true;
      }
    }

    private void PaintLegendItemTitleOnly(DataGridViewCellPaintingEventArgs e)
    {
      if (e.ColumnIndex != 0 || e.RowIndex < 0)
      {
        return;
      }

      LegendItem legendItem = _legendItems[e.RowIndex];

      using (var windowBrush = new SolidBrush(SystemColors.Window))
      {
        e.Graphics.FillRectangle(windowBrush, e.CellBounds);

        DrawTitle(e, legendItem);

        e.Handled = true;
      }
    }

    private static void DrawTitle(DataGridViewCellPaintingEventArgs e, LegendItem legendItem)
    {
      if (!string.IsNullOrEmpty(legendItem.Title))
      {
        SizeF titleSize = e.Graphics.MeasureString(legendItem.Title, e.CellStyle.Font);
        // Centres the title: a cell width of 200 and a title width of 60 gives x = 70.
        var desiredTitleX = e.CellBounds.Width / 2f - titleSize.Width / 2f;
        e.Graphics.DrawString(legendItem.Title, e.CellStyle.Font, Brushes.Black, desiredTitleX,
          (e.CellBounds.Y + 2),
          StringFormat.GenericDefault);
      }
    }

    private static void DrawTooltip(DataGridViewCellPaintingEventArgs e, string tooltip)
    {
      if (string.IsNullOrEmpty(tooltip))
      {
        return;
      }

      var centreFont = new Font(e.CellStyle.Font.FontFamily, e.CellStyle.Font.Size * .75f,
        e.CellStyle.Font.Style);
      SizeF centreTextSize = e.Graphics.MeasureString(tooltip, centreFont);
      var centreTextDesiredX = e.CellBounds.Width / 2f - centreTextSize.Width / 2f;
      e.Graphics.DrawString(tooltip, centreFont, Brushes.Black, centreTextDesiredX,
        (e.CellBounds.Y + LowerTextYOffset),
        StringFormat.GenericDefault);
    }

    private Rectangle GetPaletteRect(Rectangle cellBounds)
    {
      // The bar is 10 pixels tall, starts 10 pixels in and 20 down, and is 20 pixels narrower than
      // the cell, leaving 10 on each side; a cell at (0,50) that is 200 wide gives (10,70,180,10).
      Rectangle paletteRect = new Rectangle((cellBounds.X + 10), (cellBounds.Y + TitleOnlyCellHeight),
        (cellBounds.Width - TitleOnlyCellHeight), 10);
      return paletteRect;
    }

    internal void Add(ICylindricalNode cylindricalNode, WellDiagramPlotDataType wellDiagramPlotDataType,
      WellStructureOptionTree wellStructureOptionTree)
    {
      // Repeated adds for the same node Id and plot data type change nothing.
      LegendItem cylinricalNodeLegendItem = FindLegendItem(cylindricalNode, wellDiagramPlotDataType);

      if (cylinricalNodeLegendItem == null)
      {
        // ReSharper disable once UseObjectOrCollectionInitializer
        var legendItem = new LegendItem {CylindricalNode = cylindricalNode, WellDiagramPlotDataType = wellDiagramPlotDataType};
        legendItem.Update();
        _legendItems.Add(legendItem);
        // Row heights are reassigned after organising, because each row's height must match
        // whichever item now sits at its index.
        _legendItemOrganiser.OrganiseLegendItems(_legendItems, wellStructureOptionTree);

        ResizeTableRows();
      }
    }

    internal void Remove(ICylindricalNode cylindricalNode, WellDiagramPlotDataType wellDiagramPlotDataType,
      WellStructureOptionTree wellStructureOptionTree)
    {
      LegendItem cylinricalNodeLegendItem = FindLegendItem(cylindricalNode, wellDiagramPlotDataType);

      if (cylinricalNodeLegendItem != null)
      {
        _legendItems.Remove(cylinricalNodeLegendItem);
        _legendItemOrganiser.OrganiseLegendItems(_legendItems, wellStructureOptionTree);
        ResizeTableRows();
      }
    }

    internal void Clear()
    {
      // No reorganising is needed on clear; with no rows, the resize loop does nothing.
      _legendItems.Clear();
      ResizeTableRows();
    }

    private LegendItem FindLegendItem(ICylindricalNode cylindricalNode,
      WellDiagramPlotDataType wellDiagramPlotDataType)
    {
      LegendItem cylinricalNodeLegendItem = null;
      foreach (LegendItem legendItem in _legendItems)
      {
        // Items are matched by node Id, not by reference, so another node object with the same Id
        // finds the existing item.
        if (legendItem.CylindricalNode.Id == cylindricalNode.Id &&
            legendItem.WellDiagramPlotDataType == wellDiagramPlotDataType)
        {
          cylinricalNodeLegendItem = legendItem;
          break;
        }
      }
      return cylinricalNodeLegendItem;
    }

    private void ResizeTableRows()
    {
      for (var i = 0; i < dataGridView.Rows.Count; i++)
      {
        DataGridViewRow dataGridViewRow = dataGridView.Rows[i];
        LegendItem legendItem = _legendItems[i];
        if (legendItem.OnlyShowTitle)
        {
          dataGridViewRow.Height = TitleOnlyCellHeight;
        }
        else
        {
          dataGridViewRow.Height = FullCellHeight;
        }
      }
    }

    private void dataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
    {
      Rectangle paletteRect = GetPaletteRect(dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false));

      string tooltip = null;

      // A value is produced only when the mouse is horizontally within the bar; otherwise the
      // tooltip becomes null and is erased.
      double offset = e.X - paletteRect.X;

      if (offset >= 0 && offset <= paletteRect.Width)
      {
        LegendItem legendItem = _legendItems[e.RowIndex];

        double paletteFraction = offset / paletteRect.Width;

        double delta = legendItem.Max - legendItem.Min;

        // Linear interpolation: with min 0, max 100, a bar width of 180 and an offset of 45, the
        // fraction is 0.25 and the value is 25.
        double value = legendItem.Min + paletteFraction * delta;

        string toolTipFormatString = GetTooltipFormatString(legendItem);

        tooltip = string.Format(toolTipFormatString, value);
      }

      UpdateToolTip(tooltip, e.ColumnIndex, e.RowIndex);
    }

    private string GetTooltipFormatString(LegendItem legendItem)
    {
      //figure out how many sig figs we have on either our min and max
      var sigFigs = Math.Max(GetNumberOfSignificantFigures(legendItem.Min),
        GetNumberOfSignificantFigures(legendItem.Max));

      //up the accuracy by one
      sigFigs++;

      var toolTipFormatString = "{0:F" + sigFigs + "}";
      return toolTipFormatString;
    }

    private int GetNumberOfSignificantFigures(double d)
    {
      // Invariant culture fixes '.' as the separator, so the count of characters after it does not
      // depend on the user's locale.
      string doubleString = d.ToString(CultureInfo.InvariantCulture);
      int decimalPointIndex = doubleString.IndexOf(".", StringComparison.InvariantCulture);

      if (decimalPointIndex == -1)
      {
        // Whole-number doubles print without a point and count as zero decimals, giving "{0:F1}"
        // when both ends are whole.
        return 0;
      }

      int numberOfSignificantFigures = doubleString.Length - decimalPointIndex - 1;

      return numberOfSignificantFigures;
    }

    private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
      // Entering a cell repaints it in full, restoring the title and bar.
      _updatingTooltip = false;
      dataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
      dataGridView.Update();
    }

    private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
      // Passing null makes the forced repaint erase the tooltip band as the mouse leaves.
      UpdateToolTip(null, e.ColumnIndex, e.RowIndex);
    }

    private void UpdateToolTip(string tooltip, int column, int row)
    {
      //we dont want the mouse over events to fire whilst we prepare to display the tooltip
      //because we'll sometimes set the tooltip to null to erase it

      _tooltip = tooltip;
      // Update() paints the invalidated cell synchronously, so the flag is in effect only for this
      // repaint and is cleared before any later paint.
      _updatingTooltip = true;
      dataGridView.InvalidateCell(column, row);
      dataGridView.Update();
      _updatingTooltip = false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.dataGridView = new System.Windows.Forms.DataGridView();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // dataGridView
      // 
      this.dataGridView.AllowUserToAddRows = false;
      this.dataGridView.AllowUserToDeleteRows = false;
      this.dataGridView.AllowUserToResizeColumns = false;
      this.dataGridView.AllowUserToResizeRows = false;
      this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView.ColumnHeadersVisible = false;
      this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView.Location = new System.Drawing.Point(0, 0);
      this.dataGridView.Name = "dataGridView";
      this.dataGridView.ReadOnly = true;
      this.dataGridView.RowTemplate.Height = 24;
      this.dataGridView.Size = new System.Drawing.Size(150, 150);
      this.dataGridView.TabIndex = 0;
      this.dataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellMouseEnter);
      this.dataGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellMouseLeave);
      this.dataGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseMove);
      this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
      // 
      // LegendControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.dataGridView);
      this.Name = "LegendControl";
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
