/*
 * Renders a well diagram into a track area or into a standalone bitmap. Draw hands the diagram,
 * display settings, track geometry and rendering preferences to a short-lived
 * WellDiagramTrackElementPlotter, reusing this renderer's palette cache. GenerateWellDiagramImage
 * checks the export depth range and builds a renderer from the application profile path. It then
 * maps the depth range onto the bitmap height through CreateTrackElementPlotterSettings and draws
 * into the bitmap it returns.
 */
namespace FENVITEC.IP.Charting.WellDiagram
{
    using System;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;

    public class WellDiagramRenderer
    {
        /// <summary>
        /// Public default export size in pixels, 1200 high and 300 wide.
        /// </summary>
        public const int DefaultExportHeightPixels = 1200;

        public const int DefaultExportWidthPixels = 300;

        /// <summary>
        /// Tolerance for treating top and bottom depth as equal, since an exact comparison of
        /// doubles can miss values that are nearly the same.
        /// </summary>
        private const double DepthComparisonDelta = 0.0001;

        /// <summary>
        /// Created once per renderer from the load path and passed to every plotter this renderer
        /// creates.
        /// </summary>
        private PaletteCache paletteCache;

        public WellDiagramRenderer(string paletteLoadPath)
        {
            this.paletteCache = new PaletteCache(paletteLoadPath);
        }

        public void Draw(
          IWellDiagram diagram,
          WellDiagramDisplaySettings diagramSettings,
          LogPlot.TrackElementPlotterSettings trackSettings,
          IWellDiagramRenderingPreferences renderingPreferences)
        {
            // The using block disposes the plotter after each draw.
            using (WellDiagramTrackElementPlotter elementPlotter = new WellDiagramTrackElementPlotter(diagram, diagramSettings, trackSettings, paletteCache, renderingPreferences))
            {
                elementPlotter.Draw();
            }
        }

        public static System.Drawing.Bitmap GenerateWellDiagramImage(
          FENVITEC.IP.API.IWell well,
          IWellDiagram wellDiagram,
          WellDiagramDisplayExportSettings settings,
          int height,
          int width)
        {
            // Validation runs first, so an invalid range throws before any bitmap is allocated.
            ThrowExceptionIfAnyErrorsInRenderSettings(settings);

            // Each call builds its own renderer and palette cache, loading palettes from the
            // application profile path.
            WellDiagramRenderer wellDiagramRenderer = new WellDiagramRenderer(FENVITEC.IP.Services.ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IFilePath>().ApplicationProfilePath);
            // The Bitmap constructor takes width then height, the reverse of this method's
            // parameter order.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            LogPlot.TrackElementPlotterSettings settings1 = CreateTrackElementPlotterSettings(height, settings.TopDepth, settings.BottomDepth, bitmap, well);
            // Rendering preferences are chosen from the diagram being drawn.
            IWellDiagramRenderingPreferences renderingPreferencesForDiagram = WellDiagramRenderingPreferencesFactory.GetRenderingPreferencesForDiagram(wellDiagram);

            wellDiagramRenderer.Draw(wellDiagram, settings.WellDiagramDisplaySettings, settings1, renderingPreferencesForDiagram);
            return bitmap;
        }

        private static void ThrowExceptionIfAnyErrorsInRenderSettings(WellDiagramDisplayExportSettings settings)
        {
            FENVITEC.IP.Services.IMessageBoard service = new FENVITEC.IP.API.FenleVexAPI().GetService<FENVITEC.IP.Services.IMessageBoard>();

            // For example, top 1000.00005 and bottom 1000 differ by 0.00005, which is under
            // 0.0001, so the range is rejected.
            if (Math.Abs(settings.TopDepth - settings.BottomDepth) < DepthComparisonDelta)
            {
                AddToMessageBoardAndRaiseArgumentException(service, "Error generating Well Diagram Image - Top depth can not be the same as the bottom depth");
            }

            // Inverted ranges are rejected as well; since the helper throws, a range that passes
            // both checks has bottom above top by at least the tolerance.
            if (settings.TopDepth > settings.BottomDepth)
            {
                AddToMessageBoardAndRaiseArgumentException(service, "Error generating Well Diagram Image - Top depth can not be greater than the bottom depth");
            }
        }

        /// <summary>
        /// Records the error and shows the message board before throwing, so the message is shown
        /// even if the caller catches the exception.
        /// </summary>
        private static void AddToMessageBoardAndRaiseArgumentException(FENVITEC.IP.Services.IMessageBoard messageBoard, string errorMessage)
        {
            messageBoard.Add(AppConstants.MessageBoard.MessageType.Error, errorMessage);
            messageBoard.Show();
            throw new System.ArgumentException(errorMessage);
        }

        public static LogPlot.TrackElementPlotterSettings CreateTrackElementPlotterSettings(
          int imageHeight,
          double topDepth,
          double bottomDepth,
          System.Drawing.Bitmap preview,
          FENVITEC.IP.API.IWell well)
        {
            // Pixels per depth unit, computed in double arithmetic because the divisor is double;
            // 1200 pixels over depths 1000 to 1600 gives 2. If bottom equals top the divisor is
            // zero; GenerateWellDiagramImage rejects that case before calling.
            double num = imageHeight / (bottomDepth - topDepth);
            // Overall, draw and plot range depths are all set to the same window. With gain 2 and
            // top 1000, the offset is -2000, so depth 1000 maps to pixel 0 and 1600 to pixel 1200.
            LogPlot.TrackElementPlotterSettings plotterSettings = new LogPlot.TrackElementPlotterSettings()
            {
                Canvas = new FENVITEC.IP.Kernel.GDITCanvas.TCanvas(preview),
                Boundaries = new System.Drawing.Rectangle(0, 0, preview.Width, preview.Height),
                TopOverallDepth = topDepth,
                TopDrawDepth = topDepth,
                PlotRangeTopDepth = topDepth,
                BottomOverallDepth = bottomDepth,
                BottomDrawDepth = bottomDepth,
                PlotRangeBottomDepth = bottomDepth,
                IndexCurve = well.DefaultCurveSet.DepthCurve,
                WorkingCurveSet = well.DefaultCurveSet,
                DepthGain = num,
                DepthOffset = -num * topDepth
            };
            // Shapes are drawn without antialiasing, while scaled images use bicubic interpolation
            // and text uses ClearType grid fitting.
            plotterSettings.Canvas.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            plotterSettings.Canvas.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            plotterSettings.Canvas.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
            plotterSettings.Canvas.SetTextRenderingHint(System.Drawing.Text.TextRenderingHint.ClearTypeGridFit);
            return plotterSettings;
        }
    }
}
