using System.Drawing;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
    /// <summary>
    /// A canvas that writes a PDF page, on which text is sized in points. The PDF writer itself is
    /// not part of this program, so no PdfCanvas is made here; plots that size their text test a
    /// canvas against this class.
    /// </summary>
    public abstract class PdfCanvas : TCanvas
    {
        protected PdfCanvas(Graphics graphics) : base(graphics, null)
        {
        }

        /// <summary>The point size of the font whose text is the given number of pixels high.</summary>
        public abstract int FindFontSizeToFitHeight(string fontName, int heightInPixels);
    }
}
