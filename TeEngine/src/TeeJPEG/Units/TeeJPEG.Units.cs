/*
 * Exports a chart panel as a JPEG image and registers the JPEG format with the picture and export
 * systems. The static constructor fills the shared JPEGDefaults settings and then registers the
 * formats. TeeGetJPEGImageParams renders part of the panel to a temporary 24-bit bitmap and builds
 * a JPEG image from it with the given settings. TeeSaveToJPEGFile starts from JPEGDefaults,
 * overrides grayscale, quality and performance, and saves the result; TeeSaveToJPEG is its preset.
 * Finalization undoes the export registration.
 */
namespace TeeJPEG.Units {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using TeCanvas.Units;
    using TeeConst.Units;
    using TeeExport.Units;
    using TeeProcs;
    using TeeProcs.Units;

    public sealed class TeeJPEG {
        public static TJPEGDefaults JPEGDefaults;
        /// <summary>
        /// RegisterFormats runs here, so it happens once, when the type is first used.
        /// </summary>
        static TeeJPEG() {
            JPEGDefaults.GrayScale = false;
            JPEGDefaults.ProgressiveEncoding = false;
            JPEGDefaults.CompressionQuality = 95;
            JPEGDefaults.PixelFormat = TPixelFormat.pf24bit;
            JPEGDefaults.ProgressiveDisplay = false;
            JPEGDefaults.Performance = TJPEGPerformance.jpBestQuality;
            JPEGDefaults.Scale = 0;
            JPEGDefaults.Smoothing = true;
            RegisterFormats();
        }
        /// <summary>
        /// Returns a new TJPEGImage that the caller owns and must Free. The rectangle runs from
        /// Left/Top for Width/Height pixels, so Left=10 and Width=100 give Right=110.
        /// </summary>
        public static TJPEGImage TeeGetJPEGImageParams(TCustomTeePanel APanel, [In] TJPEGDefaults Params, int Left, int Top, int Width, int Height) {
            TJPEGImage result = new TJPEGImage();
            TColor AColor = APanel.Color;
            TBitmap Bitmap;
            TRect R;
            TRect r;
            r.Left = Left;
            r.Top = Top;
            r.Bottom = Top + Height;
            r.Right = Left + Width;
            R = r;
            // The panel's background Color is passed to the bitmap it renders.
            Bitmap = APanel.TeeCreateBitmap(AColor, R, TPixelFormat.pf24bit);
            try {
                result.GrayScale = Params.GrayScale;
                result.ProgressiveEncoding = Params.ProgressiveEncoding;
                result.CompressionQuality = Params.CompressionQuality;
                result.PixelFormat = Params.PixelFormat;
                result.ProgressiveDisplay = Params.ProgressiveDisplay;
                result.Performance = Params.Performance;
                result.Scale = Params.Scale;
                result.Smoothing = Params.Smoothing;
                // All settings are set before Assign copies the bitmap in. The finally block frees
                // the temporary bitmap even if Assign throws.
                result.Assign(Bitmap);
            } finally {
                Bitmap.Free();
            }
            return result;
        }
        public static void TeeSaveToJPEGFile(TCustomTeePanel APanel, [In] string FileName, WordBool Gray, TJPEGPerformance Performance, int Quality, int AWidth, int AHeight) {
            string s = FileName;
            // Adds ".jpg" only when the name has no extension at all, so a name like "chart.png"
            // keeps its own extension.
            if (string.CompareOrdinal(SysUtils.ExtractFileExt(s), "") == 0) {
                s += ".jpg";
            }
            TJPEGDefaults d = JPEGDefaults;
            // Any nonzero WordBool value counts as grayscale.
            d.GrayScale = (uint)(int)Gray != 0u;
            d.CompressionQuality = Quality;
            d.Performance = Performance;
            int w;
            int h;
            // A width or height of zero or less falls back to the panel's own size; for example,
            // AWidth=0 with a 400-pixel-wide panel gives w=400.
            if (AWidth <= 0) {
                w = APanel.Width;
            } else {
                w = AWidth;
            }
            if (AHeight <= 0) {
                h = APanel.Height;
            } else {
                h = AHeight;
            }
            TJPEGImage image = TeeGetJPEGImageParams(APanel, d, 0, 0, w, h);
            try {
                image.SaveToFile(s);
            } finally {
                image.Free();
            }
        }
        /// <summary>
        /// Saves in color with jpBestQuality at quality 100, ignoring the defaults for those three
        /// settings.
        /// </summary>
        public static void TeeSaveToJPEG(TCustomTeePanel APanel, [In] string FileName, int AWidth, int AHeight) {
            TeeSaveToJPEGFile(APanel, FileName, (WordBool)0, TJPEGPerformance.jpBestQuality, 100, AWidth, AHeight);
        }
        /// <summary>
        /// Undoes the TeeExport registration made in RegisterFormats.
        /// </summary>
        public static void Finalization() {
            TeeExport.UnRegisterTeeExportFormat(TJPEGExportFormat.akn.cxt);
        }
        public static void RegisterFormats() {
            TPicture.RegisterFileFormat(TPicture.__na41c70886e64df1cc4cecae4.__nb235c1e93c71e7796b98d39c, "*.jpg", "Jpeg", (TGraphic.GraphicClassRef)TJPEGImage.ako.cxu);
            TeeExport.RegisterTeeExportFormat(TJPEGExportFormat.akn.cxt);
        }
    }
}
