using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.Charting.SegmentedPlot
{
    /// <summary>Shows a palette as a strip of its colours from left to right; empty without one.</summary>
    public class PalettePreview : UserControl
    {
        private int[] palette;

        public PalettePreview()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The packed colour values of the palette, as a palette file holds them.</summary>
        public int[] Palette
        {
            get { return palette; }
            set
            {
                palette = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (palette != null)
                DrawPreview(e.Graphics, ClientRectangle, palette);
        }

        /// <summary>Draws the palette's colours across the rectangle, the first at its left.</summary>
        public static void DrawPreview(Graphics graphics, Rectangle bounds, int[] palette)
        {
            if (palette.Length == 0 || bounds.Width <= 0)
                return;
            for (int x = 0; x < bounds.Width; x++)
            {
                int index = x * palette.Length / bounds.Width;
                using (var pen = new Pen(PaletteHelper.GetColourFromPaletteValue(palette[index])))
                    graphics.DrawLine(pen, bounds.Left + x, bounds.Top, bounds.Left + x, bounds.Bottom - 1);
            }
        }
    }
}
