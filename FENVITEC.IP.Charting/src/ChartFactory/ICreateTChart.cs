/*
 * Declares a TeeChart factory: it builds a preview chart, a chart over a depth range, or that
 * range rendered to a bitmap of a given size and pixel format.
 */
namespace FENVITEC.IP.Charting.ChartFactory
{
    using Steema.TeeChart;
    using System.Drawing;
    using System.Drawing.Imaging;

    public interface ICreateTChart
    {
        TChart CreateChartPreview();
        TChart CreateChart(double topDepth, double bottomDepth);
        Bitmap CreateChartBitmap(double topDepth, double bottomDepth, int pixelWidth, int pixelHeight, PixelFormat pixelFormat);
    }
}
