/*
 * Finds where a source image lands on a printed page by trimming margins from the printable area,
 * then scaling the source uniformly to fit the remaining box without distortion, anchored at its
 * top-left corner.
 */
using System.Drawing;
using FENVITEC.IP.Services.Interfaces.Printing;

namespace FENVITEC.IP.Kernel.GDITCanvas.Printing
{
    public class PrintLocationCalculator : IPrintLocationCalculator
    {
        /// <summary>
        /// Default margins are added to the printable-area origin and subtracted twice from its
        /// extent; PrintableArea values are in hundredths of an inch.
        /// </summary>
        const int defaultShortSideMarginHundredths = 25;
        const int defaultLongSideMarginHundredths = 20;

        public Rectangle GetPrintRect(RectangleF printableArea, bool landscape, Rectangle sourceBounds)
        {
            return GetPrintRect(printableArea, landscape, sourceBounds, defaultShortSideMarginHundredths, defaultLongSideMarginHundredths);
        }

        public Rectangle GetPrintRect(RectangleF printableArea, bool landscape, Rectangle sourceBounds, float shortSideMarginHundredths, float longSideMarginHundredths)
        {
            float printAreaHeight, printAreaWidth, printStartX, printStartY;

            // In landscape the printable area's X/Y and width/height are swapped before the
            // margins are applied.
            if (landscape)
            {
                printStartX = printableArea.Y + shortSideMarginHundredths;
                printStartY = printableArea.X + longSideMarginHundredths;
                printAreaHeight = printableArea.Width - 2 * longSideMarginHundredths;
                printAreaWidth = printableArea.Height - 2 * shortSideMarginHundredths;
            }
            else
            {
                printStartX = printableArea.X + longSideMarginHundredths;
                printStartY = printableArea.Y + shortSideMarginHundredths;
                printAreaHeight = printableArea.Height - 2 * shortSideMarginHundredths;
                printAreaWidth = printableArea.Width - 2 * longSideMarginHundredths;
            }

            var ratio = (double)sourceBounds.Width / sourceBounds.Height;
            var printAreaRatio = printAreaWidth / printAreaHeight;

            float scaleFactor;
            // The side that is relatively longer sets the scale: portrait area 0,0,850,1100 gives
            // a box of 810x1050; a 1600x1200 source has ratio 1.33 ≥ 0.77, so scale is 1600/810 ≈
            // 1.975.
            if (ratio >= printAreaRatio)
                scaleFactor = sourceBounds.Width / printAreaWidth;
            else
                scaleFactor = sourceBounds.Height / printAreaHeight;

            // Truncation to int gives 20,25 with size 810x607 in the example; the image is not
            // centred within the box.
            return new Rectangle((int)printStartX,
                                (int)printStartY,
                                (int)(sourceBounds.Width / scaleFactor),
                                (int)(sourceBounds.Height / scaleFactor));

        }
    }
}
