using System.Drawing;
using System.Windows.Forms;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    /// <summary>A read-only cell that shows its value, a colour as an ARGB integer, as a swatch.</summary>
    public class DataGridViewColourCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The background, border and focus are painted as usual, without the number.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, null, errorText, cellStyle, advancedBorderStyle,
                paintParts & ~DataGridViewPaintParts.ContentForeground);

            if (value is int)
            {
                var swatch = Rectangle.Inflate(cellBounds, -4, -3);
                swatch.Width -= 1;
                swatch.Height -= 1;
                using (var brush = new SolidBrush(Color.FromArgb((int)value)))
                {
                    graphics.FillRectangle(brush, swatch);
                }
                graphics.DrawRectangle(Pens.Black, swatch);
            }
        }
    }
}
