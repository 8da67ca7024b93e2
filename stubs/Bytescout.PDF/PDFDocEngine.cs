// Stand-in for the Bytescout PDF library's document engine: documents of pages on which images
// are placed, saved as PDF files. The pages and images are handed on to PDFsharp. The engine's
// registration name and key are kept but not checked: they belong to the library, not to the
// program.
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Bytescout.PDF
{
    /// <summary>How an image is compressed in the file; PDFsharp chooses the compression of each image itself.</summary>
    public enum ImageCompressionType
    {
        SelectBestCompression,
        Flate,
        JPEG
    }

    /// <summary>Makes PDF documents.</summary>
    public class PDFDocEngine
    {
        public PDFDocEngine(string registrationName, string registrationKey)
        {
            RegistrationName = registrationName;
            RegistrationKey = registrationKey;
        }

        public string RegistrationName { get; private set; }

        public string RegistrationKey { get; private set; }

        public Document AddDocument()
        {
            return new Document();
        }
    }

    /// <summary>A PDF document: its images (by the id AddImage returns) and its pages.</summary>
    public class Document
    {
        private readonly PdfDocument document = new PdfDocument();
        private readonly List<XImage> images = new List<XImage>();

        /// <summary>Reads the image file (PNG, JPEG or BMP) into the document; returns its id for Drawing.PlaceImage.</summary>
        public uint AddImage(string fileName, int frame, ImageCompressionType compression)
        {
            images.Add(XImage.FromFile(fileName));
            return (uint)images.Count;
        }

        /// <summary>A new page at the end of the document, width by height points.</summary>
        public Page AddPage(double width, double height)
        {
            PdfPage page = document.AddPage();
            page.Width = XUnit.FromPoint(width);
            page.Height = XUnit.FromPoint(height);
            return new Page(this, page);
        }

        internal XImage GetImage(uint imageId)
        {
            if (imageId < 1 || imageId > images.Count)
                throw new ArgumentOutOfRangeException("imageId", "The document holds no image " + imageId + ".");
            return images[(int)imageId - 1];
        }

        public void Save(string fileName)
        {
            document.Save(fileName);
        }
    }

    /// <summary>A page of a document.</summary>
    public class Page
    {
        private readonly Document document;
        private readonly PdfPage page;

        internal Page(Document document, PdfPage page)
        {
            this.document = document;
            this.page = page;
        }

        /// <summary>Starts drawing on the page; Close ends it.</summary>
        public Drawing AddDrawing()
        {
            return new Drawing(document, XGraphics.FromPdfPage(page));
        }
    }

    /// <summary>Drawing on a page, in points from its top left corner.</summary>
    public class Drawing
    {
        private readonly Document document;
        private XGraphics graphics;

        internal Drawing(Document document, XGraphics graphics)
        {
            this.document = document;
            this.graphics = graphics;
        }

        /// <summary>Draws the document's image into the rectangle, turned by angle degrees about its top left corner.</summary>
        public void PlaceImage(uint imageId, double x, double y, double width, double height, double angle)
        {
            if (graphics == null)
                throw new InvalidOperationException("The drawing is closed.");
            XGraphicsState state = graphics.Save();
            graphics.RotateAtTransform(angle, new XPoint(x, y));
            graphics.DrawImage(document.GetImage(imageId), x, y, width, height);
            graphics.Restore(state);
        }

        public void Close()
        {
            if (graphics != null)
            {
                graphics.Dispose();
                graphics = null;
            }
        }
    }
}
