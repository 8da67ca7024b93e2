/*
 * Wraps a chart creator as a mini plot. GetBitmapForRange renders a depth range to a bitmap, and
 * GetControl returns a live preview; both delegate to TChartCreator. If the creator is missing or
 * throws, the bitmap path falls back to a white bitmap of the requested size and the preview path
 * returns null. Any exception is also reported as a warning on the message board. The settings
 * members hold no state and do nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.Services.Interfaces;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class ChartMiniPlot : IMiniPlotEditor, IMiniPlot
    {
        public ChartMiniPlot(ICreateTChart creator, string description, string subDescription)
        {
            TChartCreator = creator;
            LogPlotHeaderDescription = description;
            LogPlotHeaderSubDescription = subDescription;
        }

        public ICreateTChart TChartCreator { get; private set; }
        public string LogPlotHeaderDescription { get; private set; }
        public string LogPlotHeaderSubDescription { get; private set; }
        public IMiniPlotDrawingSettings DrawingSettings { get; private set; }

        public Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth)
        {
            // This overload does not request 24-bit output, so the creator receives
            // PixelFormat.Undefined.
            return GetBitmapForRange(bitmapDimensions, topDepth, bottomDepth, false);
        }

        public Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth, bool usePixel24BppRgbFormat)
        {
            int width = bitmapDimensions.WidthPixels;
            int height = bitmapDimensions.HeightPixels;

            // Sizes below 1 are raised to 1 because a Bitmap cannot be created with zero or
            // negative dimensions; for example, 0 × 300 becomes 1 × 300.
            if (bitmapDimensions.WidthPixels < 1)
            {
                width = 1;
            }

            if (bitmapDimensions.HeightPixels < 1)
            {
                height = 1;
            }

            if (TChartCreator == null)
            {
                return CreateBitmap(width, height, Color.White);
            }

            try
            {
                // Only the 24-bit RGB format is requested explicitly; otherwise Undefined is
                // passed and the format is left to the creator.
                PixelFormat pixelFormat = usePixel24BppRgbFormat
                                               ? PixelFormat.Format24bppRgb
                                               : PixelFormat.Undefined;
                return TChartCreator.CreateChartBitmap(topDepth, bottomDepth, width, height, pixelFormat);
            }
            catch (Exception ex)
            {
                // A new API instance is created to fetch the message board. The warning carries
                // the exception message and is shown at once, after which execution falls through
                // to the blank bitmap.
                IMessageBoard messageBoard = new FenleVexAPI().GetService<IMessageBoard>();
                messageBoard.Add(AppConstants.MessageBoard.MessageType.WARNING,
                                 string.Format("Unable to generate mini plot: {0}{1}",
                                               Environment.NewLine,
                                               ex.Message));
                messageBoard.Show();
            }

            return CreateBitmap(width, height, Color.White);
        }

        /// <summary>
        /// The fill is explicit because a new Bitmap starts fully transparent. The Graphics and
        /// brush are disposed here, while the bitmap is returned for the caller to own.
        /// </summary>
        private static Bitmap CreateBitmap(int width, int height, Color fillColour)
        {
            Bitmap bmp = new Bitmap(width, height);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                using (SolidBrush brush = new SolidBrush(fillColour))
                {
                    g.FillRectangle(brush, 0, 0, width, height);
                }
            }

            return bmp;
        }
        
        public IMiniPlot MiniPlot
        {
            get
            {
                return this;
            }
        }

        public System.Windows.Forms.Control GetControl()
        {
            if (TChartCreator == null)
            {
                return null;
            }

            try
            {
                return TChartCreator.CreateChartPreview();
            }
            catch (Exception ex)
            {
                IMessageBoard messageBoard = new FenleVexAPI().GetService<IMessageBoard>();
                messageBoard.Add(AppConstants.MessageBoard.MessageType.WARNING,
                                 string.Format("Unable to generate mini plot preview: {0}{1}",
                                               Environment.NewLine,
                                               ex.Message));
                messageBoard.Show();
            }

            return null;
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the same TChartCreator instance and
        /// description strings.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public System.Windows.Forms.Control GetQuickSetupControl(IWell well)
        {
            return null;
        }

        /// <summary>
        /// No settings are stored: the string is always empty, and the load methods and Dispose
        /// ignore their input.
        /// </summary>
        public string SettingsAsSingleLineString { get { return ""; } }
        public void LoadSettingsFromSingleLineString(string xml) { }
        public void LoadSettingsFromFile(string fileName) { }
        public void Dispose() { }
    }
}
