/*
 * Offers a choice of line end caps as an owner-drawn combo box. It lists ten caps, and draws each
 * one as a short black line that ends in that cap. Both OnDrawItem and OnPaint draw through
 * MyDrawItem, and OnMeasureItem makes rows taller for arrow caps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FENVITEC.IP.MontageBuilder.UI.Controls {
public class TComboLineCaps : System.Windows.Forms.ComboBox
{
    /// <summary>
    /// Draws a 2-pixel line inset 10 pixels from each side, then a 1-pixel stub at its right end
    /// that carries the cap. LineCap values use a 6-pixel pen, and NoAnchor draws no stub.
    /// </summary>
    void  MyDrawItem(Graphics g, Object cap, Rectangle rect)
    {
      Pen pen = new Pen(Color.Black);
      pen.Width = (float) 2.0;
      g.DrawLine(pen, rect.X + 10, rect.Y + rect.Height / 2, rect.Right - 10, rect.Y + rect.Height / 2);
      bool draw = true;
      if (cap is LineCap)
      {
        draw = ((LineCap) cap) != LineCap.NoAnchor;
        pen.EndCap = (LineCap) cap;
        pen.Width = (float) 6.0;
      }
      else
        pen.CustomEndCap = cap as AdjustableArrowCap;
      if (draw)
        g.DrawLine(pen, rect.Right - 11, rect.Y + rect.Height / 2, rect.Right - 10, rect.Y + rect.Height / 2);
      pen.Dispose();
    }

    protected override void  OnDrawItem(DrawItemEventArgs e)
    {
      MyDrawItem(e.Graphics, Items[e.Index], e.Bounds);
    }

    protected override void  OnPaint(PaintEventArgs e)
    {
      MyDrawItem(e.Graphics, SelectedItem, e.ClipRectangle);
    }

    protected override void  OnMeasureItem(MeasureItemEventArgs e)
    {
      // An arrow cap adds its Height to the default row height, so a cap 8 high makes its row 8
      // pixels taller.
      AdjustableArrowCap cap = Items[e.Index] as AdjustableArrowCap;
      if (cap != null)
        e.ItemHeight += System.Convert.ToInt32(cap.Height);
      else
        base.OnMeasureItem(e);
    }

    public TComboLineCaps() : base()
    {
      Items.Add(LineCap.NoAnchor);
      // The third argument fills the arrow, so these three are solid and the next three are
      // outlines.
      Items.Add(new AdjustableArrowCap(4, 4, true));
      Items.Add(new AdjustableArrowCap(8, 8, true));
      Items.Add(new AdjustableArrowCap(12, 12, true));
      Items.Add(new AdjustableArrowCap(4, 4, false));
      Items.Add(new AdjustableArrowCap(8, 8, false));
      Items.Add(new AdjustableArrowCap(12, 12, false));
      Items.Add(LineCap.SquareAnchor);
      Items.Add(LineCap.DiamondAnchor);
      Items.Add(LineCap.RoundAnchor);
      SelectedIndex = 0;
      // OwnerDrawVariable is what makes OnMeasureItem run for each item.
      DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      MaxDropDownItems = 11;
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.DoubleBuffer, true);
    }
}
}
