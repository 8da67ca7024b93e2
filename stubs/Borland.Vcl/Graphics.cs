// Stand-in for the VCL.NET runtime (unit Graphics): colours, pens, brushes, fonts, bitmaps and the
// canvas that carries them.
using System;
using System.Drawing;

namespace Borland.Vcl
{
    [Flags]
    public enum TFontStyles
    {
        fsClear = 0,
        fsNone = 0,
        fsBold = 1,
        fsItalic = 2,
        fsUnderline = 4,
        fsStrikeOut = 8
    }

    public enum TFontPitch
    {
        fpDefault,
        fpVariable,
        fpFixed
    }

    public class TFont
    {
        public TFont()
        {
            Name = "Tahoma";
            Size = 8;
            Charset = TFontCharset.DEFAULT_CHARSET;
        }

        public string Name { get; set; }

        public int Size { get; set; }

        public TFontStyles Style { get; set; }

        public TFontPitch Pitch { get; set; }

        public TColor Color { get; set; }

        public TFontCharset Charset { get; set; }
    }

    /// <summary>
    /// A colour as a Windows COLORREF: red in the low byte, then green, then blue; values with the
    /// top byte set name system colours.
    /// </summary>
    public enum TColor
    {
        clBlack = 0x000000,
        clNavy = 0x800000,
        clWhite = 0xFFFFFF,
        BLACK = clBlack
    }

    public enum TPenStyle
    {
        psSolid,
        psDash,
        psDot,
        psDashDot,
        psDashDotDot,
        psClear,
        psInsideFrame,
        psUserStyle,
        psAlternate,
        Solid = psSolid
    }

    public enum TPenMode
    {
        pmCopy
    }

    public enum TBrushStyle
    {
        bsSolid,
        bsClear,
        bsHorizontal,
        bsVertical,
        bsFDiagonal,
        bsBDiagonal,
        bsCross,
        bsDiagCross
    }

    public enum TFontCharset : byte
    {
        ANSI_CHARSET = 0,
        DEFAULT_CHARSET = 1
    }

    public class TPen
    {
        public TPen()
        {
            Width = 1;
        }

        public TColor Color { get; set; }

        public TPenStyle Style { get; set; }

        public TPenMode Mode { get; set; }

        public int Width { get; set; }
    }

    public class TBrush
    {
        public TColor Color { get; set; }

        public TBrushStyle Style { get; set; }

        public TBitmap Bitmap { get; set; }
    }

    /// <summary>A picture that a canvas can draw.</summary>
    public abstract class TGraphic
    {
        public abstract int Width { get; }

        public abstract int Height { get; }

        public abstract bool Empty { get; }

        /// <summary>The picture as GDI+ draws it.</summary>
        public abstract Image Image { get; }
    }

    /// <summary>A bitmap, known to Windows by its HBITMAP Handle.</summary>
    public class TBitmap : TGraphic
    {
        private Bitmap bitmap;
        private IntPtr handle;

        public TBitmap()
        {
        }

        public TBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && bitmap != null)
                    handle = bitmap.GetHbitmap();
                return handle;
            }
            set
            {
                handle = value;
                bitmap = value == IntPtr.Zero ? null : System.Drawing.Image.FromHbitmap(value);
            }
        }

        public override int Width
        {
            get { return bitmap == null ? 0 : bitmap.Width; }
        }

        public override int Height
        {
            get { return bitmap == null ? 0 : bitmap.Height; }
        }

        public override bool Empty
        {
            get { return bitmap == null; }
        }

        public override Image Image
        {
            get { return bitmap; }
        }
    }

    /// <summary>
    /// How text is laid out in a rectangle: horizontal alignment, vertical centring, word breaks
    /// or one line.
    /// </summary>
    [Flags]
    public enum TTextFormat
    {
        tfLeft = 0,
        tfCenter = 1,
        tfRight = 2,
        tfVerticalCenter = 4,
        tfBottom = 8,
        tfSingleLine = 16,
        tfWordBreak = 32
    }

    /// <summary>
    /// A surface to draw on with a pen, a brush and a font; over GDI+, its Graphics is the surface.
    /// </summary>
    public class TCanvas
    {
        public TCanvas()
        {
            Font = new TFont();
            Pen = new TPen();
            Brush = new TBrush { Color = TColor.clWhite };
        }

        public TCanvas(Graphics graphics) : this()
        {
            Graphics = graphics;
        }

        public TFont Font { get; set; }

        public TPen Pen { get; set; }

        public TBrush Brush { get; set; }

        /// <summary>The GDI+ surface this canvas draws on, or null while it has none.</summary>
        public Graphics Graphics { get; set; }

        public bool HandleAllocated()
        {
            return Graphics != null;
        }
    }
}
