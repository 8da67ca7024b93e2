/*
 * Paints the whole face in OnPaint from the current property values; setting a property does not
 * repaint on its own. Drawing goes in layers: first the themed button, then the swatch inside a
 * MARGIN inset, then its black outline, and last the caption in whatever room is left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALDELIO.Common.Controls.WinForms.ColourPicker {
  /// <summary>
  /// The picker's drop-down button. It shows the chosen colour as a swatch (hatched when the enhanced
  /// "no fill" choice is selected) and, with WithText, the caption beside it in a font no larger than
  /// MaxFontSize, shrunk until the caption fits.
  /// </summary>
  public class PickerButton : Button {
    private const int MARGIN = 4;
    private const float MIN_FONT_SIZE = 6f;

    public PickerButton() {
      // The caption shrinks from this size, which starts at the control font's point size.
      MaxFontSize = Font.SizeInPoints;
    }

    public string Caption { get; set; } = "";

    public Color ChosenColor { get; set; } = Color.Black;

    public bool EnhancedIsSelected { get; set; }

    public float MaxFontSize { get; set; }

    public bool WithText { get; set; }

    protected override void OnPaint(PaintEventArgs e) {
      var g = e.Graphics;
      ButtonRenderer.DrawButton(g, ClientRectangle, Focused, Enabled
          ? System.Windows.Forms.VisualStyles.PushButtonState.Normal
          : System.Windows.Forms.VisualStyles.PushButtonState.Disabled);

      var inner = Rectangle.Inflate(ClientRectangle, -MARGIN, -MARGIN);
      // With a caption the swatch is a square of the inner height, capped at half the inner width;
      // e.g. inner 100×20 gives 20×20, and inner 30×20 gives 15×20.
      var swatch = WithText && !string.IsNullOrEmpty(Caption)
          ? new Rectangle(inner.X, inner.Y, Math.Min(inner.Height, inner.Width / 2), inner.Height)
          : inner;
      // A button no more than twice MARGIN across in either direction leaves nothing to paint.
      if (swatch.Width <= 0 || swatch.Height <= 0)
        return;

      if (EnhancedIsSelected) {
        g.FillRectangle(Brushes.White, swatch);
        // Lines are 6 pixels apart and each rises one swatch height over one swatch height, so the
        // first, starting at Left - Height, ends at the swatch's top-left corner.
        using (var pen = new Pen(Color.FromArgb(200, 200, 200)))
          for (var x = swatch.Left - swatch.Height; x < swatch.Right; x += 6)
            g.DrawLine(pen, x, swatch.Bottom, x + swatch.Height, swatch.Top);
      } else {
        using (var brush = new SolidBrush(ChosenColor))
          g.FillRectangle(brush, swatch);
      }
      g.DrawRectangle(Pens.Black, swatch);

      // Without a caption the swatch fills the inset area, so no room is left for text.
      if (swatch == inner)
        return;
      var textArea = new Rectangle(swatch.Right + MARGIN, inner.Y, inner.Right - swatch.Right - MARGIN, inner.Height);
      var size = MaxFontSize;
      Font font = null;
      // Each pass disposes the last try, makes the font at size, then steps down half a point;
      // from 9 pt it tries 9, 8.5 … down to 6 at least, while a MaxFontSize below 6 is still tried
      // once.
      do {
        font?.Dispose();
        font = new Font(Font.FontFamily, size, Font.Style, GraphicsUnit.Point);
        size -= 0.5f;
      } while (size >= MIN_FONT_SIZE && TextRenderer.MeasureText(g, Caption, font).Width > textArea.Width);
      // EndEllipsis trims a caption that still does not fit at the smallest size.
      using (font)
        TextRenderer.DrawText(g, Caption, font, textArea, Enabled ? ForeColor : SystemColors.GrayText,
            TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
    }
  }
}
