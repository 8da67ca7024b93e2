/*
 * These tests drive a canvas that wraps a System.Drawing bitmap with VCL-style pen, brush and
 * font. They check filled and outlined shapes, where the pen ends after a polyline, writing the
 * picture to a PNG, alpha changes made after drawing, and font sizing in points or by a negative
 * pixel height. They also test conversion between VCL colours and .NET colours, and where a
 * printed picture goes on a page. Each test builds its own bitmap and canvas, so no state carries
 * from one test to the next.
 */
using System;
using System.Drawing;
using System.IO;
using Borland.Vcl;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Kernel.GDITCanvas.Printing;
using Xunit;

namespace FENVITEC.IP.Kernel.GDITCanvas.Tests
{
    public class CanvasTests
    {
        /// <summary>Red, green and blue as VCL colours keep red in the low byte.</summary>
        const TColor Red = (TColor)0x0000FF, Blue = (TColor)0xFF0000;

        [Fact]
        public void CanvasDrawsWithItsVclPenAndBrushAndWritesThePicture()
        {
            // The GUID gives every run its own file name, and the finally block deletes the file
            // even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "060-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                using (var bitmap = new Bitmap(100, 60))
                using (IPCanvas canvas = new TCanvas(bitmap))
                {
                    // A new Bitmap starts as transparent black, so it must be cleared to white
                    // before the last assertion can read white where nothing was drawn.
                    canvas.Clear(Color.White);
                    canvas.Brush.Color = Blue;
                    canvas.Pen.Color = Red;
                    canvas.Pen.Width = 3;
                    // The brush fills the inside of the square and the 3-pixel pen outlines it, so
                    // (30,30) reads blue and (10,30), on the left edge, reads red.
                    canvas.Polygon(new[] { new TPoint(10, 10), new TPoint(50, 10), new TPoint(50, 50), new TPoint(10, 50) });
                    canvas.PolyLine(new[] { new TPoint(60, 30), new TPoint(95, 30) });
                    Assert.Equal(new TPoint(95, 30), canvas.PenPos);
                    // The picture is written while the canvas is still open, then loaded back from
                    // the file, so the checks below read the saved PNG and not the bitmap in
                    // memory.
                    canvas.WriteToFile(file);
                }
                using (var written = new Bitmap(file))
                {
                    // The colours are compared by ToArgb because Color equality also compares
                    // whether a colour is named, which pixels read from a file are not.
                    Assert.Equal(Color.Blue.ToArgb(), written.GetPixel(30, 30).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), written.GetPixel(10, 30).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), written.GetPixel(80, 30).ToArgb());
                    // Point (80,10) is right of the square and above the line at y=30, so only the
                    // clear colour reaches it.
                    Assert.Equal(Color.White.ToArgb(), written.GetPixel(80, 10).ToArgb());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PenAndBrushTakeANewAlphaAfterTheyHaveDrawn()
        {
            using (var bitmap = new Bitmap(40, 40))
            using (IPCanvas canvas = new TCanvas(bitmap))
            {
                canvas.Clear(Color.White);
                canvas.Pen.Color = Red;
                canvas.Brush.Color = Blue;
                // The first line and rectangle are drawn at full alpha, so the alpha change below
                // is made to a pen and brush that have already drawn.
                canvas.PolyLine(new[] { new TPoint(0, 5), new TPoint(40, 5) });
                canvas.FillRect(TRect.Create(0, 10, 40, 20));
                canvas.Pen.Alpha = 0;
                canvas.Brush.Alpha = 0;
                canvas.PolyLine(new[] { new TPoint(0, 25), new TPoint(40, 25) });
                canvas.FillRect(TRect.Create(0, 30, 40, 40));
                // The in-memory bitmap is read directly, so the canvas draws straight onto it.
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(20, 25).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(20, 35).ToArgb());
            }
        }

        [Fact]
        public void CanvasTextIsSizedInPointsAndTakesTheNegativeHeightItReports()
        {
            using (var bitmap = new Bitmap(200, 60))
            using (IPCanvas canvas = new TCanvas(bitmap))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                // Size is in points, and after TextOut PenPos.X must equal the GDI+ width of the
                // same text in a 12-point font, truncated to an int.
                canvas.Font.Size = 12;
                canvas.TextOut(0, 0, "Wellbore");
                using (var font = new Font(canvas.Font.Name, 12, FontStyle.Regular, GraphicsUnit.Point))
                    Assert.Equal((int)graphics.MeasureString("Wellbore", font).Width, canvas.PenPos.X);

                // A height of -16 pixels at 96 DPI is a 12 point font.
                canvas.Font.Size = 8;
                // Size is set to 8 first, so the check below shows that Height replaced it.
                canvas.Font.Height = -16;
                Assert.Equal(12, canvas.Font.Size);
                canvas.TextOut(0, 20, "Wellbore");
            }
        }

        [Fact]
        public void VclColoursAreReadWithRedInTheLowByteAndSystemColoursByIndex()
        {
            // 0x00FF8000 has 0x00 in its low byte as red, 0x80 as green and 0xFF as blue.
            Assert.Equal(Color.FromArgb(0x00, 0x80, 0xFF), ColorConversion.TColorToDotNetColor(0x00FF8000));
            // A high byte of 0xFF marks a system colour, and the low byte is its index: 0x0F is
            // read as ButtonFace and 0x19 as Black.
            Assert.Equal(SystemColors.ButtonFace, ColorConversion.TColorToDotNetColor(unchecked((int)0xFF00000F)));
            Assert.Equal(Color.Black, ColorConversion.TColorToDotNetColor(unchecked((int)0xFF000019)));
            Assert.Equal((TColor)0x00FF8000, ColorConversion.DotNetColorToTColor(Color.FromArgb(0x00, 0x80, 0xFF)));
        }

        [Fact]
        public void PrintedPictureFillsThePrintableAreaWithinTheMarginsKeepingItsShape()
        {
            var calculator = new PrintLocationCalculator();
            var letter = new RectangleF(0, 0, 850, 1100);
            // In portrait the margins are 20 at the sides and 25 at top and bottom, leaving 810 by
            // 1050. A 2000x1000 picture is limited by the width, so it is 810 wide and 405 high. A
            // 500x1000 picture is limited by the height, so it is 1050 high and 525 wide.
            Assert.Equal(new Rectangle(20, 25, 810, 405), calculator.GetPrintRect(letter, false, new Rectangle(0, 0, 2000, 1000)));
            Assert.Equal(new Rectangle(20, 25, 525, 1050), calculator.GetPrintRect(letter, false, new Rectangle(0, 0, 500, 1000)));
            // In landscape the page is turned and so are the margins: 1100-50 gives a width of
            // 1050, and the 2:1 picture is then 525 high, which fits within 850-40.
            Assert.Equal(new Rectangle(25, 20, 1050, 525), calculator.GetPrintRect(letter, true, new Rectangle(0, 0, 2000, 1000)));
        }
    }
}
