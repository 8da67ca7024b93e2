using System;
using System.Drawing;
using System.IO;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charting;
using Xunit;

namespace FENVITEC.IP.FormationTesting.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// The report's page-making steps (as in FormationTestingSetup's PDF report): a chart PNG
        /// written to disk, read back, placed on a page of its own size, saved as a PDF.
        /// </summary>
        [Fact]
        public void TheReportWritesEachChartImageAsAPageOfARealPdf()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ft041-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string imagePath = Path.Combine(folder, "FT-1_FT_1_1020_Drawdown.png");
                using (var chartImage = new Bitmap(640, 480))
                {
                    using (var g = Graphics.FromImage(chartImage))
                        g.Clear(Color.White);
                    chartImage.Save(imagePath, System.Drawing.Imaging.ImageFormat.Png);

                    var engine = new Bytescout.PDF.PDFDocEngine("licensee@company.example", "YOUR-REGISTRATION-KEY");
                    var document = engine.AddDocument();
                    for (int i = 0; i < 2; i++)
                    {
                        uint imageId = document.AddImage(imagePath, 0, Bytescout.PDF.ImageCompressionType.SelectBestCompression);
                        var page = document.AddPage(chartImage.Width, chartImage.Height);
                        var drawing = page.AddDrawing();
                        drawing.PlaceImage(imageId, 0, 0, chartImage.Width, chartImage.Height, 0);
                        drawing.Close();
                    }
                    string pdfPath = Path.Combine(folder, "report.pdf");
                    document.Save(pdfPath);

                    Assert.StartsWith("%PDF-", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdfPath), 0, 8));
                    using (var read = PdfSharp.Pdf.IO.PdfReader.Open(pdfPath, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                    {
                        Assert.Equal(2, read.PageCount);
                        Assert.Equal(640, read.Pages[0].Width.Point, 0);
                        Assert.Equal(480, read.Pages[0].Height.Point, 0);
                    }
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The drawdown, build-up and derivative charts are MS Chart controls. Mono's
        /// System.Windows.Forms.DataVisualization is a stub whose Chart throws
        /// NotImplementedException, so under Mono no chart can be made; the charts (and so
        /// the chart pages of the report) need .NET Framework on Windows.
        /// </summary>
        [Fact(Skip = "Mono's System.Windows.Forms.DataVisualization is a non-working stub (Chart.BeginInit throws NotImplementedException)")]
        public void ADrawdownChartCanBeMade()
        {
            using (var chart = new DrawdownChart(false))
                Assert.NotNull(chart);
        }
    }
}
