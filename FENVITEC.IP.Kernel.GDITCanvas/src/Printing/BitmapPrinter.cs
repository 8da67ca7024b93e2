/*
 * Prints one bitmap: PrintBitmap shows a print dialog owned by the supplied window handle and, if
 * the user confirms, prints a document with the chosen printer settings. The page handler asks the
 * location calculator for a target rectangle inside the printable area and draws the whole bitmap
 * scaled into it. IWin32Window is implemented to pass that handle as the dialog owner.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FENVITEC.IP.Services.Interfaces.Printing;

namespace FENVITEC.IP.Kernel.GDITCanvas.Printing
{
    public class BitmapPrinter: IWin32Window
    {
        readonly IntPtr _owningWindowHandle;
        readonly IPrintLocationCalculator _locationCalculator;

        public BitmapPrinter(IntPtr owningWindowHandle, IPrintLocationCalculator locationCalculator)
        {
            _owningWindowHandle = owningWindowHandle;
            _locationCalculator = locationCalculator;
        }

        public void PrintBitmap(Bitmap bmp, string printTitle)
        {
            var printDialog = new PrintDialog();

            // Cancelling or closing the dialog returns without printing.
            if (printDialog.ShowDialog(this) != DialogResult.OK)
                return;

            var printDocument = new PrintDocument
            {
                DocumentName = printTitle,
                PrinterSettings = printDialog.PrinterSettings,
            };

            // HasMorePages is never set, so it stays false and the document prints exactly one
            // page.
            printDocument.PrintPage += (sender, eventArgs) =>
            {
                var sourceBounds = new Rectangle(0, 0, bmp.Width, bmp.Height);

                var printRect = _locationCalculator.GetPrintRect(
                    eventArgs.PageSettings.PrintableArea,
                    eventArgs.PageSettings.Landscape,
                    sourceBounds);

                eventArgs.Graphics.DrawImage(bmp, printRect, sourceBounds, GraphicsUnit.Pixel);
            };

            printDocument.Print();
        }

        public IntPtr Handle { get { return _owningWindowHandle; } }
    }
}
