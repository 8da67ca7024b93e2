/*
 * A grid cell that shows a shading plot settings value: the minimum and maximum scale numbers at
 * the left and right edges, a palette preview between them, and, when the owning column is
 * editable, a "..." button at the right. Paint lays out the text, palette and button with
 * ScalesAndPaletteRenderingInformation. Hit testing rebuilds the button rectangle with
 * ScalesAndPaletteButtonRenderingInformation from the displayed cell rectangle, so what is clicked
 * matches what was drawn. The mouse handlers share the pressed state with Paint and repaint the
 * cell when it changes. Releasing over the button, or pressing F2 or Space, opens a modal editor
 * on the settings object.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.Misc.Units;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using FENVITEC.IP.Charting.SegmentedPlot;

namespace FENVITEC.IP.Charting.WellDiagramControls
{
	public class DataGridViewWellDiagramScalesAndPaletteCell : DataGridViewCell
	{
		/// <summary>
		/// Set to Pressed on a left press over the button, and back to Normal on any release or
		/// when the pointer leaves the button while pressed; Paint draws the button in this state.
		/// </summary>
		private PushButtonState		buttonState				= PushButtonState.Normal;

		public override Type ValueType
		{
			get { return typeof(IShadingPlotSettings); }
		}

		public override Type EditType
		{
			// No hosted editing control; the cell is edited only through the dialog opened from
			// the button or keys.
			get { return null; }
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
			TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			// A null value gives a null formatted value without calling the base conversion.
			if (value != null)
			{
				return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
			}

			return null;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState,
			object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts)
		{
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

			// The fill stops one pixel short on the right and bottom edges, and PaintBorder draws
			// last over the cell edges.
			using (SolidBrush brush = new SolidBrush(GetBackgroundColour(elementState, cellStyle)))
			{
				graphics.FillRectangle(brush, new Rectangle(cellBounds.Left, cellBounds.Top, cellBounds.Width-1, cellBounds.Height-1));
			}

			// Any value that is not a settings object gets only the background and the border.
			if (value is IShadingPlotSettings)
			{
				IShadingPlotSettings settings = (IShadingPlotSettings)value;
				bool editable = IsEditable();
				ScalesAndPaletteRenderingInformation information = new ScalesAndPaletteRenderingInformation(graphics, editable, cellBounds, cellStyle.Font,
					settings.MinimumScaleValue, settings.MaximumScaleValue);
				using (SolidBrush brush = new SolidBrush(GetTextColour(elementState, cellStyle)))
				{
					graphics.DrawString(information.LeftScaleText, information.Font, brush, information.ScaleRectangle.Left, information.TextTop);
					// The right text is right-aligned by subtracting its measured width from the
					// scale area's right edge, which ends before the button area.
					graphics.DrawString(information.RightScaleText, information.Font, brush, (float)information.ScaleRectangle.Right - information.RightScaleWidth,
						information.TextTop);
				}
				DrawPalette(graphics, information.PaletteRectangle, settings.PaletteFileName);
				if (editable)
				{
					ButtonRenderer.DrawButton(graphics, information.ButtonRectangle, "...", cellStyle.Font, false, buttonState);
					// The tooltip is set during painting, so it follows the column's ReadOnly
					// state as of the last repaint.
					ToolTipText = "Click the button to define the palette and scale";
				}
				else
				{
					ToolTipText = null;
				}
			}

			PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
		}

		private bool IsEditable()
		{
			DataGridViewWellDiagramScalesAndPaletteColumn column = OwningColumn as DataGridViewWellDiagramScalesAndPaletteColumn;
			// Cells in any other column type, or in a read-only column, never show the button and
			// never open the editor.
			return (column != null && !column.ReadOnly);
		}

		private Color GetBackgroundColour(DataGridViewElementStates elementState, DataGridViewCellStyle cellStyle)
		{
			if ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
			{
				return cellStyle.SelectionBackColor;
			}

			return cellStyle.BackColor;
		}

		private Color GetTextColour(DataGridViewElementStates elementState, DataGridViewCellStyle cellStyle)
		{
			if ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
			{
				return cellStyle.SelectionForeColor;
			}

			return cellStyle.ForeColor;
		}

		private void DrawPalette(Graphics graphics, Rectangle bounds, string paletteFileName)
		{
			// The file name is resolved against the application profile path, and nothing is drawn
			// when the helper returns null.
			string fullpath = Path.Combine(ServiceContainer.Instance.GetService<IFilePath>().ApplicationProfilePath, paletteFileName);
			int[] values = PaletteHelper.GetPaletteValuesFromFile(fullpath, false);

			if (values != null)
			{
				PalettePreview.DrawPreview(graphics, bounds, values);
			}
		}

		protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && IsMouseOverEditButton(e.RowIndex, e.ColumnIndex))
			{
				buttonState = PushButtonState.Pressed;
				DataGridView.InvalidateCell(this);
			}
		}

		protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
		{
			// The state is reset on every release, even off the button or for another mouse
			// button, so it cannot stay pressed.
			buttonState = PushButtonState.Normal;
			DataGridView.InvalidateCell(this);

			// A press followed by a drag off the button and a release elsewhere opens nothing.
			if (IsMouseOverEditButton(e.RowIndex, e.ColumnIndex))
			{
				EditScalesAndPalette(e.RowIndex, e.ColumnIndex);
			}
		}

		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
			if (buttonState == PushButtonState.Pressed && !IsMouseOverEditButton(e.RowIndex, e.ColumnIndex))
			{
				buttonState = PushButtonState.Normal;
				DataGridView.InvalidateCell(this);
			}
		}

		private bool IsMouseOverEditButton(int rowIndex, int columnIndex)
		{
			if (IsEditable())
			{
				ScalesAndPaletteButtonRenderingInformation information = new ScalesAndPaletteButtonRenderingInformation(true,
					DataGridView.GetCellDisplayRectangle(columnIndex, rowIndex, false));
				// The current cursor position is converted to grid client coordinates instead of
				// using the event's cell-relative location.
				Point point = DataGridView.PointToClient(Control.MousePosition);
				return information.Rectangle.Contains(point.X, point.Y);
			}
			
			return false;
		}

		protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
		{
			base.OnKeyUp(e, rowIndex);

			if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Space)
			{
				if (IsEditable())
				{
					// The column comes from the grid's current cell, since a key event only
					// supplies the row.
					EditScalesAndPalette(rowIndex, DataGridView.CurrentCell.ColumnIndex);
				}
			}
		}

		private void EditScalesAndPalette(int rowIndex, int columnIndex)
		{
			// The editor receives the settings object itself, and the cell value is not reassigned
			// after the dialog closes.
			IShadingPlotSettings settings = DataGridView.Rows[rowIndex].Cells[columnIndex].Value as IShadingPlotSettings;
			if (settings != null)
			{
				using (ShadingPlotSettingsEditor editor = new ShadingPlotSettingsEditor(settings))
				{
					editor.ShowDialog(DataGridView);
				}
			}
		}
	}
}
