/*
 * Builds TeeChart colour grid mini-plots and bitmaps for the curve selected in a
 * ColorGridSettings, over a depth range or at one depth. Each chart comes from the chart factory
 * service reached through the API, and the grid series is added with a palette whose limit source
 * ConfigurePalette picks from the settings. The bitmap path skips chart building when the
 * requested height is small and fills one colour worked out through the palette helper.
 * ReplaceGrid swaps the grid series on an existing chart and keeps every later series on top. Most
 * settings accessors return fixed defaults when the settings object is null.
 */
using System;
using System.Drawing;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Charting.ChartFactory;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.Services.Interfaces;
using Steema.TeeChart;

namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public class ColorGridCreateTChart : ICreateTChart
    {
        /// <summary>
        /// Pixel height at or below which CreateChartBitmap fills a single colour instead of
        /// rendering a chart, used when configuration gives no usable value.
        /// </summary>
        internal const int DefaultPixelHeightOptimisationThreshold = 5;
        private readonly FenleVexAPI _api;
        private readonly ColorGridSettings _settings;
        private readonly IPaletteHelper _paletteHelper;
        /// <summary>
        /// Cached threshold shared by every instance: once the getter has run, it never reads
        /// configuration again.
        /// </summary>
        private static int? _pixelHeightOptimisationThreshold;
        /// <summary>
        /// Static, so each new instance replaces the service that the shared threshold getter reads
        /// from, if that getter has not run yet.
        /// </summary>
        private static IConfigSettingsService _configSettings;
        /// <summary>
        /// Created lazily by the Palette property from the settings' palette file name and kept for
        /// this instance's lifetime.
        /// </summary>
        private Palette _palette;

        public ColorGridCreateTChart(ColorGridSettings settings)
            : this(settings, new PaletteHelper(), ServiceContainer.Instance.GetService<IConfigSettingsService>())
        {
        }

        public ColorGridCreateTChart(ColorGridSettings settings, IPaletteHelper paletteHelper, IConfigSettingsService configSettings)
        {
            _settings = settings;
            _paletteHelper = paletteHelper;
            _configSettings = configSettings;
            _api = new FenleVexAPI();
        }

        private ICurve SelectedCurve
        {
            get
            {
                if (_settings == null)
                {
                    return null;
                }
                return _settings.SelectedCurve;
            }
        }

        private int XDimension
        {
            get
            {
                if (_settings == null)
                {
                    return 0;
                }
                return _settings.ColumnCount;
            }
        }

        private int YDimension
        {
            get
            {
                if (_settings == null)
                {
                    return 0;
                }
                return _settings.RowCount;
            }
        }

        private Palette Palette
        {
            get
            {
                if (_palette == null)
                {
                    _palette = new Palette(_settings.PaletteFileName);
                }

                return _palette;
            }
        }

        /// <summary>
        /// Returns 0 when interval values are in use, and HighDefinedValue does the same, which
        /// makes ConfigurePalette take limits from the data.
        /// </summary>
        private double LowDefinedValue
        {
            get
            {
                if (_settings != null && !_settings.UseIntervalValues)
                {
                    return _settings.LowDefinedValue;
                }
                return 0;
            }
        }

        private double HighDefinedValue
        {
            get
            {
                if (_settings != null && !_settings.UseIntervalValues)
                {
                    return _settings.HighDefinedValue;
                }
                return 0;
            }
        }

        /// <summary>
        /// Clipping is on when there are no settings, unlike the other flags, which default to off.
        /// </summary>
        private bool ClipValues
        {
            get
            {
                if (_settings == null)
                {
                    return true;
                }
                return _settings.ClipValues;
            }
        }

        private bool UseLogScale
        {
            get
            {
                if (_settings == null)
                {
                    return false;
                }
                return _settings.UseLogScale;
            }
        }

        private bool Smooth
        {
            get
            {
                if (_settings == null)
                {
                    return false;
                }
                return _settings.Smooth;
            }
        }

        private GridType GridType 
        {
            get
            {
                if (_settings != null)
                {
                    return _settings.GridType;
                }
                return GridType.Average;
            }
        }

        private static int PixelHeightOptimisationThreshold
        {
            get
            {
                if (_pixelHeightOptimisationThreshold.HasValue)
                {
                    return _pixelHeightOptimisationThreshold.Value;
                }
                // The default is cached before configuration is read, so a missing or non-numeric
                // setting fixes the threshold at 5 for the process.
                _pixelHeightOptimisationThreshold = DefaultPixelHeightOptimisationThreshold;
                
                string pixelRowThreshold;
                if (!_configSettings.TryReadSetting("ColorGridMiniPlot.PixelHeightOptimisationThreshold", out pixelRowThreshold, false))
                {
                    return _pixelHeightOptimisationThreshold.Value;
                }
                
                int threshold;
                if (!int.TryParse(pixelRowThreshold, out threshold))
                {
                    return _pixelHeightOptimisationThreshold.Value;
                }

                // A parsed value is cached and returned; any integer is taken, including zero or
                // negative ones, which would turn the single-colour path off.
                return (_pixelHeightOptimisationThreshold = threshold).Value;
            }
        }

        /// <summary>
        /// Uses the selected curve's full depth span; with no curve it passes 0 and 0, and
        /// CreateColorGridChart then returns the empty mini-plot.
        /// </summary>
        public TChart CreateChartPreview()
        {
            if (SelectedCurve != null)
            {
                return CreateColorGridChart(_api.GetService<IChartFactoryService>(), SelectedCurve.TopDepth, SelectedCurve.BottomDepth);
            }
            return CreateColorGridChart(_api.GetService<IChartFactoryService>(), 0, 0);
        }

        public TChart CreateChart(double topDepth, double bottomDepth)
        {
            return CreateColorGridChart(_api.GetService<IChartFactoryService>(), topDepth, bottomDepth);
        }

        /// <summary>
        /// Creates a <see cref="Bitmap" /> to represent the color grid chart.
        /// </summary>
        /// <remarks>
        /// If <paramref name="pixelHeight" /> is less than or equal to the pixel height optimisation threshold
        /// (<value>5</value> by default), then a bitmap is created with a single
        /// colour based on the selected curve value at the mid-point of <paramref name="topDepth" /> and
        /// <paramref name="bottomDepth" />. This is done to improve performance when the required image's height
        /// is that small, and the overall image will appear as a single colour.
        /// </remarks>
        public Bitmap CreateChartBitmap(double topDepth, double bottomDepth, int pixelWidth, int pixelHeight, System.Drawing.Imaging.PixelFormat pixelFormat)
        {
            // Example: with the default threshold, a request 4 pixels high gives a solid bitmap,
            // while one 6 pixels high renders the full chart.
            if (pixelHeight <= PixelHeightOptimisationThreshold)
            {
                if (SelectedCurve == null)
                {
                    return CreateBitmap(pixelWidth, pixelHeight, Color.White);
                }
                return CreateBitmap(pixelWidth, pixelHeight, GetColorForCurveValue(topDepth, bottomDepth));
            }
            
            // A chart with no series, such as one made when no curve is selected, also gives a
            // white bitmap of the requested size.
            var chart = CreateChart(topDepth, bottomDepth);
            if (chart == null || chart.Chart.Series.Count < 1)
            {
                return CreateBitmap(pixelWidth, pixelHeight, Color.White);
            }
            var returnBitmap = chart.Chart.Bitmap(pixelWidth, pixelHeight, pixelFormat);
            return returnBitmap;
        }

        /// <summary>
        /// Picks where the palette gets its limits. Both defined values are 0 when interval values
        /// are used, which gives FromData. A low of double.MaxValue or a high of double.MinValue
        /// gives FromCurve. Any other pair is used as given.
        /// </summary>
        private Palette ConfigurePalette()
        {
            Palette.Configure(LowDefinedValue, HighDefinedValue, ClipValues);

            if (LowDefinedValue.Equals(0) && HighDefinedValue.Equals(0))
            {
                return Palette.UseLimitValues(Palette.LimitValuesSource.FromData);
            }

            if (LowDefinedValue.Equals(double.MaxValue) || HighDefinedValue.Equals(double.MinValue))
            {
                return Palette.UseLimitValues(Palette.LimitValuesSource.FromCurve);
            }

            return Palette.UseLimitValues(Palette.LimitValuesSource.AsGiven);
        }

        private TChart CreateColorGridChart(IChartFactoryService chartFactory, double topDepth, double bottomDepth)
        {
            var chart = chartFactory.CreateColorGridMiniPlot();
            if (SelectedCurve == null)
            {
                return chart;
            }

            // The palette file is loaded again on each chart, so a palette file name changed in
            // the shared settings is picked up on the next call.
            Palette.Load(_settings.PaletteFileName);
            // MidPoint grids are drawn from one depth, taken from the midpoint or from the first
            // reading in the range whose value is not -999.00; other grid types use the whole
            // range.
            if (GridType == GridType.MidPoint)
            {
                var depth = GetMidpointOrDepthOfFirstNonNull(topDepth, bottomDepth);     
                chart.AddSeriesToColorGridChart(SelectedCurve, depth, XDimension, YDimension, ConfigurePalette(), ColorGridLegendPosition.None, UseLogScale, Smooth);
            }
            else
            {
                chart.AddSeriesToColorGridChart(SelectedCurve, topDepth, bottomDepth, XDimension, YDimension, ConfigurePalette(), ColorGridLegendPosition.None, UseLogScale, Smooth);
            }
            return chart;
        }

        /// <summary>
        /// Redraws the grid at one depth. ConfigurePalette and the settings accessors are read when
        /// the action runs, so current settings are used.
        /// </summary>
        public void ReplaceGrid(TChart chart, double depth)
        {
            ReplaceGrid(chart, () => chart.AddSeriesToColorGridChart(SelectedCurve, depth, XDimension, YDimension, ConfigurePalette(), ColorGridLegendPosition.None, UseLogScale, Smooth));
        }

        public void ReplaceGrid(TChart chart, double topDepth, double bottomDepth)
        {
            ReplaceGrid(chart, () => chart.AddSeriesToColorGridChart(SelectedCurve, topDepth, bottomDepth, XDimension, YDimension, ConfigurePalette(), ColorGridLegendPosition.None, UseLogScale, Smooth));
        }

        /// <summary>
        /// Leaves the chart unchanged when no curve is selected. Otherwise the series at index 0 is
        /// taken to be the grid: it is discarded, the action adds the new grid, and every later
        /// series is added back after it in its old order, so the grid stays first.
        /// </summary>
        private void ReplaceGrid(TChart chart, Action replaceGrid)
        {
            if (SelectedCurve == null)
            {
                return;
            }

            if (chart.Series.Count > 1)
            {
                var overlays = new System.Collections.Generic.List<Steema.TeeChart.Styles.Series>(chart.Series.Count);
                //keep all overlays except the first
                for (var i = 1; i < chart.Series.Count; i++)
                {
                    overlays.Add(chart.Series[i]);
                }
                    
                chart.Series.Clear();
                //draw the new grid
                replaceGrid();
                //put the overlays back on the chart
                foreach (var overlay in overlays)
                {
                    chart.Series.Add(overlay);
                }
            }
            else
            {
                chart.Series.Clear();
                replaceGrid();
            }
        }

        /// <summary>
        /// Used only by the small-bitmap path; the colour comes from the curve value at the range
        /// midpoint, placed between the low and high limits that GetLowHighValueAtSpecifiedDepth
        /// finds for that depth.
        /// </summary>
        private Color GetColorForCurveValue(double topDepth, double bottomDepth)
        {
            var curve = _settings.SelectedCurve;
            // Example: top 1000 and bottom 1010 give 1000 + 10 / 2 = 1005.
            var depth = topDepth + (Math.Abs(bottomDepth - topDepth) / 2);
            double lowValue, highValue;
            var palette = _paletteHelper.GetPaletteValuesFromFile(_settings.PaletteFileName, true);
            GetLowHighValueAtSpecifiedDepth(depth, out lowValue, out highValue);
            return _paletteHelper.GetColorFromPalette(palette, GetCurveValue(curve, depth), lowValue, highValue);
        }

        /// <summary>
        /// Returns the midpoint when the curve's value there is not -999.00. Otherwise it walks the
        /// well's curve data forward from the top depth and returns the first depth inside the
        /// range whose value is not -999.00, falling back to the midpoint when it leaves the range
        /// or runs out of data.
        /// </summary>
        private double GetMidpointOrDepthOfFirstNonNull(double topDepth, double bottomDepth)
        {
            var depth = topDepth + (Math.Abs(bottomDepth - topDepth) / 2);
            if (SelectedCurve == null)
            {
                return depth;
            }
            var value = GetCurveValue(SelectedCurve, depth);
            if (value != -999.00)
            {
                return depth;
            }

            var cds = SelectedCurve.CurveSet.Well.GetCurveDataIterator();

            cds.Add(SelectedCurve);

            // Array curves, those with more than one Y dimension, are stepped through their own
            // array reference; other curves through their curve set.
            if (SelectedCurve.YDimension > 1)
            {
                cds.SetArrayReferenceCurve(SelectedCurve);
            }
            else
            {
                cds.SetReferenceCurveSet(SelectedCurve);
            }
            cds.MoveToDepth(topDepth, true);
            while (cds.MoveNext())
            {
                // The first depth past the bottom ends the search at once, since the iterator only
                // moves deeper.
                if (cds.Depth >= topDepth && cds.Depth <= bottomDepth)
                {
                    if (GetCurveValue(SelectedCurve, cds.Depth) != -999.00)
                    {
                        return cds.Depth;
                    }
                }
                else
                {
                    return depth;
                }
                
            }
            return depth;
        }

        /// <summary>
        /// Maps the depth to an index on the reference curve set's depth curve, which may belong to
        /// the grid datum curve, and reads the selected curve at that index.
        /// </summary>
        private double GetCurveValue(ICurve curve, double depth)
        {
            var curveSet = GetReferenceCurveSet(curve);
            var depthIndex = curveSet.DepthCurve.GetIndex(depth);
            var value = curve.Value(depthIndex, curveSet.ID);
            return value;
        }

        /// <summary>
        /// Checks in order. Defined values win even when interval values are also set. Without
        /// interval values the whole curve's statistics are used. With interval values, a curve
        /// with no array readings gives low and high both equal to its single reading value.
        /// </summary>
        private void GetLowHighValueAtSpecifiedDepth(double depth, out double lowValue, out double highValue)
        {
            if (_settings.UseDefinedValues)
            {
                lowValue = _settings.LowDefinedValue;
                highValue = _settings.HighDefinedValue;
                return;
            }

            if (!_settings.UseIntervalValues)
            {
                lowValue = _settings.SelectedCurve.Statistics.Minimum;
                highValue = _settings.SelectedCurve.Statistics.Maximum;
                return;
            }

            var curve = _settings.SelectedCurve;
            var logReading = curve.LogReadings;
            var arrayLogReadings = logReading.ArrayLogReadings;
            if (arrayLogReadings == null)
            {
                lowValue = highValue = logReading.Value;
                return;
            }
            var curveSet = GetReferenceCurveSet(curve);
            var index = curveSet.DepthCurve.GetIndex(depth);
            // Reads the single row of X values at the depth index of the reference curve set.
            var values = curve.GetXValues(index, 1, curveSet);
            // Starting from the opposite extremes means the first value kept sets both limits.
            // Example: row values 2, -999 and 8 give low 2 and high 8.
            lowValue = double.MaxValue;
            highValue = double.MinValue;
            foreach (var point in values)
            {
                var value = (double)point;
                if (!value.Equals(-999.0))
                {
                    lowValue = Math.Min(value, lowValue);
                    highValue = Math.Max(value, highValue);
                }
            }
            // When every value in the row is -999.0, both limits stay unset and fall back to the
            // curve's statistics.
            if (lowValue.Equals(double.MaxValue))
            {
                lowValue = curve.Statistics.Minimum;
            }
            if (highValue.Equals(double.MinValue))
            {
                highValue = curve.Statistics.Maximum;
            }
        }

        /// <summary>
        /// A grid datum curve in the drawing settings overrides the curve's own curve set, so depth
        /// indices line up with the datum curve's depths.
        /// </summary>
        private ICurveSet GetReferenceCurveSet(ICurve curve)
        {
            var curveSet = curve.CurveSet;
            var drawingSettings = _settings.DrawingSettings;
            if (drawingSettings != null && drawingSettings.GridDatumCurve != null)
            {
                curveSet = drawingSettings.GridDatumCurve.CurveSet;
            }

            return curveSet;
        }

        /// <summary>
        /// Width and height are raised to at least 1, since a Bitmap cannot be created with a zero
        /// size; the whole area is then filled with the given colour.
        /// </summary>
        private static Bitmap CreateBitmap(int width, int height, Color fillColour)
        {
            if (width < 1)
            {
                width = 1;
            }
            if (height < 1)
            {
                height = 1;
            }
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
            {
                using (var b = new SolidBrush(fillColour))
                {
                    g.FillRectangle(b, 0, 0, width, height);
                }
            }
            return bitmap;
        }
    }
}
