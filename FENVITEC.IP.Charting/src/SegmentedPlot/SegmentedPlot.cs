/*
 * Renders a circular plot whose disc is filled with parallel coloured bands, one per value of each
 * series, and converts between chart coordinates (an angle in degrees and a scale value) and
 * control pixels. Painting goes through Redraw, which recomputes centre and radius and then
 * renders only when the cache is missing, the wrong size or the settings or data are flagged
 * dirty. It draws background, filled circle, clipped bands and border into a cached bitmap, or
 * into an EMF+ metafile in a memory stream for a metafile hard copy. The screen paint then copies
 * the bitmap 1:1. Point conversions share static sine and cosine tables at 0.1° steps, rotated so
 * 0° is at the top, plus per-pass caches of scale span and direction that Redraw resets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using FENVITEC.IP.Measurements;
using FENVITEC.IP.Charting.DataSelection;

namespace FENVITEC.IP.Charting.SegmentedPlot
{
    public class SegmentedPlot : UserControl, ICoordinateSystem
    {
        /// <summary>
        /// Added to every table angle and to angles read back from pixels. With -90 the entry for
        /// 0° holds cos 0 and sin -1, so 0° lies straight above the centre and 90° to its right,
        /// and angles run clockwise on screen.
        /// </summary>
        private const double RotationAngle = -90.0d;

        private SegmentedPlotDataCollection _dataCollection = new SegmentedPlotDataCollection();
        private PointF _centre;
        private float _radius;
        /// <summary>
        /// Lazily computed |ScaleMaximum - ScaleMinimum| used by ProcessToPixels. double.MinValue
        /// marks it as not yet computed, and Redraw restores that marker so each pass re-reads the
        /// settings.
        /// </summary>
        private double _scaleSize = double.MinValue;
        private SegmentedPlotDrawingSettings _settings;
        /// <summary>
        /// Set only when a metafile hard copy is recorded. It is rewound after each render so the
        /// EMF data can be read from the start.
        /// </summary>
        protected MemoryStream segmentedPlotMetafileMemoryStream;
        protected Metafile segmentedPlotCacheMetaFile;
        /// <summary>
        /// Last rendered screen image or bitmap hard copy. IsDrawNeeded rebuilds it when its size
        /// differs from the current drawing size, and Redraw disposes the old one before replacing
        /// it.
        /// </summary>
        protected Bitmap segmentedPlotCacheBitmap;
        /// <summary>
        /// Cached by IsValueInsideWormhole or CalculateValueForPoint on first use. Redraw resets it
        /// to None, so a changed ScaleDirection takes effect at the next drawing pass.
        /// </summary>
        private SegmentedPlotDrawingSettings.Direction _scaleDirection;

        //hardcopy member variables
        protected bool hardCopyDraw;
        /// <summary>
        /// Used in place of the control size while hardCopyDraw is set; SetHardCopySize derives
        /// both values from inches and DPI.
        /// </summary>
        protected int hardCopyWidthPixels = 400;
        protected int hardCopyHeightPixels = 400;
        /// <summary>
        /// Selects a metafile over a bitmap, but a metafile is recorded only when hardCopyDraw is
        /// also set.
        /// </summary>
        protected bool hardCopyDrawMetafile;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared by all instances, public and writable, and filled by the first constructor.
        /// Static helpers reading them fail on a null array until one plot has been constructed.
        /// </summary>
        public static double[] CachedSins = null;
        public static double[] CachedCosines = null;
        
        /// <summary>
        /// Keys into the control's Events list, so the two events take no delegate field until a
        /// handler is added.
        /// </summary>
        private static readonly object EventDrawingDataKey = new object();
        private static readonly object EventFinishedDrawingDataKey = new object();

        public SegmentedPlot()
        {
            // Runs before the designer code, so the settings start out built around this plot's
            // own collection.
            InitialiseSegmentedPlot();

            InitializeComponent();
            // Any resize repaints, and IsDrawNeeded then finds the cached bitmap the wrong size
            // and renders again.
            SetStyle(ControlStyles.ResizeRedraw, true);

            // The null checks build each table once per process; later instances reuse it.
            if (CachedSins == null)
            {
                CachedSins = new double[3600];
                for (int i = 0; i < CachedSins.Length; i++)
                {
                    // Entry i is the value at (i/10 - 90) degrees: entry 0 holds sin(-90°) = -1
                    // and entry 900 holds sin(0°) = 0. The table index is therefore the plot angle
                    // times 10.
                    CachedSins[i] = Math.Sin(ConvertDegreeToRadian((i / 10.0) + RotationAngle));
                }
            }

            if (CachedCosines == null)
            {
                CachedCosines = new double[3600];
                for (int i = 0; i < CachedSins.Length; i++)
                {
                    CachedCosines[i] = Math.Cos(ConvertDegreeToRadian((i / 10.0) + RotationAngle));
                }
            }
        }

        public PointF Centre
        {
            get
            {
               return _centre;
            }
        }

        public float RadiusPixels
        {
            get
            {
               return _radius;
            }
        }

        [Browsable(false)]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        public SegmentedPlotDataCollection DataCollection
        {
            get
            {
                return _dataCollection;
            }
            set
            {
                _dataCollection = value;
                // A null collection is stored as given. Otherwise the dirty flag makes the
                // RedrawPlot call below re-render instead of reusing the cached bitmap.
                if (_dataCollection != null)
                {
                    _dataCollection.Dirty = true;
                }
                RedrawPlot();
            }
        }

        [Browsable(false)]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        public SegmentedPlotDrawingSettings SegmentedPlotSettings
        {
            get
            {
                return _settings;
            }

            set
            {
                // Unlike DataCollection, this triggers no redraw; the dirty flag is only acted on
                // at the next paint or RedrawPlot.
                _settings = value;
                if(_settings != null)
                    _settings.Dirty = true;
            }
        }

        protected int CurrentDrawingWidth
        {
            get
            {
                // A hard copy renders at its fixed pixel size whatever the control's size is.
                if (hardCopyDraw)
                    return hardCopyWidthPixels;
                else
                    return Width;
            }
        }

        protected int CurrentDrawingHeight
        {
            get
            {
                if (hardCopyDraw)
                    return hardCopyHeightPixels;
                else
                    return Height;
            }
        }

        public delegate void DrawDataHandler(Graphics canvas);

        /// <summary>
        /// Uses the Events list, where adding the same handler twice makes it run twice.
        /// </summary>
        public event DrawDataHandler DrawingData
        {
            add
            {
                Events.AddHandler(EventDrawingDataKey, value);
            }

            remove
            {
                Events.RemoveHandler(EventDrawingDataKey, value);
            }
        }

        protected virtual void OnDrawingData(Graphics canvas)
        {
            // Fetches the combined delegate by key; with no handler attached nothing runs.
            DrawDataHandler handler = (DrawDataHandler) Events[EventDrawingDataKey];
            if (handler != null)
            {
                handler(canvas);
            }
        }

        public event DrawDataHandler FinishedDrawingData
        {
            add
            {
                Events.AddHandler(EventFinishedDrawingDataKey, value);
            }

            remove
            {
                Events.RemoveHandler(EventFinishedDrawingDataKey, value);
            }
        }

        protected virtual void OnFinishedDrawingData(Graphics canvas)
        {
            DrawDataHandler handler = (DrawDataHandler) Events[EventFinishedDrawingDataKey];
            if (handler != null)
            {
                handler(canvas);
            }
        }

        /// <summary>
        /// Can be called again to reset the plot with a fresh collection and settings; it triggers
        /// no redraw.
        /// </summary>
        public void InitialiseSegmentedPlot()
        {
            _dataCollection = new SegmentedPlotDataCollection();
            _settings = new SegmentedPlotDrawingSettings(_dataCollection);
        }

        /// <summary>
        /// A true result means Redraw must render. A metafile hard copy always re-renders because
        /// nothing is cached for it. For a bitmap, a missing or wrongly sized one forces a render.
        /// Both dirty flags are checked and cleared even when the result is already true, so a
        /// caller that gets true has to render or those changes go unseen.
        /// </summary>
        private bool IsDrawNeeded()
        {
            bool result = false;

            // With hardCopyDrawMetafile set but hardCopyDraw clear, neither size branch applies,
            // so only the dirty flags can request a draw.
            if (hardCopyDraw && hardCopyDrawMetafile)
            {
                result = true;
            }
            else if (!hardCopyDrawMetafile)
            {
                if (segmentedPlotCacheBitmap == null ||
                    segmentedPlotCacheBitmap.Height != CurrentDrawingHeight ||
                    segmentedPlotCacheBitmap.Width != CurrentDrawingWidth)
                {
                    result = true;
                }
            }

            if (_settings.Dirty)
            {
                _settings.Dirty = false;
                result = true;
            }

            if (_dataCollection.Dirty)
            {
                _dataCollection.Dirty = false;
                result = true;
            }

            return result;
        }

        public virtual void RedrawPlot()
        {
            // Refresh invalidates and paints at once, which reaches Redraw through the Paint
            // handler. When the control can't take focus, the cache is rebuilt directly with no
            // paint arguments, so nothing reaches the screen.
            if (CanFocus)
                this.Refresh();
            else
                Redraw(null, null);
        }

        private void PaintEventHandler(object sender, PaintEventArgs e)
        {
            Redraw(sender, e);
        }

        protected void Redraw(object sender, PaintEventArgs e)
        {
            // Runs even when the cached image is reused, so Centre and RadiusPixels always follow
            // the current drawing size.
            CalculatePlotPosition();

            if (IsDrawNeeded())
            {
                Graphics addedGraphics = null;
                Graphics canvas = null;

                try
                {
                    // The metafile is recorded against the screen device context got from a zero
                    // window handle. EmfPlusDual stores both GDI+ and plain GDI records.
                    if (hardCopyDraw && hardCopyDrawMetafile)
                    {
                        segmentedPlotMetafileMemoryStream = new MemoryStream();
                        addedGraphics = Graphics.FromHwndInternal(IntPtr.Zero);

                        segmentedPlotCacheMetaFile =
                            new Metafile(segmentedPlotMetafileMemoryStream,
                                         addedGraphics.GetHdc(), EmfType.EmfPlusDual);

                        canvas = Graphics.FromImage(segmentedPlotCacheMetaFile);
                    }
                    else
                    {
                        // For a bitmap hard copy the previous bitmap is painted before it is
                        // replaced. The new one is not painted to e in this pass.
                        if (hardCopyDraw && segmentedPlotCacheBitmap != null && e != null)
                            e.Graphics.DrawImageUnscaled(segmentedPlotCacheBitmap, 0, 0);

                        if (segmentedPlotCacheBitmap != null)
                            segmentedPlotCacheBitmap.Dispose();
                        segmentedPlotCacheBitmap = new Bitmap(CurrentDrawingWidth, CurrentDrawingHeight);
                        canvas = Graphics.FromImage(segmentedPlotCacheBitmap);
                    }

                    // Clearing these caches makes the conversion helpers re-read the direction and
                    // scale span from the current settings.
                    _scaleDirection = SegmentedPlotDrawingSettings.Direction.None;
                    _scaleSize = double.MinValue;

                    DrawBackground(canvas);

                    // DrawOuterCircle overwrites this by leaving SmoothingMode at None, so the
                    // bands and segment numbers are drawn without smoothing.
                    canvas.SmoothingMode = SmoothingMode.AntiAlias;

                    // Metafiles keep the default text hint. ClearType blends against the pixels
                    // behind the text, so a transparent background uses grayscale antialiasing
                    // instead.
                    if (!hardCopyDrawMetafile)
                    {
                        if (_settings.BackgroundColor == Color.Transparent)
                            canvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        else
                            canvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    }

                    DrawOuterCircle(canvas, CircleDrawMode.Fill);

                    GraphicsPath circlePath = new GraphicsPath();

                    RectangleF boundaries = GetPlotBoundaries();
                    // The clip reaches one pixel past the circle on every side, so the bands run
                    // under the antialiased border drawn afterwards.
                    boundaries.Inflate(1, 1);

                    circlePath.AddEllipse(boundaries);

                    // Turns the square that DrawSegments fills into a disc.
                    canvas.SetClip(circlePath);

                    DrawSegments(canvas);

                    canvas.ResetClip();

                    // Drawn after the clip is removed, so the border stroke isn't trimmed to the
                    // inside of the circle.
                    DrawOuterCircle(canvas, CircleDrawMode.Outline);
                }
                finally
                {
                    if (canvas != null)
                    {
                        // For a metafile, disposing the canvas ends the recording before the
                        // stream is rewound below.
                        canvas.Dispose();
                    }
                    if (addedGraphics != null)
                    {
                        addedGraphics.ReleaseHdc();
                        addedGraphics.Dispose();
                    }
                    // The stream field outlives the call, so after any earlier metafile recording
                    // it is rewound on bitmap passes too.
                    if (segmentedPlotMetafileMemoryStream != null)
                        segmentedPlotMetafileMemoryStream.Position = 0;
                }
            }

            // The screen path copies the cache at 1:1 on every paint, whether or not it was
            // re-rendered.
            if (!hardCopyDraw && e != null)
                e.Graphics.DrawImageUnscaled(segmentedPlotCacheBitmap, 0, 0);
        }

        private Color ColorInterpolate(double fraction)
        {
            // Reloaded through PaletteHelper and stored back into the settings on every call,
            // which is once per drawn value. A null palette makes the segment grey.
            _settings.Palette = PaletteHelper.GetPaletteValuesFromFile(_settings.PaletteName, true);
            if(_settings.Palette != null)
            {
                // Places the value between ScaleMinimum and ScaleMaximum on the palette.
                Color color = PaletteHelper.GetColorFromPalette(_settings.Palette, fraction, _settings.ScaleMinimum, _settings.ScaleMaximum);
                return color;
            }
            return Color.Gray;
        }

        private void CalculatePlotPosition()
        {
            int drawingWidth = CurrentDrawingWidth;
            int drawingHeight = CurrentDrawingHeight;

            drawingHeight -= _settings.Padding*2;
            drawingWidth -= _settings.Padding*2;

            // Uses integer division before the float conversion. A 400x300 area with padding 10
            // leaves 380x280, giving radius 140. Padding larger than half a side makes the radius
            // negative.
            _radius = Math.Min(drawingWidth, drawingHeight)/2;

            if (hardCopyDraw)
            {
                // A hard copy anchors the circle at the top-left padding: 400x300 with padding 10
                // gives centre (150,150).
                _centre = new PointF(_settings.Padding + _radius,
                                    _settings.Padding + _radius);
            }
            else
            {
                // On screen the circle is centred in the control: 400x300 gives (200,150).
                _centre = new PointF(CurrentDrawingWidth/2,
                                    CurrentDrawingHeight/2);
            }
        }

        private void DrawBackground(Graphics canvas)
        {
            using (SolidBrush backgroundBrush = new SolidBrush(GetSafeDrawingColor(_settings.BackgroundColor)))
            {
                // Covers the whole drawing area, so everything outside the disc shows the
                // background colour.
                canvas.FillRectangle(backgroundBrush,
                                     new Rectangle(0, 0, CurrentDrawingWidth, CurrentDrawingHeight));
            }
        }

        protected enum CircleDrawMode
        {
            Outline,
            Fill
        };

        /// <summary>
        /// Called twice per render: Fill before the bands and Outline after them. The outline is
        /// skipped unless DisplayPlotBorder is set, and the method always leaves SmoothingMode at
        /// None.
        /// </summary>
        protected void DrawOuterCircle(Graphics canvas, CircleDrawMode drawMode)
        {
            using (SolidBrush plotInnerBrush = new SolidBrush(GetSafeDrawingColor(_settings.PlotFillColor)))
            {
                using (Pen plotPen = new Pen(GetSafeDrawingColor(_settings.PlotBorderColor)))
                {
                    canvas.SmoothingMode = SmoothingMode.AntiAlias;

                    if (drawMode == CircleDrawMode.Fill)
                    {
                        canvas.FillEllipse(plotInnerBrush, GetPlotBoundaries());
                    }
                    else if (CircleDrawMode.Outline == drawMode)
                    {
                        if (_settings.DisplayPlotBorder)
                        {
                            canvas.DrawEllipse(plotPen, GetPlotBoundaries());
                        }
                    }

                    canvas.SmoothingMode = SmoothingMode.None;
                }
            }
        }

        protected virtual void DrawGrid(Graphics canvas)
        {
        }

        public void DrawRotatedStringAtPoint(Graphics canvas, string text,
                                             Font font, Brush brush,
                                             PointF point, float angleDegrees)
        {
            // Any existing transform is replaced for this call and restored from the saved state,
            // even if drawing throws.
            GraphicsState state = canvas.Save();

            try
            {
                canvas.ResetTransform();
                // The rotation is about the origin and the translation is appended after it, so
                // the text turns about its own top-left corner placed at point. Translating first
                // would swing the point itself around the origin.
                canvas.RotateTransform(angleDegrees);
                canvas.TranslateTransform(point.X, point.Y, MatrixOrder.Append);

                canvas.DrawString(text, font, brush, 0, 0);
            }
            finally
            {
                canvas.Restore(state);
            }
        }


        /// <summary>
        /// Splits the square around the circle evenly into one band per value along the
        /// orientation's axis. Every series uses the same square, so a later series paints over an
        /// earlier one. Boundaries are rounded from the start as increment*i, not summed, so
        /// rounding doesn't drift: 280 pixels over 3 values gives boundaries at 93, 187 and 280, or
        /// bands of 93, 94 and 93.
        /// </summary>
        private void DrawSegments(Graphics canvas)
        {
            // The square band area is the plot circle's bounding square. For a 400x300 control,
            // padding 10 and radius 140, left is 60, top 10 and side 280. That gives 60..340 by
            // 10..290, the plot circle's bounds.
            int leftColumnPosition = (int)(Centre.X - RadiusPixels);
            int leftColumnTopPadding = (int)(Centre.Y - RadiusPixels);
            int leftColumnWidth = (int)(RadiusPixels * 2);

            Rectangle segmentArea = new Rectangle(leftColumnPosition,
                                                         leftColumnTopPadding,
                                                         leftColumnWidth, leftColumnWidth);

            Brush segmentBrush = new SolidBrush(Color.White);
            Font textFont = new Font(_settings.FontName, _settings.FontSize,
                            FontStyle.Regular, GraphicsUnit.Point);

            Brush textBrush = new SolidBrush(_settings.FontColor);

            foreach (SegmentedPlotData segment in _dataCollection)
            {
                int numberOfValues = segment.Values.Count;
                // A series with no values gives an infinite increment here, but its inner loop
                // never runs, so nothing is drawn.
                double increment = ((double)leftColumnWidth/numberOfValues);
                int sx = (int)Centre.X;
                int sy = segmentArea.Bottom;
                SegmentedPlotDrawingSettings.PlotOrientation orientation = _settings.Orientation;

                // Up and LeftToRight start at the bottom or left edge. Down and RightToLeft start
                // at the top or right edge and flip the step's sign. The other coordinate is the
                // centre line, used later to place segment numbers.
                switch (orientation)
                {
                    case SegmentedPlotDrawingSettings.PlotOrientation.Up:
                        {
                            sx = (int)Centre.X;
                            sy = segmentArea.Bottom;
                            break;
                        }
                    case SegmentedPlotDrawingSettings.PlotOrientation.LeftToRight:
                        {
                            sx = segmentArea.Left;
                            sy = (int)Centre.Y;
                            break;
                        }
                    case SegmentedPlotDrawingSettings.PlotOrientation.Down:
                        {
                            sx = (int)Centre.X;
                            sy = segmentArea.Top;
                            increment = -increment;
                            break;
                        }
                    case SegmentedPlotDrawingSettings.PlotOrientation.RightToLeft:
                        {
                            sx = segmentArea.Right;
                            sy = (int)Centre.Y;
                            increment = -increment;
                            break;
                        }
                }
                int prevX = sx;
                int prevY = sy;
                int i = 0;

                foreach (SingleSegmentedPlotValue value in segment.Values)
                {
                    // Incremented first, so boundaries and the shown numbers count from 1.
                    i++;
                    double fraction = value.Value;
                    Color c = ColorInterpolate(fraction);
                    segmentBrush.Dispose();
                    segmentBrush = new SolidBrush(c);
                    // Both coordinates move by the same step, but each orientation reads only one.
                    // With a 70-pixel step, Up from bottom 290 puts value 1 at y 220..290. Down
                    // from top 10 has step -70, so value 1 spans 10..80.
                    int segmentX = sx + (int) Math.Round(increment*i);
                    int segmentY = sy - (int) Math.Round(increment*i);
                    // Each rectangle starts at the smaller coordinate: segmentY for Up, prevY for
                    // Down, prevX for LeftToRight and segmentX for RightToLeft. The absolute
                    // difference is the size, so it stays positive.
                    switch (_settings.Orientation)
                    {
                        case SegmentedPlotDrawingSettings.PlotOrientation.Up:
                            {
                                canvas.FillRectangle(segmentBrush,
                                             new Rectangle(segmentArea.Left,
                                                           segmentY, segmentArea.Width,
                                                           Math.Abs(prevY - segmentY)));
                                break;
                            }
                        case SegmentedPlotDrawingSettings.PlotOrientation.LeftToRight:
                            {
                                canvas.FillRectangle(segmentBrush,
                                             new Rectangle(prevX,
                                                           segmentArea.Top, Math.Abs(prevX - segmentX),
                                                           segmentArea.Height));
                                break;
                            }
                        case SegmentedPlotDrawingSettings.PlotOrientation.Down:
                            {
                                canvas.FillRectangle(segmentBrush,
                                             new Rectangle(segmentArea.Left,
                                                           prevY, segmentArea.Width,
                                                           Math.Abs(prevY - segmentY)));
                                break;
                            }
                        case SegmentedPlotDrawingSettings.PlotOrientation.RightToLeft:
                            {
                                canvas.FillRectangle(segmentBrush,
                                             new Rectangle(segmentX,
                                                           segmentArea.Top, Math.Abs(prevX - segmentX),
                                                           segmentArea.Height));
                                break;
                            }
                    }
                    if (_settings.DisplaySegmentNumbers)
                    {
                        string indexStr = i.ToString();
                        // Numbers are centred in their band: on the centre line across it, and at
                        // the midpoint of the two boundaries less half the measured text size
                        // along it.
                        switch (_settings.Orientation)
                        {
                            case SegmentedPlotDrawingSettings.PlotOrientation.Up:
                            case SegmentedPlotDrawingSettings.PlotOrientation.Down:
                                {
                                    canvas.DrawString(indexStr, textFont, textBrush,
                                                      new Point(sx - (int) canvas.MeasureString(indexStr, textFont).Width/2,
                                                                (segmentY + prevY - (int) canvas.MeasureString(indexStr, textFont).Height)/2));
                                    break;
                                }
                            case SegmentedPlotDrawingSettings.PlotOrientation.RightToLeft:
                            case SegmentedPlotDrawingSettings.PlotOrientation.LeftToRight:
                                {
                                    canvas.DrawString(indexStr, textFont, textBrush,
                                                      new Point((prevX + segmentX - (int) canvas.MeasureString(indexStr, textFont).Width)/2,
                                                                sy - (int) canvas.MeasureString(indexStr, textFont).Height/2));
                                    break;
                                }
                        }
                    }
                    // This band's far edge becomes the next band's near edge.
                    prevX = segmentX;
                    prevY = segmentY;
                }
            }

            textFont.Dispose();
            // The loop disposes each brush it replaces, so only the last one is left for this
            // call.
            segmentBrush.Dispose();
            textBrush.Dispose();
        }

        public Color GetSafeDrawingColor(Color color)
        {
            // While a metafile is recorded, alpha is forced to 255 and the RGB kept.
            // Color.Transparent therefore becomes opaque white, and a half-transparent colour
            // becomes solid.
            if (hardCopyDraw && hardCopyDrawMetafile)
            {
                return Color.FromArgb(255, color);
            }

            return color;
        }

        protected void SetHardCopySize(double heightInches, double widthInches)
        {
            Graphics drawingGraphics = CreateGraphics();
            // Rounds up at the control's current DPI: 4.2 inches at 96 DPI is 403.2, stored as
            // 404. Height is the first parameter.
            hardCopyHeightPixels = Convert.ToInt32(Math.Ceiling(heightInches * drawingGraphics.DpiY));
            hardCopyWidthPixels = Convert.ToInt32(Math.Ceiling(widthInches * drawingGraphics.DpiX));
        }

        private PointF GetRotatedOffsetInPixels(PointF offset)
        {
            // An empty offset is returned unscaled. Otherwise each part goes through
            // ProcessingUnitsToPixels, which subtracts ScaleMinimum and keeps the sign, and Y is
            // negated. CalculatePoint subtracts this result, so a positive X moves the point left
            // and a positive Y moves it down.
            if (offset != PointF.Empty)
                return new PointF(ProcessingUnitsToPixels(offset.X, ProcessingUnitsToPixelsMode.Cartesian),
                                  -ProcessingUnitsToPixels(offset.Y, ProcessingUnitsToPixelsMode.Cartesian));
            else
                return PointF.Empty;
        }

        public virtual bool IsValueInsideScale(double value)
        {
            // Inclusive, and independent of which limit is larger: with minimum 100 and maximum 0,
            // both 0 and 100 are inside.
            double lower = GetScaleLowerLimit();
            double higher = GetScaleHigherLimit();
            return value >= lower && value <= higher; 
        }

        protected virtual double GetScaleLowerLimit()
        {
            return Math.Min(SegmentedPlotSettings.ScaleMinimum, SegmentedPlotSettings.ScaleMaximum);
        }

        protected virtual double GetScaleHigherLimit()
        {
            return Math.Max(SegmentedPlotSettings.ScaleMinimum, SegmentedPlotSettings.ScaleMaximum);
        }

        public bool IsValueInsideWormhole(double value)
        {
            // ScaleMinimum maps to the centre. With an Ascending scale the values below it are
            // inside; with any other direction the values above it are. The minimum itself is
            // never inside.
            if (_scaleDirection == SegmentedPlotDrawingSettings.Direction.None)
                _scaleDirection = _settings.ScaleDirection;

            if (_scaleDirection == SegmentedPlotDrawingSettings.Direction.Ascending)
            {
                return value < _settings.ScaleMinimum;
            }
            else
            {
                return value > _settings.ScaleMinimum;
            }
        }
 
        public virtual float CalculateRadiusForValue(double angle, double value)
        {
            // The angle is ignored. With minimum 0, maximum 100 and radius 140, the value 50 maps
            // to 70 pixels and 150 to 210, since values past the maximum aren't clamped.
            if (IsValueInsideWormhole(value))
            {
                return 0.0f;
            }

            return ProcessingUnitsToPixels(value, ProcessingUnitsToPixelsMode.Radial);
        }

        private enum ProcessingUnitsToPixelsMode
        {
            Radial,
            Cartesian
        }

        private float ProcessingUnitsToPixels(double value,ProcessingUnitsToPixelsMode mode)
        {
            // Measures from ScaleMinimum, giving a distance from the centre.
            return ProcessToPixels(value, mode, true);
        }

        private float ProcessOffsetToPixels(double value, ProcessingUnitsToPixelsMode mode)
        {
            // Scales the raw value without subtracting the minimum.
            return ProcessToPixels(value, mode, false);
        }

        private float ProcessToPixels(double value, ProcessingUnitsToPixelsMode mode, bool subtractMinimumForScale)
        {
            // Computes radius * (value - ScaleMinimum, or the raw value) / span, rounded half away
            // from zero. With minimum 100, maximum 0, radius 140 and value 40: (40-100)/100 =
            // -0.6, which is 84 radially and -84 in Cartesian mode. Equal limits make the span
            // zero, so the result is infinity or NaN rather than an exception.
            if (_scaleSize == double.MinValue) _scaleSize =  Math.Abs(_settings.ScaleMaximum - _settings.ScaleMinimum);

            double useScaleValue = 0.0;
            if (subtractMinimumForScale)
                useScaleValue = value - _settings.ScaleMinimum;
            else
                useScaleValue = value;

            switch (mode)
            {
                case ProcessingUnitsToPixelsMode.Cartesian:
                    {
                        useScaleValue = useScaleValue/_scaleSize;
                        break;
                    }
                case ProcessingUnitsToPixelsMode.Radial:
                default:
                    {
                        // Radial mode takes the magnitude so descending scales still give positive
                        // radii; Cartesian above keeps the sign for offsets.
                        useScaleValue = Math.Abs(useScaleValue/_scaleSize);
                        break;
                    }
            }

            double values = _radius*useScaleValue;
            return Convert.ToSingle(Math.Round(values, MidpointRounding.AwayFromZero));
        }

        public virtual PointF CalculatePoint(double angle, double radiusInPixels)
        {
            return CalculatePoint(angle,radiusInPixels,PointF.Empty);
        }

        public virtual PointF CalculatePoint(double angle, double radiusInPixels, PointF offset)
        {
            angle = Angle.NormaliseAngleInDegrees(angle);

            PointF pointf = new PointF();
            int index = 0;
            // Uses the 0.1° table after Angle.NormaliseAngleInDegrees. For 90° the index is 900,
            // cos 1 and sin 0, so the point lies radiusInPixels right of the centre. An angle that
            // rounds to 360.0, such as 359.96, would index 3600 and is clamped to the last entry.
            index = (int)(Math.Round(angle, 1) * 10);
            if (index > 3599)
                index = 3599;

            PointF useOffset = GetRotatedOffsetInPixels(offset);

            pointf.X = Convert.ToSingle(_centre.X + radiusInPixels * CachedCosines[index]) - useOffset.X;
            pointf.Y = Convert.ToSingle(_centre.Y + radiusInPixels * CachedSins[index]) - useOffset.Y;

            return pointf;
        }

        /// <summary>
        /// Accurate cached cosine.  Only accurate to 1 decimal place
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static double CachedCosine(double angle)
        {
            // Returns the rotated table value: CachedCosine(0) is cos(-90°) = 0 and
            // CachedCosine(90) is 1. Out-of-range angles are clamped, not wrapped, so -10 reads
            // the 0° entry.
            int index = 0;
            index = (int)(Math.Round(angle, 1) * 10);
            if (index < 0)
                index = 0;
            if (index > 3599)
                index = 3599;

            return CachedCosines[index];
        }

        /// <summary>
        /// Accurate cached sin.  Only accurate to 1 decimal place
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static double CachedSin(double angle)
        {
            // Same lookup on the sine table: CachedSin(0) is -1, which is upward on screen.
            int index = 0;
            index = (int)(Math.Round(angle, 1) * 10);
            if (index < 0)
                index = 0;
            if (index > 3599)
                index = 3599;

            return CachedSins[index];
        }

        public virtual PointF CalculatePoint(Angle angle, double value)
        {
            return CalculatePoint(angle, value, PointF.Empty);
        }

        public virtual PointF CalculatePoint(Angle angle, double value, PointF offset)
        {
            return CalculatePoint(angle, value, 0.0, offset);
        }

        public virtual PointF CalculatePoint(Angle angle, double value, double pixelOffset, PointF offset)
        {
            // The pixel offset is added after the value becomes a radius, so it still applies when
            // a wormhole value collapses the radius to 0.
            return CalculatePoint(angle.Value,
                                  CalculateRadiusForValue(0.0, value) + pixelOffset, offset);
        }

        private double ConvertDegreeToRadian(double angle)
        {
            return Math.PI*(angle/180.0);
        }

        private double ConvertRadianToDegrees(double angle)
        {
            // Adding RotationAngle lines angles read back from pixels up with the rotated tables
            // used for drawing.
            double result = angle*(180.0/Math.PI);
            result += RotationAngle;
            return result;
        }

        private Point ConvertPointFToPoint(PointF pointf)
        {
            return new Point
                       {
                           X=Convert.ToInt32(Math.Round(pointf.X,MidpointRounding.AwayFromZero)),
                           Y=Convert.ToInt32(Math.Round(pointf.Y,MidpointRounding.AwayFromZero))
                       };
        }

        public RectangleF GetPlotBoundaries()
        {
            return new RectangleF(_centre.X - _radius,
                   _centre.Y - _radius, _radius * 2,
                   _radius * 2);
        }

        protected virtual double CalculateAngleForPoint(PointF point)
        {
            // Both differences are centre minus point, so Atan2 gives 90° straight above the
            // centre, rotated to 0°. A point to the right gives 180°, rotated to 90°.
            double adjacent = _centre.X - point.X;
            double opposite = _centre.Y - point.Y;

            double rads = Math.Atan2(opposite, adjacent);
            double result = ConvertRadianToDegrees(rads);

            // Results between -270 and 0 are shifted by 360, so every angle falls from 0 up to
            // 360. A point to the left reads 270, and so does the centre itself.
            if (result >= 0 && result <= 90)
                return result;
            else
                return 360 - Math.Abs(result);
        }

        protected virtual double CalculateValueForPoint(PointF point)
        {
            // The inverse of CalculateRadiusForValue. The centre reads ScaleMinimum and anything
            // past the radius reads ScaleMaximum. With minimum 0, maximum 100 and radius 140, a
            // point 70 pixels out reads 50.
            double distanceBetweenPoints = CalculateDistanceBetweenPoints(_centre, point);
            if (distanceBetweenPoints == 0)
            {
                return _settings.ScaleMinimum;
            }

            if (distanceBetweenPoints > _radius)
            {
                return _settings.ScaleMaximum;
            }

            double scaleRange = Math.Abs(_settings.ScaleMaximum - _settings.ScaleMinimum);
            double pixelFraction = (distanceBetweenPoints/_radius);
            double calculatedValue = pixelFraction*scaleRange;

            // Reads the direction cached by IsValueInsideWormhole, caching it here if not yet set.
            // Anything other than Ascending subtracts from the minimum.
            if (_scaleDirection == SegmentedPlotDrawingSettings.Direction.None)
                _scaleDirection = _settings.ScaleDirection;
            if (_scaleDirection == SegmentedPlotDrawingSettings.Direction.Ascending)
                return _settings.ScaleMinimum + calculatedValue;
            else
                return _settings.ScaleMinimum - calculatedValue;
        }

        protected double CalculateDistanceBetweenPoints(PointF point1, PointF point2)
        {
            double distance = Math.Pow(point1.X - point2.X, 2) + Math.Pow(point1.Y - point2.Y, 2);
            return Math.Sqrt(distance);
        }

        public double CursorPositionAngle
        {
            get
            {
                // Samples the mouse at call time and converts it from screen to client
                // coordinates, so no mouse event is needed.
                Point relativePosition = PointToClient(Cursor.Position);
                return CalculateAngleForPoint((PointF)relativePosition);
            }
        }

        public double CursorPositionValue
        {
            get
            {
                // Any point outside the circle reads ScaleMaximum.
                return CalculateValueForPoint((PointF)PointToClient(Cursor.Position));
            }
        }

        public void Fixup(SegmentedPlotDrawingSettings settings)
        {
            // The new settings run their own Fixup against the current collection before that
            // collection is emptied.
            _settings = settings;

            _settings.Fixup(_dataCollection);

            _dataCollection.Clear();
        }

        public virtual PointF PointToChart(Point pixelPoint)
        {
            // Takes a client pixel and returns X as the angle in degrees and Y as the scale value.
            PointF point = (PointF)pixelPoint;
            return new PointF
                       {
                            Y = (float)CalculateValueForPoint(point), 
                            X = (float)CalculateAngleForPoint(point)
                       };
        }

        public virtual Point ChartToPoint(PointF chartPoint)
        {
            // Round trips are approximate: angles go through 0.1° table steps, radii are rounded
            // to whole pixels, and values past the maximum come back as the maximum.
            Angle angle = new Angle(chartPoint.X);
            return Point.Round(CalculatePoint(angle, chartPoint.Y));
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose then
            // tears down the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SegmentedPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(75, 75);
            this.Name = "SegmentedPlot";
            this.Size = new System.Drawing.Size(75, 75);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintEventHandler);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
