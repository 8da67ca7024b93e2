using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using Borland.Vcl;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.UI.CrossPlot;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Services.Discriminator;
using FENVITEC.IP.Services.Interfaces.Drawing;
using FENVITEC.IP.Services.Interfaces.ZoneColors;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// The cross plot: the values of its wells' X and Y curves, from each well's top to its bottom
    /// depth, drawn as points over the axes' grid on a GDI+ picture, with the areas, labels, user
    /// lines and overlays it is given (Renderables) and its selection points. A point is coloured
    /// by its Z1 value when PlotZ is set (by the Z axis colour classes, else by the zone colour of
    /// its Z1 interval), and the Z1 and Z2 scales are drawn below the plot. Samples where either
    /// curve is null, or that the well's discriminator set leaves out, are not drawn. With a
    /// visible FrequencyPlot the cells of the frequency grid are drawn in place of the points. It
    /// draws no histograms.
    /// </summary>
    public class CrossPlotFull : CrossPlotBase, ICrossPlotSettings
    {
        private const int LeftMargin = 80;
        private const int TopMargin = 20;
        private const int RightMargin = 30;
        private const int BottomMargin = 50;
        private const int ZScaleHeight = 70;

        private Bitmap picture;

        public CrossPlotFull() : this(FENVITEC.IP.Services.ServiceContainer.Instance)
        {
        }

        public CrossPlotFull(IServiceContainer serviceContainer)
        {
            fServiceContainer = serviceContainer;
            _xAxis = new CrossPlotAxis(CrossPlotAxisType.X_Axis);
            _yAxis = new CrossPlotAxis(CrossPlotAxisType.Y_Axis);
            _z1Axis = new CrossPlotZ1Axis();
            _z2Axis = new CrossPlotZ2Axis();
            Areas = new CrossPlotAreaList();
            DiscriminatorSets = new DiscriminatorSets();
            Renderables = new List<IXplotRenderable>();
            Width = 640;
            Height = 480;
        }

        /// <summary>The size of the plot's picture in pixels.</summary>
        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>What is drawn over the points, in order: labels, user lines, overlays ...</summary>
        public List<IXplotRenderable> Renderables { get; private set; }

        /// <summary>The plot as ReDrawAll last drew it.</summary>
        public Bitmap Picture
        {
            get { return picture; }
        }

        public override ICrossPlotSettings Settings
        {
            get { return this; }
        }

        private bool PlotsZ
        {
            get { return PlotZ && ActiveWells.Count > 0 && ActiveWells[0].Z1Curve != null; }
        }

        /// <summary>Draws the plot again on its picture (Width by Height), counting its frequencies again.</summary>
        public override void ReDrawAll()
        {
            if (picture == null || picture.Width != Width || picture.Height != Height)
            {
                if (picture != null)
                    picture.Dispose();
                picture = new Bitmap(Width, Height);
            }
            if (FrequencyPlot != null)
                FrequencyPlot.Recalculate = true;
            using (Graphics graphics = Graphics.FromImage(picture))
                Render(graphics, false);
        }

        public override void Render(Graphics graphics, bool hardCopyOutput)
        {
            HardCopy = hardCopyOutput;
            if (XplotMetafile == null || XplotMetafile.Width != Width || XplotMetafile.Height != Height)
                XplotMetafile = new TBitmap(new Bitmap(Width, Height));
            using (var canvas = new FENVITEC.IP.Kernel.GDITCanvas.TCanvas(graphics, null))
            {
                MetaCanvasInternal = canvas;
                try
                {
                    canvas.Clear(Color.White);
                    Coord = TRect.Create(LeftMargin, TopMargin, Width - RightMargin, Height - BottomMargin - (PlotsZ ? ZScaleHeight : 0));
                    XAxis.SetGainAndOffset(Coord.Left, Coord.Right);
                    YAxis.SetGainAndOffset(Coord.Bottom, Coord.Top);
                    // A Z value maps to the number (from 1) of its interval of the Z1 scale.
                    Z1Axis.SetGainAndOffset(1, Z1Axis.Intervals + 1);

                    if (ActiveWells.Count > 0)
                    {
                        XAxis.Render(this);
                        YAxis.Render(this);
                    }

                    ((ICanvas)canvas).SelectClipRect(Coord.Left, Coord.Top, Coord.Right, Coord.Bottom);
                    if (FrequencyPlot != null && FrequencyPlot.Visible)
                        FrequencyPlot.Draw();
                    else
                        DrawPoints();
                    if (Areas != null && Areas.Visible)
                    {
                        foreach (CrossPlotArea area in Areas)
                            area.Render(this);
                    }
                    foreach (var renderable in Renderables)
                    {
                        renderable.BeginRender(this);
                        renderable.Render(this);
                        renderable.EndRender(this);
                    }
                    PlotSelections();
                    ((ICanvas)canvas).ClearClipPolygon();

                    canvas.Pen.Color = TColor.clBlack;
                    canvas.Pen.Style = TPenStyle.psSolid;
                    canvas.Pen.Width = 1;
                    canvas.Brush.Style = AppConstants.Gdi.BrushStyle.bsClear;
                    canvas.Rectangle(Coord.Left, Coord.Top, Coord.Right + 1, Coord.Bottom + 1);

                    if (PlotsZ)
                    {
                        int top = Height - ZScaleHeight - 10;
                        int middle = Width / 2;
                        var z1Labels = Z1Axis.RenderAndGetPlottedLabels(this, canvas, TRect.Create(0, top, middle, Height));
                        if (ActiveWells[0].Z2Curve != null)
                            Z2Axis.Render(this, canvas, TRect.Create(middle, top, Width, Height), z1Labels);
                    }
                }
                finally
                {
                    MetaCanvasInternal = null;
                }
            }
        }

        private void DrawPoints()
        {
            IPCanvas canvas = MetaCanvas;
            IZoneColors zoneColors = PlotsZ && fServiceContainer != null ? fServiceContainer.GetService<IZoneColors>() : null;
            TotPts = 0;
            TotAllPts = 0;
            NullPts = 0;
            DiscrimPts = 0;
            SkippedPts = 0;
            for (int w = 0; w < ActiveWells.Count; w++)
            {
                CrossPlotWell well = ActiveWells[w];
                var points = GetWellPoints(well, false);
                int style = 0;
                SetupPointStyle(well.PointStyle, ref style, canvas.Brush);
                canvas.Pen.Style = TPenStyle.psSolid;
                canvas.Pen.Width = 1;
                foreach (var point in points)
                {
                    TColor colour = well.PointColor;
                    if (PlotZ && point.Z != -999f)
                        colour = ZColour(point.Z, colour, zoneColors);
                    canvas.Pen.Color = colour;
                    canvas.Brush.Color = colour;
                    Point pixel = ChartToPixel(point.X, point.Y, true);
                    MiscGraphics.Units.MiscGraphics.PlotAPoint(canvas, pixel.X, pixel.Y, well.PointSize, style, HardCopy);
                    TotPts++;
                }
                TotAllPts += points.Count;
            }
        }

        private TColor ZColour(float z, TColor colour, IZoneColors zoneColors)
        {
            if (UseZaxesCol && ZAxisColors != null)
            {
                ZAxisColors.ZaxesColor(z, ref colour);
                return colour;
            }
            int zone = Z1Axis.GetPixelValueAt(z);
            if (zoneColors != null && zone >= 1 && zone <= Z1Axis.Intervals)
                return (TColor)zoneColors.GetColor(zone);
            return colour;
        }

        private struct WellPoint
        {
            public float X;
            public float Y;
            public float Z;
        }

        /// <summary>
        /// The well's points from its top to its bottom depth, at the depths of its X curve's set,
        /// in the axes' linear units (log10 of the value on a log axis); Z is the Z1 value, -999
        /// where there is none. DataPointFilter 0 takes none, 2 the first 32000 and above 2 every
        /// so many; any other value takes all.
        /// </summary>
        private List<WellPoint> GetWellPoints(CrossPlotWell plotWell, bool useRegressionDiscriminators)
        {
            var points = new List<WellPoint>();
            var well = plotWell.Well as IWell;
            var xCurve = plotWell.XCurve as ICurve;
            var yCurve = plotWell.YCurve as ICurve;
            var zCurve = plotWell.Z1Curve as ICurve;
            if (well == null || xCurve == null || yCurve == null || plotWell.DataPointFilter == 0)
                return points;

            ICurveSet set = xCurve.CurveSet;
            ICurve depths = set.DepthCurve;
            int first = xCurve.GetIndex(Math.Min(plotWell.TopDepth, plotWell.BottomDepth));
            int last = xCurve.GetIndex(Math.Max(plotWell.TopDepth, plotWell.BottomDepth));
            for (int i = Math.Max(0, first), taken = 0; i <= last && i < depths.NumberOfValues; i++, taken++)
            {
                if (plotWell.DataPointFilter > 2 && taken % plotWell.DataPointFilter != 0 ||
                    plotWell.DataPointFilter == 2 && points.Count >= 32000)
                {
                    SkippedPts++;
                    continue;
                }
                double depth = depths.Value(i);
                if (depth < Math.Min(plotWell.TopDepth, plotWell.BottomDepth) || depth > Math.Max(plotWell.TopDepth, plotWell.BottomDepth))
                    continue;
                double x = xCurve.Value(i);
                double y = yCurve.Value(i, 1, 1, set.ID);
                if (x == ChartingExtensions.NullValue || y == ChartingExtensions.NullValue)
                {
                    NullPts++;
                    continue;
                }
                if (plotWell.DiscriminatorSet != null && !plotWell.DiscriminatorSet.CheckDiscriminators(well, depth) ||
                    useRegressionDiscriminators && plotWell.RegressionDiscriminatorSet != null && !plotWell.RegressionDiscriminatorSet.CheckDiscriminators(well, depth))
                {
                    DiscrimPts++;
                    continue;
                }
                double z = zCurve == null ? ChartingExtensions.NullValue : zCurve.Value(i, 1, 1, set.ID);
                points.Add(new WellPoint
                {
                    X = Misc.Units.Misc.IfLog(x, XAxis.IsLog),
                    Y = Misc.Units.Misc.IfLog(y, YAxis.IsLog),
                    Z = z == ChartingExtensions.NullValue ? -999f : (float)z
                });
            }
            return points;
        }

        /// <summary>
        /// The points drawn, of all wells, in the axes' linear units, with their Z1 values (null when
        /// the plot draws no Z); with selectedAreas only the points inside one of them
        /// (IncludeAreas) or outside all of them.
        /// </summary>
        public override void GetDisplayedPoints(ref float[] xOut, ref float[] yOut, ref float[] zOut, CrossPlotAreaList selectedAreas, bool IncludeAreas, bool UseRegressionDiscriminators, ArrayPointCollection individualPoints)
        {
            var points = new List<WellPoint>();
            for (int w = 0; w < ActiveWells.Count; w++)
                points.AddRange(GetWellPoints(ActiveWells[w], UseRegressionDiscriminators));
            if (selectedAreas != null)
                points = points.Where(p => selectedAreas.Cast<CrossPlotArea>().Any(a => a.PointInArea(p.X, p.Y)) == IncludeAreas).ToList();
            xOut = points.Select(p => p.X).ToArray();
            yOut = points.Select(p => p.Y).ToArray();
            zOut = PlotsZ ? points.Select(p => p.Z).ToArray() : null;
        }

        public override Point ChartToPixel(float x, float y, bool ForceLinear = false)
        {
            return new Point(XAxis.GetPixelValueAt(x, ForceLinear), YAxis.GetPixelValueAt(y, ForceLinear));
        }

        /// <summary>A line in pixels with the pen given; StartPoint and EndPoint mark its ends with a small square.</summary>
        public override void DrawLineEx(int X1, int Y1, int X2, int Y2, bool StartPoint, bool EndPoint, TColor clr, TPenStyle PenStyle = TPenStyle.psSolid, int PenWidth = 1, int alpha = 255)
        {
            IPCanvas canvas = MetaCanvas;
            canvas.Pen.Color = clr;
            canvas.Pen.Style = PenStyle;
            canvas.Pen.Width = PenWidth;
            canvas.Pen.Alpha = alpha;
            canvas.MoveTo(X1, Y1);
            canvas.LineTo(X2, Y2);
            canvas.Pen.Alpha = 255;
            canvas.Pen.Style = TPenStyle.psSolid;
            canvas.Brush.Style = AppConstants.Gdi.BrushStyle.bsSolid;
            canvas.Brush.Color = clr;
            if (StartPoint)
                canvas.Rectangle(X1 - 2, Y1 - 2, X1 + 3, Y1 + 3);
            if (EndPoint)
                canvas.Rectangle(X2 - 2, Y2 - 2, X2 + 3, Y2 + 3);
        }

        /// <summary>As DrawLineEx, opaque; without showLine only the end marks are drawn.</summary>
        public override void DrawLine(int X1, int Y1, int X2, int Y2, bool Bpt, bool Ept, TColor clr, TPenStyle PenStyle = TPenStyle.psSolid, int PenWidth = 1, bool Errasable = true, bool showLine = true)
        {
            DrawLineEx(X1, Y1, X2, Y2, Bpt, Ept, clr, showLine ? PenStyle : TPenStyle.psClear, PenWidth, 255);
        }

        /// <summary>The most zones of any zone set of the well.</summary>
        public override int MaxNzone(Wellbore aWell)
        {
            var well = aWell as IWell;
            return well == null ? 0 : well.ZoneSets.Select(s => s.ZoneCount).DefaultIfEmpty(0).Max();
        }

        public override bool ShowAxisForHisto(AppConstants.Histogram.CrossPlotAxisPosition xpAxisPos)
        {
            return xpAxisPos != AppConstants.Histogram.CrossPlotAxisPosition.None;
        }

        public override bool HardcopyAndSizesAreSet()
        {
            return HardCopy && HCwidth > 0 && HCheight > 0;
        }

        /// <summary>Draws the plot and saves the picture, as a PNG unless the file's extension names another format.</summary>
        public override void ExportAsImage(string fileName)
        {
            ReDrawAll();
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".bmp": picture.Save(fileName, ImageFormat.Bmp); break;
                case ".jpg":
                case ".jpeg": picture.Save(fileName, ImageFormat.Jpeg); break;
                case ".gif": picture.Save(fileName, ImageFormat.Gif); break;
                default: picture.Save(fileName, ImageFormat.Png); break;
            }
        }

        /// <summary>Writes the plot's settings: its axes, wells (for any well when genericFormat), areas and frequency plot.</summary>
        public override void Save(Stream stream, bool genericFormat)
        {
            var writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8) { Formatting = Formatting.Indented };
            writer.WriteStartDocument();
            writer.WriteStartElement("CrossPlot");
            writer.WriteStartElement("Axes");
            XAxis.Serialize(writer);
            YAxis.Serialize(writer);
            Z1Axis.Serialize(writer);
            Z2Axis.Serialize(writer);
            writer.WriteEndElement();
            writer.WriteStartElement("Wells");
            for (int i = 0; i < ActiveWells.Count; i++)
                ActiveWells[i].Serialize(writer, this, genericFormat);
            writer.WriteEndElement();
            writer.WriteStartElement("Areas");
            foreach (CrossPlotArea area in Areas)
                area.Serialize(writer);
            writer.WriteEndElement();
            if (FrequencyPlot != null)
                FrequencyPlot.Serialize(writer);
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
        }

        public override void Save(string fileName, bool genericFormat)
        {
            using (var stream = File.Create(fileName))
                Save(stream, genericFormat);
        }

        public override void Dispose()
        {
            if (picture != null)
                picture.Dispose();
            picture = null;
        }
    }
}
