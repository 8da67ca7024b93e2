/*
 * A ComboBox that lists line widths, owner-drawn so each entry shows its number followed by a
 * black sample line drawn with a pen of that width. Items are read as strings and converted to
 * float. OnDrawItem paints the list entries and OnPaint paints the selected text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using FENVITEC.IP.MontageBuilder.UI.Controls;

namespace FENVITEC.IP.MontageBuilder.UI.Controls
{
	/// <summary>
	/// ComboBox that lists line widths and draws each one as a sample line
	/// </summary>
	[TUnitName("FENVITEC.IP.MontageBuilder.UI.Controls.ComboLineWidth")]
	public class TComboLineWidth : System.Windows.Forms.ComboBox
	{
		private void DrawLineWidth(Graphics g, float width, Rectangle Bounds)
		{
			Pen pen = new Pen(Color.Black, width);
			// Vertical centre of the bounds; for example, Top 0 and Height 16 give y = 8.
			int y = Bounds.Top + (Bounds.Height / 2);

			g.DrawString(width.ToString(), this.Font, Brushes.Black, Bounds.X, Bounds.Y);
			// The line starts 15 pixels in, leaving room for the number, and stops 2 pixels short
			// of the right edge.
			g.DrawLine(pen, Bounds.X + 15, y, Bounds.Right - 2, y);

			pen.Dispose();
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if(e.Index > -1)
			{
				string sWidth = Convert.ToString(this.Items[e.Index]);

				// Every item's text must parse as a float, or Convert.ToSingle throws.
				if (!string.IsNullOrEmpty(sWidth))
					DrawLineWidth(e.Graphics, Convert.ToSingle(sWidth), e.Bounds);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			// The clip rectangle serves as the bounds, so the sample is laid out within the region
			// being repainted.
			if (SelectedText != string.Empty)
				DrawLineWidth(e.Graphics, Convert.ToSingle(SelectedText), e.ClipRectangle);
		}

		public TComboLineWidth()
		{			
			// OwnerDrawFixed makes the control call OnDrawItem for every item at one uniform
			// height.
			this.DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;

			SetStyle(ControlStyles.ResizeRedraw, true);  
			SetStyle(ControlStyles.DoubleBuffer, true);
		}

	}
}
