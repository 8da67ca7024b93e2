/*
 * Renders a plot's hard copy onto a larger white canvas, with an optional bold title above and a
 * two-column key/value footer below, for saving to a file, printing or copying to the clipboard.
 * Each static entry point builds a fresh instance for one render. A render measures first:
 * CalculatePositions gets header and footer sizes by calling the draw methods with draw false,
 * then sets plotRect and imageSize. Only then is the target image created, filled white, given the
 * plot image at plotRect, and given the header and footer. The g field carries the target Graphics
 * between these steps.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
using FENVITEC.IP.UI.WinForms.Components;

namespace FENVITEC.IP.Charting
{
    public class HardCopyPlotCompositor
    {
        /// <summary>
        /// Supplies the plot image and the header and footer settings, and, when it is also an
        /// ICompositablePlot, the texts and fonts.
        /// </summary>
        private IHardCopyPlot plot;
        /// <summary>
        /// Points added to the plot's header font size before width scaling.
        /// </summary>
        private const float headerFontSize = 4;
        /// <summary>
        /// Plot width in inches at which the header font is used unscaled; wider plots scale it up
        /// proportionally.
        /// </summary>
        private const float plotWidthInchesForFont = 5;
        /// <summary>
        /// Position of the plot image within the composite. Its Y equals the header height, and its
        /// X is nonzero only when the header is wider than the plot.
        /// </summary>
        private RectangleF plotRect = RectangleF.Empty;
        private SizeF imageSize = SizeF.Empty;
        /// <summary>
        /// Gap in pixels kept at the left of header and footer text and above the header.
        /// </summary>
        private const float paddingPixels = 5;
        /// <summary>
        /// Graphics on the image being composed; InitialiseGraphics sets it, and it is disposed at
        /// the end of each render.
        /// </summary>
        private Graphics g;

        private HardCopyPlotCompositor(IHardCopyPlot plot)
        {
            this.plot = plot;
        }

        /// <summary>
        /// Requires imageSize to be computed already, because the white fill covers that size
        /// rounded up to whole pixels.
        /// </summary>
        private void InitialiseGraphics(Image image)
        {
            g = Graphics.FromImage(image);
            using (var background = new SolidBrush(Color.White))
            {
                g.FillRectangle(background, new Rectangle(0, 0, (int)Math.Ceiling(imageSize.Width), (int)Math.Ceiling(((imageSize.Height)))));
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }

        /// <summary>
        /// Composes onto a new bitmap sized to imageSize, drawing the plot bitmap unscaled at
        /// plotRect rounded up to whole pixels. Returns null when the plot supplies no bitmap.
        /// </summary>
        private Bitmap GetHardCopyBitmap()
        {
            try
            {
                var bitmap = plot.HardCopyAsBitmap;
                if (bitmap != null)
                {
                    CalculatePositions(bitmap.Width, bitmap.Height);
                    this.bitmap = new Bitmap((int)Math.Ceiling(imageSize.Width), (int)Math.Ceiling(imageSize.Height));
                    InitialiseGraphics(this.bitmap);
                    g.DrawImageUnscaled(bitmap, new Point((int)Math.Ceiling(plotRect.X), (int)Math.Ceiling(plotRect.Y)));

                    DrawHeaderAndFooter();
                }
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
            return this.bitmap;
        }

        /// <summary>
        /// The composite outputs live in fields so the Get methods can fill them inside their try
        /// blocks and return them after the finally blocks run.
        /// </summary>
        private Metafile metafile;
        /// <summary>
        /// Backing store that the composite metafile records into; GetHardCopyMemorySteam returns
        /// it for writing to a file.
        /// </summary>
        private MemoryStream metafileMemoryStream;
        private Bitmap bitmap;

        /// <summary>
        /// Records a new EMF+ dual metafile into metafileMemoryStream and replays the plot's
        /// metafile into it at plotRect. Disposing g in the finally block ends the recording, and
        /// the reference device context is released there as well. Returns null when the plot
        /// supplies no metafile.
        /// </summary>
        private Metafile GetHardCopyMetafile()
        {
            Graphics temp = null;
            try
            {
                Metafile metafile = plot.HardCopyAsMetafile;
                if (metafile != null)
                {
                    CalculatePositions(metafile.Width, metafile.Height);
                    // use a stream so we can return and dispose separately
                    metafileMemoryStream = new MemoryStream();
                    // Supplies the reference device context that the Metafile constructor
                    // requires.
                    temp = Graphics.FromHwndInternal(IntPtr.Zero);
                    this.metafile = new Metafile(metafileMemoryStream, temp.GetHdc(), EmfType.EmfPlusDual);
                    InitialiseGraphics(this.metafile);
                    
                    MetafileCopier.CopyMetafileToGraphics(metafile, g, new PointF(plotRect.X, plotRect.Y));
                    DrawHeaderAndFooter();
                }
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
                if (temp != null)
                {
                    temp.ReleaseHdc();
                    temp.Dispose();
                }
            }
            return this.metafile;
        }

        /// <summary>
        /// Runs a metafile render only to fill metafileMemoryStream, then returns that stream
        /// rather than the Metafile object.
        /// </summary>
        private MemoryStream GetHardCopyMemorySteam()
        {
            GetHardCopyMetafile();
            return metafileMemoryStream;
        }


        /// <summary>
        /// Places the plot below the header. If the header is wider than the plot, the plot is
        /// centred under it; for example, a 300-wide header over a 200-wide plot gives X = 50.
        /// </summary>
        private void CalculatePositions(float plotWidth, float plotHeight)
        {
            RectangleF rect = new RectangleF(0, 0, 0, 0);
            if (plot.HardCopySettings.DrawHeader)
            {
                SizeF headerSize = DrawHeader(new PointF(0, 0), false);
                rect.Y += headerSize.Height;
                if (headerSize.Width > plotWidth)
                {
                    rect.X += (headerSize.Width - plotWidth)/2;
                }
            }
            rect.Width = plotWidth;
            rect.Height = plotHeight;
            plotRect = rect;
            CalculateOverallImageSize();
        }


        /// <summary>
        /// Height is the plot plus whichever of header and footer are enabled; width is the widest
        /// of the plot and the enabled header and footer. Both sizes are measured every time but
        /// are used only when their setting is on.
        /// </summary>
        private void CalculateOverallImageSize()
        {
            var headerSize = DrawHeader(new PointF(0, 0), false);
            var footerSize = DrawFooter(new PointF(0, 0), false);

            var overall = new SizeF(0, 0);
            overall.Height = plotRect.Height;
            if (plot.HardCopySettings.DrawHeader)
            {
                overall.Height += headerSize.Height;
            }
            if (plot.HardCopySettings.DrawFooter)
            {
                overall.Height += footerSize.Height;
            }

            overall.Width = plotRect.Width;
            if (plot.HardCopySettings.DrawHeader && headerSize.Width > overall.Width)
            {
                overall.Width = headerSize.Width;
            }
            if (plot.HardCopySettings.DrawFooter && footerSize.Width > overall.Width)
            {
                overall.Width = footerSize.Width;
            }

            imageSize = overall;
        }

        /// <summary>
        /// Must run after the plot image is drawn and after CalculatePositions, because the footer
        /// is placed at the bottom edge of plotRect.
        /// </summary>
        private void DrawHeaderAndFooter()
        {
            if (plot.HardCopySettings.DrawHeader)
            {
                DrawHeader(new PointF(0, 0), true);
            }
            if (plot.HardCopySettings.DrawFooter)
            {
                DrawFooter(new PointF(0, plotRect.Y + plotRect.Height), true);
            }
        }

        /// <summary>
        /// Returns the size the title takes and draws it only when draw is true, so the same code
        /// serves both measuring and drawing. The size starts at 5 by 5 of padding, so an enabled
        /// header adds padding even when there is no title text.
        /// </summary>
        private SizeF DrawHeader(PointF startPoint, bool draw)
        {
            SizeF largestSize = new SizeF(0, 0);
            largestSize.Width += paddingPixels;
            largestSize.Height += paddingPixels;
            startPoint.X += paddingPixels;
            startPoint.Y += paddingPixels;
            ICompositablePlot overrideHeaderPlot = plot as ICompositablePlot;
            if (overrideHeaderPlot != null && plot.HardCopySettings.DrawHeader)
            {
                // Measuring uses the plot control's own Graphics rather than g, so sizes are known
                // before the target image exists.
                using(Graphics graphics = (overrideHeaderPlot as Control).CreateGraphics() )
                {
                    if (! string.IsNullOrEmpty(overrideHeaderPlot.PlotHeaderTitle))
                    {
                        // For example, an 8 point header font on a 10 inch wide plot gives (8 + 4)
                        // * (10 / 5) = 24 points; plots narrower than 5 inches keep a factor of 1
                        // and get 12 points.
                        float fontSize = overrideHeaderPlot.HardCopyHeaderFont.Size  + headerFontSize;
                        float ratio = (float)plot.HardCopySettings.WidthInches / plotWidthInchesForFont;
                        if (ratio < 1) ratio = 1;
                        fontSize = fontSize * ratio;


                        using (Font font = new Font(overrideHeaderPlot.HardCopyHeaderFont.Name, fontSize, FontStyle.Bold))
                        {

                            largestSize.Width += graphics.MeasureString(overrideHeaderPlot.PlotHeaderTitle, font).Width;
                            largestSize.Height += graphics.MeasureString(overrideHeaderPlot.PlotHeaderTitle, font).Height;


                            if (draw)
                            {
                                using (SolidBrush fontBrush = new SolidBrush(Color.Black))
                                {
                                    g.DrawString(overrideHeaderPlot.PlotHeaderTitle, font, fontBrush, startPoint);
                                }
                            }
                        }
                    }
                }
            }
            return largestSize;
        }

        /// <summary>
        /// Measures the footer table and, when draw is true, draws each key right-aligned in a
        /// column as wide as the widest key, with its value to the right. Rows are spaced 1.2 times
        /// the truncated height of one character; for example, a height of 13 gives a gap of 15.6,
        /// and four rows take 62.4. This method does not check the DrawFooter setting; its callers
        /// do.
        /// </summary>
        private SizeF DrawFooter(PointF topLeft, bool draw)
        {
            SizeF largestSize = new SizeF(0, 0);
            topLeft.X += paddingPixels;

            ICompositablePlot overrideFooterPlot = plot as ICompositablePlot;
            if (overrideFooterPlot != null)
            {
                using (Graphics graphics = (overrideFooterPlot as Control).CreateGraphics())
                {
                    using (Font keyFont = new Font(overrideFooterPlot.HardCopyFooterFont.Name, overrideFooterPlot.HardCopyFooterFont.Size, FontStyle.Bold))
                    {
                        using (Font valueFont = new Font(overrideFooterPlot.HardCopyFooterFont.Name, overrideFooterPlot.HardCopyFooterFont.Size, FontStyle.Regular))
                        {
                            var footerValues = overrideFooterPlot.GetFooterValues(overrideFooterPlot);
                            float widestKey, widestValue;
                            CalculateFooterTextWidths(graphics, keyFont, valueFont, footerValues, out widestKey, out widestValue);
                            float height = (int)graphics.MeasureString("1", keyFont).Height; 
                            const float scaleFactor = 1.2f;
                            float rowGap = height * scaleFactor;
                            // Adds 15 pixels to the two column widths; drawing uses 5 of them for
                            // the left offset and 5 for the gap between the columns.
                            largestSize.Width = widestKey + widestValue + paddingPixels * 2 + paddingPixels;
                            largestSize.Height = footerValues.Count * rowGap;
                            
                            if (draw)
                            {
                                var rightAlign = new StringFormat {Alignment = StringAlignment.Far};
                                using (SolidBrush brush = new SolidBrush(Color.Black))
                                {
                                    if (footerValues != null)
                                        foreach (var item in footerValues)
                                        {
                                            DrawFooterValue(ref topLeft, keyFont, valueFont, widestKey, height, rowGap, rightAlign,
                                                            brush, item);
                                        }
                                }
                            }
                        }
                    }
                }
            }
            return largestSize;
        }

        /// <summary>
        /// Returns 0 for an empty list.
        /// </summary>
        private float GetWidestStringWidth(Graphics graphics, Font font, System.Collections.Generic.List<string> values)
        {
            float widest = 0;
            foreach(var item in values)
            {
                var width = graphics.MeasureString(item, font).Width;
                if (width > widest) widest = width;
            }
            return widest;
        }

        /// <summary>
        /// Advances topLeft by one rowGap through the ref parameter, so successive calls stack rows
        /// downward.
        /// </summary>
        private void DrawFooterValue(ref PointF topLeft, Font keyFont, Font valueFont, float widestKey, float textHeight, float rowGap, StringFormat rightAlign , 
                                     SolidBrush brush, System.Collections.Generic.KeyValuePair<string, string> value)
        {
            RectangleF keyRect = new RectangleF(topLeft, 
                                                new SizeF(widestKey, textHeight));
            g.DrawString(value.Key, keyFont, brush, keyRect, rightAlign);

            // The value column begins one padding gap after the key column.
            PointF valueTopLeft = new PointF(topLeft.X + widestKey + paddingPixels, topLeft.Y);
            g.DrawString(value.Value, valueFont, brush, valueTopLeft);
            
            topLeft.Y += rowGap;
        }

        /// <summary>
        /// Splits the pairs into separate lists so keys (bold) and values (regular) are each
        /// measured with their own font.
        /// </summary>
        private void CalculateFooterTextWidths(Graphics canvas, Font keyFont, Font valueFont,
                                               System.Collections.Generic.List<System.Collections.Generic.KeyValuePair
                                                                                   <string, string>> footerValues,
                                               out float widestKey, out float widestValue)
        {
            var keys = new System.Collections.Generic.List<string>();
            var values = new System.Collections.Generic.List<string>();
            foreach(var item in footerValues)
            {
                keys.Add(item.Key);
                values.Add(item.Value);
            }

            widestKey = GetWidestStringWidth(canvas, keyFont, keys);
            widestValue = GetWidestStringWidth(canvas, valueFont, values);

        }


        /// <summary>
        /// Saves the current graphic to file<br/>
        /// Avoids the GDI+ limitation of not being able to access the metafile stream if Metafile(filname,Graphics) is used<br/>
        /// Hence recording and then copying to hdc is much more reliable
        /// </summary>
        /// <param name="plot"></param>
        /// <param name="fileName"></param>
        public static void SaveGraphicAsFile(IHardCopyPlot plot, string fileName)
        {
            // Attributes are reset first so that a read-only file can still be deleted before
            // writing.
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, FileAttributes.Normal);
                File.Delete(fileName);
            }
            
            var imageFormat = ImageFormatHelper.GetImageFormatForFilename(fileName);

            // Metafile formats take the vector path and are written from the recording stream;
            // every other format is saved from the composited bitmap.
            var isMetafile = imageFormat == ImageFormat.Wmf || imageFormat == ImageFormat.Emf;

            if (isMetafile)
                using (var fileStream = new FileStream(fileName, System.IO.FileMode.Create))
                {
                    var outStream = new HardCopyPlotCompositor(plot).GetHardCopyMemorySteam();
                    outStream.WriteTo(fileStream);
                }
            else
            {
                {
                    var bitmap = new HardCopyPlotCompositor(plot).GetHardCopyBitmap();
                    bitmap.Save(fileName, imageFormat);
                }
            }
        }

        /// <summary>
        /// Prints the composite metafile at the page's margin origin. Pixels are converted to
        /// hundredths of an inch using the plot control's DPI, and the image is shrunk uniformly,
        /// never enlarged, only when it would overflow the margin bounds.
        /// </summary>
        public static void PrintPlotToPage(IHardCopyPlot plot, PrintPageEventArgs e)
        {
            Image img = new HardCopyPlotCompositor(plot).GetHardCopyMetafile();
            Control plotControl = plot as Control;
            Graphics tmpGraphics = plotControl.CreateGraphics();
            // For example, 960 pixels at 96 DPI is 10 inches, which becomes 1000 hundredths below.
            double imageHeightInches = Convert.ToDouble(img.Width) / tmpGraphics.DpiX;
            double imageWidthInches = Convert.ToDouble(img.Height) / tmpGraphics.DpiY;
            
            // Windows Default unit is 1/100 inch
            double imageWidth = Convert.ToInt32(Math.Ceiling(imageHeightInches*100));
            double imageHeight = Convert.ToInt32(Math.Ceiling(imageWidthInches*100));
           
            double widthScaleFactor = 1;
            double heightScaleFactor;

            // With a 1000 by 500 image and margins of 650 by 900, the factors are 0.65 and 1.8;
            // the smaller, 0.65, is applied to both dimensions.
            if (imageHeight > e.MarginBounds.Size.Height || imageWidth > e.MarginBounds.Size.Width) // check to see if image is too big to fit on page
            {
                // check which dimension of the image is larger
                widthScaleFactor = Convert.ToDouble(e.MarginBounds.Size.Width)/Convert.ToDouble(imageWidth);
                heightScaleFactor = Convert.ToDouble(e.MarginBounds.Size.Height)/Convert.ToDouble(imageHeight);
                widthScaleFactor = Math.Min(widthScaleFactor, heightScaleFactor); //scale image by smallest factor

            }
            e.Graphics.DrawImage(img, //draw image to page
                Convert.ToSingle(e.MarginBounds.X),
                Convert.ToSingle(e.MarginBounds.Y), 
                Convert.ToSingle(imageWidth * widthScaleFactor),
                Convert.ToSingle(imageHeight * widthScaleFactor));   
        }

        public static void SetPlotBitmapToClipboard(IHardCopyPlot plot)
        {
            // Places a freshly composed bitmap on the clipboard.
            Clipboard.SetImage(new HardCopyPlotCompositor(plot).GetHardCopyBitmap());
        }
    }
}
