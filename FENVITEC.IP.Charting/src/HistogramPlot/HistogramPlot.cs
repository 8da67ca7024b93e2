/*
 * Draws a bar histogram of one or more data series inside a Windows Forms control, and also offers
 * polar conversions between pixels and angle/value pairs around a centre point. A paint event or
 * RedrawPlot calls Redraw, which sets the centre and radius, asks IsDrawNeeded whether the cached
 * image is stale, and only then rebuilds it with DrawBackground and DrawHistogram. On screen the
 * cache is a bitmap that is blitted on every paint; in hard-copy metafile mode it is an EMF
 * written into a memory stream. The dirty flags on the data collection and settings, together with
 * the per-draw scale fields, are the state shared between drawing and the coordinate helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.Charting.DataSelection;
using FENVITEC.IP.Core;
using FENVITEC.IP.Exceptions;
using FENVITEC.IP.Measurements;
using Math = System.Math;

namespace FENVITEC.IP.Charting.HistogramPlot
{
    /// <summary>
    /// User control that renders the histogram and implements ICoordinateSystem through the
    /// CalculatePoint, PointToChart and ChartToPoint family.
    /// </summary>
    public class HistogramPlot : UserControl, ICoordinateSystem
    {
        // for calculation of points where rotational angle is 0 and clockwise rotation starts at noon
        private const double RotationAngle = -90;

        /// <summary>
        /// Static tables shared by every instance, filled by the first constructor call; entry i
        /// holds the sine (or cosine) of (i / 10 - 90) degrees, giving a tenth-degree resolution
        /// over 3600 entries.
        /// </summary>
        public static double[] CachedSins = null;
        public static double[] CachedCosines = null;
        /// <summary>
        /// A bin whose value lies within 0.00001 of this marker is treated as missing and no bar is
        /// drawn for it.
        /// </summary>
        private const double ipNullValue = -999;

        /// <summary>
        /// Replaced straight away by InitialiseHistogramPlot in the constructor, which also binds
        /// the settings to the new collection.
        /// </summary>
        private HistogramPlotDataCollection _dataCollection = new HistogramPlotDataCollection();
        /// <summary>
        /// Centre and radius are recomputed by CalculatePlotPosition at the start of every Redraw;
        /// all polar conversions read them.
        /// </summary>
        private PointF _centre;
        private float _radius;
        private HistogramPlotDrawingSettings _settings;
        /// <summary>
        /// Reset at the start of each rebuild; read and lazily loaded by IsValueInsideWormhole and
        /// read by CalculateValueForPoint.
        /// </summary>
        private HistogramPlotDrawingSettings.Direction _scaleDirection;
        /// <summary>
        /// double.MinValue means "not computed yet"; ProcessToPixels fills it from the current
        /// scale range the first time it is needed after a rebuild.
        /// </summary>
        private double _scaleSize = double.MinValue;
        /// <summary>
        /// When hardCopyDraw is set, the drawing size comes from
        /// hardCopyWidthPixels/hardCopyHeightPixels instead of the control size; with
        /// hardCopyDrawMetafile also set, output is recorded into histogramPlotCacheMetaFile.
        /// </summary>
        protected bool hardCopyDraw = false;
        protected bool hardCopyDrawMetafile = false;
        protected int hardCopyWidthPixels = 400;
        protected int hardCopyHeightPixels = 400;
        /// <summary>
        /// Holds the EMF bytes of the latest metafile draw; Redraw rewinds it to position 0 after
        /// drawing so it can be read from the start.
        /// </summary>
        protected MemoryStream histogramPlotMetafileMemoryStream;
        protected Metafile histogramPlotCacheMetaFile;
        protected Bitmap histogramPlotCacheBitmap;
        /// <summary>
        /// Keys for the control's Events list, so handlers of the two drawing events are only
        /// stored when something subscribes.
        /// </summary>
        private static readonly object EventDrawingDataKey = new object();
        private static readonly object EventFinishedDrawingDataKey = new object();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitialiseHistogramPlot must run first so _settings and _dataCollection exist before
        /// InitializeComponent wires the Paint handler; ResizeRedraw makes every resize trigger a
        /// repaint.
        /// </summary>
        public HistogramPlot()
        {
            InitialiseHistogramPlot();
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw, true);

            // The tables are built only once per process because they are static; later instances
            // reuse them.
            if (CachedSins == null)
            {
                //Needs to be range 0-360
                CachedSins = new double[360 * 10];
                // For example i = 900 gives 90.0 - 90 = 0 degrees, so CachedSins[900] is 0 and
                // CachedCosines[900] is 1.
                for (int i = 0; i < CachedSins.Length; i++)
                    CachedSins[i] = Math.Sin(ConvertDegreeToRadian((i / 10.0) + (RotationAngle)));
            }

            if (CachedCosines == null)
            {
                CachedCosines = new double[360 * 10];
                // Both tables have 3600 entries, so the sine table's length also bounds this loop.
                for (int i = 0; i < CachedSins.Length; i++)
                    CachedCosines[i] = Math.Cos(ConvertDegreeToRadian((i / 10.0) + (RotationAngle)));
            }
        }

        public PointF Centre
        { get { return _centre; } }

        public float RadiusPixels
        { get { return _radius; } }

        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes, System.ComponentModel.BindingDirection.TwoWay)]
        [System.ComponentModel.Browsable(false)]
        public HistogramPlotDataCollection DataCollection
        {
            get { return _dataCollection; }
            // Marking the new collection dirty forces IsDrawNeeded to rebuild the cache during the
            // redraw that follows at once, even if the control size is unchanged.
            set
            {
                _dataCollection = value;
                if (_dataCollection != null)
                {
                    _dataCollection.Dirty = true; //needded if manual add/remove
                }
                RedrawPlot();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes, System.ComponentModel.BindingDirection.TwoWay)]
        public HistogramPlotDrawingSettings HistogramPlotSettings
        {
            get { return _settings; }
            // Unlike DataCollection, this setter does not redraw; the Dirty flag only makes the
            // next paint rebuild the cache.
            set
            {
                _settings = value;
                if (_settings != null)
                {
                    _settings.Dirty = true;
                }
            }
        }

        /// <summary>
        /// Width and height used for every layout calculation, so a hard-copy draw can differ from
        /// the on-screen size.
        /// </summary>
        protected int CurrentDrawingWidth
        {
            get { return hardCopyDraw ? hardCopyWidthPixels : Width; }
        }

        protected int CurrentDrawingHeight
        {
            get { return hardCopyDraw ? hardCopyHeightPixels : Height; }
        }

        /// <summary>
        /// Handlers are kept in the control's EventHandlerList under EventDrawingDataKey rather
        /// than in a delegate field.
        /// </summary>
        public event DrawDataHandler DrawingData
        {
            add { Events.AddHandler(EventDrawingDataKey, value); }
            remove { Events.RemoveHandler(EventDrawingDataKey, value); }
        }

        /// <summary>
        /// Looks the handler up by key at call time; with no subscribers nothing is invoked.
        /// </summary>
        protected virtual void OnDrawingData(Graphics canvas)
        {
            DrawDataHandler handler = (Events[EventDrawingDataKey] as DrawDataHandler);
            if (handler != null)
            {
                handler(canvas);
            }
        }

        /// <summary>
        /// Same keyed-storage pattern as DrawingData, using EventFinishedDrawingDataKey.
        /// </summary>
        public event DrawDataHandler FinishedDrawingData
        {
            add { Events.AddHandler(EventFinishedDrawingDataKey, value); }
            remove { Events.RemoveHandler(EventFinishedDrawingDataKey, value); }
        }

        /// <summary>
        /// Raises FinishedDrawingData with the given canvas when any handler is registered.
        /// </summary>
        protected virtual void OnFinishedDrawingData(Graphics canvas)
        {
            DrawDataHandler handler = (Events[EventFinishedDrawingDataKey] as DrawDataHandler);
            if (handler != null)
            {
                handler(canvas);
            }
        }

        /// <summary>
        /// Discards any current data, creates an empty collection and builds new settings bound to
        /// it; it does not redraw.
        /// </summary>
        public void InitialiseHistogramPlot()
        {
            _dataCollection = new HistogramPlotDataCollection();
            _settings = new HistogramPlotDrawingSettings(_dataCollection);
        }


        #region Drawing functions

        /// <summary>
        /// A metafile hard copy always redraws. Otherwise the bitmap is rebuilt when it is missing
        /// or its size no longer matches the current drawing size. When hardCopyDrawMetafile is set
        /// without hardCopyDraw, only the dirty flags decide. Both dirty flags are checked and
        /// cleared on every call, so calling this method consumes the pending change; the caller
        /// has to redraw whenever it returns true.
        /// </summary>
        private bool IsDrawNeeded()
        {
            bool drawNeeded = false;
            if (hardCopyDraw && hardCopyDrawMetafile)
            {
                drawNeeded = true;
            }
            else if (!hardCopyDrawMetafile)//we need to redraw bitmap cache if CurrentDrawingHeight/Width has changed
            {
                if (histogramPlotCacheBitmap == null || histogramPlotCacheBitmap.Height != CurrentDrawingHeight || histogramPlotCacheBitmap.Width != CurrentDrawingWidth)
                {
                    drawNeeded = true;
                }
            }

            if (_settings.Dirty)
            {
                _settings.Dirty = false;
                drawNeeded = true;
            }
            if (_dataCollection.Dirty)
            {
                _dataCollection.Dirty = false;
                drawNeeded = true;
            }
            return drawNeeded;
        }

        /// <summary>
        /// Repaints the whole plot based on the current parameters.
        /// </summary>
        public virtual void RedrawPlot()
        {
            // Refresh invalidates the control and paints it synchronously through
            // PaintEventHandler; when the control cannot take focus (for example while hidden or
            // disabled), Redraw runs directly with no PaintEventArgs, which rebuilds the cache but
            // shows nothing.
            if (CanFocus)
            {
                Refresh();
            }
            else
            {
                Redraw(null, null);
            }
        }

        /// <summary>
        /// Attached to Paint in InitializeComponent; it passes the paint arguments so Redraw can
        /// blit the cache.
        /// </summary>
        private void PaintEventHandler(object sender, PaintEventArgs e)
        {
            Redraw(sender, e);
        }

        /// <summary>
        /// Centre and radius are updated even when the cache is reused, so the coordinate helpers
        /// always match the current size. The cached image is rebuilt only when IsDrawNeeded says
        /// so, and in on-screen mode it is blitted to the paint surface at the end.
        /// </summary>
        protected void Redraw(object sender, PaintEventArgs e)
        {
            CalculatePlotPosition();

            if (IsDrawNeeded())
            {
                Graphics tempGraphics = null;
                Graphics canvas = null;

                try
                {
                    // Metafile path: a screen device context (window handle zero) serves as the
                    // reference device, and EmfPlusDual records GDI+ records together with GDI
                    // fallback records into a fresh memory stream.
                    if (hardCopyDraw && hardCopyDrawMetafile)
                    {
                        histogramPlotMetafileMemoryStream = new MemoryStream();
                        tempGraphics = Graphics.FromHwndInternal(IntPtr.Zero);
                        histogramPlotCacheMetaFile = new Metafile(histogramPlotMetafileMemoryStream, tempGraphics.GetHdc(), EmfType.EmfPlusDual);
                        canvas = Graphics.FromImage(histogramPlotCacheMetaFile);
                    }
                    else
                    {
                        //blit existing cache first
                        if (hardCopyDraw && histogramPlotCacheBitmap != null && e != null)
                        {
                            e.Graphics.DrawImageUnscaled(histogramPlotCacheBitmap, 0, 0);
                        }

                        // The old bitmap is disposed before it is replaced so its GDI resources
                        // are freed even when only the size changed.
                        if (histogramPlotCacheBitmap != null)
                        {
                            histogramPlotCacheBitmap.Dispose();
                        }
                        histogramPlotCacheBitmap = new Bitmap(CurrentDrawingWidth, CurrentDrawingHeight);
                        canvas = Graphics.FromImage(histogramPlotCacheBitmap);
                    }

                    // Clearing the cached scale state makes the coordinate helpers recompute it
                    // from the settings as they stand for this draw.
                    _scaleDirection = HistogramPlotDrawingSettings.Direction.None;
                    _scaleSize = double.MinValue;

                    //make background
                    DrawBackground(canvas);

                    canvas.SmoothingMode = SmoothingMode.AntiAlias;
                    // No text hint is set when recording a metafile; bitmaps get a hint chosen by
                    // the background colour.
                    if (!hardCopyDrawMetafile)
                    {
                        if (_settings.BackgroundColor == Color.Transparent)
                        {
                            // ClearType relies on a known background behind each glyph, so plain
                            // grey-scale antialiasing is used when the background is transparent.
                            canvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit; //draw with transparent background no good for cleartype
                        }
                        else
                        {
                            canvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        }
                    }

                    DrawHistogram(canvas);
                }
                finally
                {
                    // The canvas is disposed before the reference device context is released,
                    // which ends the metafile recording first; the finally block runs even if
                    // drawing throws.
                    if (canvas != null)
                    {
                        canvas.Dispose();
                    }
                    if (tempGraphics != null)
                    {
                        tempGraphics.ReleaseHdc();
                        tempGraphics.Dispose();
                    }
                    if (histogramPlotMetafileMemoryStream != null)
                    {
                        histogramPlotMetafileMemoryStream.Position = 0;
                    }
                }
            }

            // Only on-screen drawing copies the cache to the paint surface; hard-copy output stays
            // in the bitmap or metafile fields for the caller.
            if (!hardCopyDraw && e != null)
            {
                e.Graphics.DrawImageUnscaled(histogramPlotCacheBitmap, 0, 0);
            }
        }

        /// <summary>
        /// Radius is half the smaller padded side, using integer division. Example: 300x200 pixels
        /// with padding 10 leaves 280x180, so the radius is 90. On screen the centre is the middle
        /// of the control (150,100); for hard copy it is padding + radius on both axes (100,100),
        /// which puts the circle in the top-left of the page.
        /// </summary>
        private void CalculatePlotPosition()
        {
            int tempWidth = CurrentDrawingWidth;
            int tempHeight = CurrentDrawingHeight;

            tempHeight -= (_settings.Padding * 2);
            tempWidth -= (_settings.Padding * 2);

            _radius = Math.Min(tempWidth, tempHeight) / 2;

            if (hardCopyDraw)
            {
                _centre = new PointF(_settings.Padding + _radius, _settings.Padding + _radius);
            }
            else
            {
                _centre = new PointF(CurrentDrawingWidth / 2, CurrentDrawingHeight / 2);
            }
        }

        /// <summary>
        /// Fills the whole drawing area, with the colour made opaque when recording a metafile.
        /// </summary>
        private void DrawBackground(System.Drawing.Graphics canvas)
        {
            using (SolidBrush backgroundBrush = new SolidBrush(GetSafeDrawingColor(_settings.BackgroundColor)))
            {
                canvas.FillRectangle(backgroundBrush, new Rectangle(0, 0, CurrentDrawingWidth, CurrentDrawingHeight));
            }
        }

        /// <summary>
        /// Empty hook for subclasses; DrawHistogram does not call it.
        /// </summary>
        protected virtual void DrawGrid(Graphics canvas)
        {
        }

        /// <summary>
        /// Draws a tick of TickWidth pixels upward from the point. The pen colour is changed in
        /// place, so later lines drawn with the same pen take the scale colour.
        /// </summary>
        private void DrawXTick(Graphics canvas, Pen pen, PointF point)
        {
            pen.Color = GetSafeDrawingColor(_settings.ScaleColor);
            canvas.DrawLine(pen, point, new PointF(point.X, point.Y - _settings.TickWidth));
        }

        /// <summary>
        /// Same as DrawXTick but the tick runs TickWidth pixels to the right of the point.
        /// </summary>
        private void DrawYTick(Graphics canvas, Pen pen, PointF point)
        {
            pen.Color = GetSafeDrawingColor(_settings.ScaleColor);
            canvas.DrawLine(pen, point, new PointF(point.X + _settings.TickWidth, point.Y));
        }

        /// <summary>
        ///  DrawRotatedLabel - draws a rotated text label using Angle object for rotation
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <param name="brush"></param>
        /// <param name="labelCentre"></param>
        /// <param name="labelPadding"></param>
        /// <param name="angle"></param>
        public void DrawRotatedLabel(Graphics canvas, string text, Font font, Brush brush, PointF labelCentre, int labelPadding, Angle angle)
        {
            double sideB;
            double sideC = 0;
            double sideA = 0;
            float correctionX = 0;
            float correctionY = 0;
            PointF upperLeft;
            double hyp = 0;

            //get the measure of the text
            SizeF textSizef = canvas.MeasureString(text, font ?? Font);

            //get half the length ot the text string
            sideA = textSizef.Width / 2;

            //get rotation angle from normalized input angle paramater 
            Angle normalizedAngle = new Angle(angle.Value % 360);

            // Quadrants are split at 90, 180 and 270 degrees; each uses the angle measured from
            // the nearest axis so the sine and cosine offsets stay non-negative.
            if (normalizedAngle.Value <= 90)
            {
                //use trig to find the relative offset of the text
                sideB = Math.Sin(normalizedAngle.ValueAsRadians) * (textSizef.Height + labelPadding);
                sideC = Math.Cos(normalizedAngle.ValueAsRadians) * (textSizef.Height + labelPadding);

                //create the upper left point for the bounding rectangle using the relative offset
                upperLeft = new PointF(labelCentre.X + (float)sideB, labelCentre.Y - (float)sideC);
            }
            else if (normalizedAngle.Value > 90 && normalizedAngle.Value <= 180)
            {
                //use trig to find the relative offset of the text
                sideB = Math.Sin(Angle.ConvertDegreesToRadians(180 - normalizedAngle.Value)) * (labelPadding);
                sideC = Math.Cos(Angle.ConvertDegreesToRadians(180 - normalizedAngle.Value)) * (labelPadding);

                //create the upper left point for the bounding rectangle using the relative offset
                upperLeft = new PointF(labelCentre.X + (float)sideB, labelCentre.Y + (float)sideC);
            }
            else if (normalizedAngle.Value > 180 && normalizedAngle.Value <= 270)
            {
                //use trig to find the relative offset of the text
                sideB = Math.Sin(Angle.ConvertDegreesToRadians(270 - normalizedAngle.Value)) * (labelPadding);
                sideC = Math.Cos(Angle.ConvertDegreesToRadians(270 - normalizedAngle.Value)) * (labelPadding);

                //create the upper left point for the bounding rectangle using the relative offset
                upperLeft = new PointF(labelCentre.X - (float)sideC, labelCentre.Y + (float)sideB);
            }
            else
            {
                //use trig to find the relative offset of the text
                sideB = Math.Sin(Angle.ConvertDegreesToRadians(360 - normalizedAngle.Value)) * (textSizef.Height + labelPadding);
                sideC = Math.Cos(Angle.ConvertDegreesToRadians(360 - normalizedAngle.Value)) * (textSizef.Height + labelPadding);

                //create the upper left point for the bounding rectangle using the relative offset
                upperLeft = new PointF(labelCentre.X - (float)sideB, labelCentre.Y - (float)sideC);
            }

            //calculate the correction factors and the hypotinuse for the rotated string

            //finish finding the upper left corner of the rotated string 
            if (normalizedAngle.Value <= 90)
            {
                sideB = Math.Sin(Angle.ConvertDegreesToRadians(90 - normalizedAngle.Value)) * sideA;
                sideC = Math.Cos(Angle.ConvertDegreesToRadians(90 - normalizedAngle.Value)) * sideA;
                correctionX = (float)sideB * -1;
                correctionY = (float)sideC * -1;
                hyp = normalizedAngle.Value;
            }

            if (angle.Value > 90 && angle.Value <= 180)
            {
                sideB = Math.Sin(Angle.ConvertDegreesToRadians(180 - normalizedAngle.Value)) * sideA;
                sideC = Math.Cos(Angle.ConvertDegreesToRadians(180 - normalizedAngle.Value)) * sideA;
                correctionX = (float)sideC * -1;
                correctionY = (float)sideB;
                hyp = normalizedAngle.Value - 180;
            }

            if (angle.Value > 180 && angle.Value <= 270)
            {
                sideB = Math.Sin(Angle.ConvertDegreesToRadians(270 - normalizedAngle.Value)) * sideA;
                sideC = Math.Cos(Angle.ConvertDegreesToRadians(270 - normalizedAngle.Value)) * sideA;
                correctionX = (float)sideB * -1;
                correctionY = (float)sideC * -1;
                hyp = normalizedAngle.Value - 180;
            }

            if (angle.Value > 270)
            {
                sideB = Math.Sin(Angle.ConvertDegreesToRadians(360 - normalizedAngle.Value)) * sideA;
                sideC = Math.Cos(Angle.ConvertDegreesToRadians(360 - normalizedAngle.Value)) * sideA;
                correctionX = (float)sideC * -1;
                correctionY = (float)sideB;
                hyp = normalizedAngle.Value;
            }

            PointF origin = new PointF(upperLeft.X + correctionX, upperLeft.Y + correctionY);

            DrawRotatedStringAtPoint(canvas, text, font, brush, origin, (float)hyp);
        }

        /// <summary>
        /// Rotation is applied first and the translation is appended after it, so the text turns
        /// about its own top-left corner and is then moved to the point. Any existing transform is
        /// discarded while drawing, and the saved state is restored in the finally block so callers
        /// keep their transform even if drawing throws.
        /// </summary>
        public void DrawRotatedStringAtPoint(Graphics canvas, string text, Font font, Brush brush, PointF point, float angleDegrees)
        {
            //remember the current graphics state
            GraphicsState state = canvas.Save();

            try
            {
                //reset the transform
                canvas.ResetTransform();

                //rotate about the pane centroid
                canvas.RotateTransform(angleDegrees);

                //translate to the new location

                canvas.TranslateTransform(point.X, point.Y, MatrixOrder.Append);

                //draw the text at upper left corner rather than center-center. 
                canvas.DrawString(text, font, brush, 0, 0);
            }
            finally
            {
                //restore the graphics state
                canvas.Restore(state);
            }
        }

        /// <summary>
        /// Lays out a padded outer rectangle, reserves room for value labels and bin-number labels,
        /// fills the outer area with the background colour and the inner plot area with white, then
        /// draws each series in turn: axes and labels first, then one bar per value. Bars grow from
        /// a baseline at value zero, or from the scale edge when the scale does not cross zero.
        /// </summary>
        private void DrawHistogram(Graphics canvas)
        {
            Font scaleFont = new Font(_settings.FontName, _settings.FontSize, FontStyle.Regular, GraphicsUnit.Point);

            Brush fontBrush = new SolidBrush(_settings.FontColor);

            int paddingLeft = _settings.Padding;
            int paddingRight = _settings.Padding;
            int paddingBottom = _settings.Padding;
            int paddingTop = _settings.Padding;

            Rectangle rectangle = new Rectangle(paddingLeft, paddingTop,
                CurrentDrawingWidth - paddingLeft - paddingRight,
                CurrentDrawingHeight - paddingBottom - paddingTop);

            int leftAxisLabelSize;
            // The room needed for value labels is the width of the wider of the formatted minimum
            // and maximum labels, plus the tick length and the gap to the text.
            string s = Misc.Units.Misc.RealToStr(_settings.ScaleMaximum, 2, true, false, true);
            float scaleWidth = canvas.MeasureString(s, scaleFont).Width;
            s = Misc.Units.Misc.RealToStr(_settings.ScaleMinimum, 2, true, false, true);
            scaleWidth = Math.Max(scaleWidth, canvas.MeasureString(s, scaleFont).Width) + _settings.TickWidth + _settings.GapBetweenTickAndFont;

            int bottomAxisLabelSize;
            int topAxisLabelSize;
            // In Up/Down the value axis is horizontal and its labels are rotated 90 degrees, so
            // that room is reserved at the top, and bin numbers go down the left side using one
            // text height plus 3 pixels. In LeftToRight/RightToLeft the value labels go on the
            // left and the bin numbers along the bottom.
            switch (_settings.Orientation)
            {
                case HistogramPlotDrawingSettings.PlotOrientation.Up:
                case HistogramPlotDrawingSettings.PlotOrientation.Down:
                    leftAxisLabelSize = _settings.XAxisScale ? (int)canvas.MeasureString("/", scaleFont).Height + 3 : 0;
                    bottomAxisLabelSize = _settings.YAxisScale ? (int)scaleWidth : 0;
                    topAxisLabelSize = bottomAxisLabelSize;
                    break;
                case HistogramPlotDrawingSettings.PlotOrientation.LeftToRight:
                case HistogramPlotDrawingSettings.PlotOrientation.RightToLeft:
                    leftAxisLabelSize = _settings.YAxisScale ? (int)scaleWidth : 0;
                    bottomAxisLabelSize = _settings.XAxisScale ? (int)canvas.MeasureString("/", scaleFont).Height + 3 : 0;
                    topAxisLabelSize = 0;
                    break;
                default:
                    leftAxisLabelSize = _settings.YAxisScale ? (int)scaleWidth : 0;
                    bottomAxisLabelSize = _settings.XAxisScale ? (int)canvas.MeasureString("/", scaleFont).Height + 3 : 0;
                    topAxisLabelSize = bottomAxisLabelSize;
                    break;
            }

            // The inner rectangle is where bars are drawn; it starts after the left and top
            // reservations and loses the left and bottom reservations from its size.
            Rectangle innerRectangle = new Rectangle(rectangle.Left + leftAxisLabelSize,
                                                rectangle.Top + topAxisLabelSize,
                                                rectangle.Width - leftAxisLabelSize,
                                                rectangle.Height - bottomAxisLabelSize);

            // This one pen draws grid lines, ticks, axes and the border; the tick helpers recolour
            // it.
            Pen pen = new Pen(_settings.GridColor, 1f);
            Brush brush = new SolidBrush(_settings.BackgroundColor);
            canvas.FillRectangle(brush, rectangle);
            brush.Dispose();
            // The inner plot area is always white, whatever the configured background colour.
            brush = new SolidBrush(Color.White);
            canvas.FillRectangle(brush, innerRectangle);

            // Full scale range, used as the divisor that turns values into pixels along the value
            // axis.
            double scale = _settings.ScaleMaximum - _settings.ScaleMinimum;

            // Every series is laid out over the same inner rectangle, so axes and labels are
            // redrawn for each one and the bars of later series paint over earlier ones.
            foreach (HistogramPlotData histogramPlotData in _dataCollection)
            {
                int count = histogramPlotData.Values.Count;
                int offset;
                double intervalwidth;

                switch (_settings.Orientation)
                {
                    case HistogramPlotDrawingSettings.PlotOrientation.Up:
                    case HistogramPlotDrawingSettings.PlotOrientation.Down:
                        // Bins run vertically here, so each bin gets an equal share of the inner
                        // height.
                        intervalwidth = (double)innerRectangle.Height / count;

                        // Baseline for the bars: the left edge when the scale is all non-negative,
                        // the right edge when it is all non-positive, otherwise the position of
                        // zero. Example: minimum -10, maximum 30, width 200 gives scale 40 and
                        // offset Left + 50; a grid line is drawn there when DisplayGrid is set.
                        if (_settings.ScaleMinimum >= 0)
                        {
                            offset = innerRectangle.Left;
                        }
                        else if (_settings.ScaleMaximum <= 0)
                        {
                            offset = innerRectangle.Right;
                        }
                        else
                        {
                            offset = innerRectangle.Left - (int)(_settings.ScaleMinimum * innerRectangle.Width / scale);//add on offset relative to scale minimum
                            if (_settings.DisplayGrid)
                            {
                                canvas.DrawLine(pen, new Point(offset, innerRectangle.Top), new Point(offset, innerRectangle.Bottom));
                            }
                        }

                        // Value labels for minimum, zero (only when the scale crosses zero) and
                        // maximum are drawn rotated 90 degrees above the inner rectangle. Rotated
                        // text extends left of its origin, so adding half the text height centres
                        // it on the tick, and subtracting the text width, tick and gap ends it
                        // just above the tick.
                        if (_settings.YAxisScale)
                        {
                            s = Misc.Units.Misc.RealToStr(_settings.ScaleMinimum, 2, true, false, true);
                            int yaxisSideY = innerRectangle.Left;
                            PointF labelLoc = new PointF(yaxisSideY + canvas.MeasureString(s, scaleFont).Height / 2, innerRectangle.Top - canvas.MeasureString(s, scaleFont).Width - _settings.TickWidth - _settings.GapBetweenTickAndFont);
                            DrawRotatedStringAtPoint(canvas, s, scaleFont, fontBrush, labelLoc, 90);
                            DrawXTick(canvas, pen, new PointF(yaxisSideY, innerRectangle.Top));

                            if (_settings.ScaleMinimum < 0 && _settings.ScaleMaximum > 0)
                            {
                                s = "0";
                                yaxisSideY = offset;
                                labelLoc = new PointF(yaxisSideY + canvas.MeasureString(s, scaleFont).Height / 2, innerRectangle.Top - canvas.MeasureString(s, scaleFont).Width - _settings.TickWidth - _settings.GapBetweenTickAndFont);
                                DrawRotatedStringAtPoint(canvas, s, scaleFont, fontBrush, labelLoc, 90);
                                DrawXTick(canvas, pen, new PointF(yaxisSideY, innerRectangle.Top));
                            }

                            s = Misc.Units.Misc.RealToStr(_settings.ScaleMaximum, 2, true, false, true);
                            yaxisSideY = innerRectangle.Right;
                            labelLoc = new PointF(yaxisSideY + canvas.MeasureString(s, scaleFont).Height / 2, innerRectangle.Top - canvas.MeasureString(s, scaleFont).Width - _settings.TickWidth - _settings.GapBetweenTickAndFont);
                            DrawRotatedStringAtPoint(canvas, s, scaleFont, fontBrush, labelLoc, 90);
                            DrawXTick(canvas, pen, new PointF(yaxisSideY, innerRectangle.Top));

                            canvas.DrawLine(pen, new Point(innerRectangle.Left, innerRectangle.Bottom), new Point(innerRectangle.Left, innerRectangle.Top)); //left vertical axis
                        }

                        // Bin numbers: for Up, bin 1 is at the bottom and the last bin at the top;
                        // Down swaps them. Both are rotated and placed left of the inner
                        // rectangle, and a bottom axis line follows.
                        if (_settings.XAxisScale)
                        {
                            s = "1";
                            if (_settings.Orientation == HistogramPlotDrawingSettings.PlotOrientation.Down)
                            {
                                s = count.ToString();
                            }

                            PointF labelLoc2 = new PointF(innerRectangle.Left - _settings.GapBetweenTickAndFont, innerRectangle.Bottom - canvas.MeasureString(s, scaleFont).Width);
                            DrawRotatedStringAtPoint(canvas, s, scaleFont, fontBrush, labelLoc2, 90);

                            s = count.ToString();
                            if (_settings.Orientation == HistogramPlotDrawingSettings.PlotOrientation.Down)
                            {
                                s = "1";
                            }

                            labelLoc2 = new PointF((innerRectangle.Left - _settings.GapBetweenTickAndFont), innerRectangle.Top);
                            DrawRotatedStringAtPoint(canvas, s, scaleFont, fontBrush, labelLoc2, 90);

                            canvas.DrawLine(pen, new Point(innerRectangle.Left, innerRectangle.Bottom), new Point(innerRectangle.Right, innerRectangle.Bottom));
                        }
                        break;
                    case HistogramPlotDrawingSettings.PlotOrientation.RightToLeft: //RightToLeft
                    default:
                        // Bins run horizontally, so each bin gets an equal share of the inner
                        // width.
                        intervalwidth = (double)innerRectangle.Width / count;
                        // Baseline: bottom edge for an all non-negative scale, top edge for an all
                        // non-positive one, otherwise at zero. Example: minimum -10, maximum 30,
                        // height 200 gives Bottom - 50, since the negative minimum moves it up.
                        if (_settings.ScaleMinimum >= 0)
                        {
                            offset = innerRectangle.Bottom;
                        }
                        else if (_settings.ScaleMaximum <= 0)
                        {
                            offset = innerRectangle.Top;
                        }
                        else
                        {
                            offset = innerRectangle.Bottom + (int)(_settings.ScaleMinimum * innerRectangle.Height / scale);//add on offset relative to scale minimum
                            if (_settings.DisplayGrid)
                            {
                                canvas.DrawLine(pen, new Point(innerRectangle.Left, offset), new Point(innerRectangle.Right, offset));
                            }
                        }

                        // Value labels sit left of the inner rectangle, right-aligned against
                        // their ticks and vertically centred on them; the zero label goes at the
                        // baseline only when the scale crosses zero.
                        if (_settings.YAxisScale)
                        {
                            ////show scale minimum
                            s = Misc.Units.Misc.RealToStr(_settings.ScaleMinimum, 2, true, false, true);

                            int yaxisSideY = innerRectangle.Bottom;

                            PointF labelLoc = new PointF(innerRectangle.Left - canvas.MeasureString(s, scaleFont).Width - _settings.TickWidth - _settings.GapBetweenTickAndFont, yaxisSideY - canvas.MeasureString(s, scaleFont).Height / 2);
                            canvas.DrawString(s, scaleFont, fontBrush, labelLoc);
                            DrawYTick(canvas, pen, new PointF(innerRectangle.Left - _settings.TickWidth, yaxisSideY));

                            if (_settings.ScaleMinimum < 0 && _settings.ScaleMaximum > 0)
                            {
                                ////show zero
                                s = "0";
                                labelLoc = new PointF(innerRectangle.Left - canvas.MeasureString(s, scaleFont).Width - _settings.TickWidth - _settings.GapBetweenTickAndFont, offset - canvas.MeasureString(s, scaleFont).Height / 2);
                                canvas.DrawString(s, scaleFont, fontBrush, labelLoc);
                                DrawYTick(canvas, pen, new PointF(innerRectangle.Left - _settings.TickWidth, offset));
                            }

                            ////show scale maximum
                            s = Misc.Units.Misc.RealToStr(_settings.ScaleMaximum, 2, true, false, true);
                            // Bottom minus Height is the top edge of the inner rectangle, where
                            // the maximum label belongs.
                            yaxisSideY = innerRectangle.Bottom - innerRectangle.Height;

                            labelLoc = new PointF(innerRectangle.Left - canvas.MeasureString(s, scaleFont).Width - _settings.TickWidth - _settings.GapBetweenTickAndFont, yaxisSideY - canvas.MeasureString(s, scaleFont).Height / 2);
                            canvas.DrawString(s, scaleFont, fontBrush, labelLoc);
                            DrawYTick(canvas, pen, new PointF(innerRectangle.Left - _settings.TickWidth, yaxisSideY));

                            canvas.DrawLine(pen, new Point(innerRectangle.Left, innerRectangle.Bottom), new Point(innerRectangle.Left, innerRectangle.Top)); //left vertical axis
                        }

                        // Bin numbers sit under the bottom edge: 1 on the left and the count on
                        // the right for LeftToRight, swapped for RightToLeft; the right-hand label
                        // is right-aligned.
                        if (_settings.XAxisScale)
                        {
                            s = "1";
                            if (_settings.Orientation == HistogramPlotDrawingSettings.PlotOrientation.RightToLeft)
                            {
                                s = count.ToString();
                            }

                            PointF labelLoc = new PointF(innerRectangle.Left, innerRectangle.Bottom);
                            canvas.DrawString(s, scaleFont, fontBrush, labelLoc);

                            s = count.ToString();
                            if (_settings.Orientation == HistogramPlotDrawingSettings.PlotOrientation.RightToLeft)
                            {
                                s = "1";
                            }
                            labelLoc = new PointF(innerRectangle.Right - canvas.MeasureString(s, scaleFont).Width, innerRectangle.Bottom);

                            canvas.DrawString(s, scaleFont, fontBrush, labelLoc);

                            canvas.DrawLine(pen, new Point(innerRectangle.Left, innerRectangle.Bottom), new Point(innerRectangle.Right, innerRectangle.Bottom));
                        }

                        break;
                }

                int intervalStart;
                int intervalSpan;
                int scalePixels;

                // intervalStart is the pixel where bin 1 begins and intervalSpan runs along the
                // bin axis, negative when bins count up or leftward; scalePixels is the length of
                // the value axis.
                switch (_settings.Orientation)
                {
                    case HistogramPlotDrawingSettings.PlotOrientation.Up:
                        intervalStart = innerRectangle.Bottom;
                        intervalSpan = -innerRectangle.Height;
                        scalePixels = innerRectangle.Width;
                        break;
                    case HistogramPlotDrawingSettings.PlotOrientation.Down:
                        intervalStart = innerRectangle.Top;
                        intervalSpan = innerRectangle.Height;
                        scalePixels = innerRectangle.Width;
                        break;

                    case HistogramPlotDrawingSettings.PlotOrientation.LeftToRight:
                        intervalStart = innerRectangle.Left;
                        intervalSpan = innerRectangle.Width;
                        scalePixels = innerRectangle.Height;
                        break;

                    case HistogramPlotDrawingSettings.PlotOrientation.RightToLeft:
                        intervalStart = innerRectangle.Right;
                        intervalSpan = -innerRectangle.Width;
                        scalePixels = innerRectangle.Height;
                        break;

                    default: //LeftToRight
                        intervalStart = innerRectangle.Left;
                        intervalSpan = innerRectangle.Width;
                        scalePixels = innerRectangle.Height;
                        break;
                }

                // Tracks the start edge of the current bin; it moves to the bin's end edge after
                // each value.
                int lastInterval = intervalStart;

                brush.Dispose();
                // From here the brush fills bars in the plot colour; the white fill brush is
                // disposed first.
                brush = new SolidBrush(_settings.PlotFillColor);

                // For example, bins 3 pixels wide get no gap, while bins 10 pixels wide are drawn
                // 1 pixel narrower.
                int minIntervalPixels = intervalwidth > 4 ? 1 : 0; //leave a one pixel gap between bins only when bins are wide enough
                int interval = 0;

                foreach (SingleHistogramPlotValue histogramPlotValue in histogramPlotData.Values)
                {
                    interval++;
                    // Each edge is computed from the whole span rather than by adding widths, so
                    // integer rounding never drifts and the last edge lands exactly on
                    // intervalStart + intervalSpan. Example: span 100 with 3 bins gives edges at
                    // +33, +66, +100, so the widths are 33, 33 and 34; with span -100 the offsets
                    // are -33, -66, -100.
                    int nextInterval = intervalStart + (intervalSpan * interval) / count;
                    int intervalPixelWidth = Math.Abs(lastInterval - nextInterval) - minIntervalPixels; //e.g. Draw bin distance

                    double value = histogramPlotValue.Value;

                    // Missing bins are skipped but still advance lastInterval; other values are
                    // clamped to the scale range.
                    if (Math.Abs(value - ipNullValue) > 0.00001)
                    {
                        if (value < _settings.ScaleMinimum)
                        {
                            value = _settings.ScaleMinimum;
                        }

                        if (value > _settings.ScaleMaximum)
                        {
                            value = _settings.ScaleMaximum;
                        }

                        // This second check only matters when clamping moved a value onto the
                        // missing-value marker, which happens when a scale limit equals it.
                        if (Math.Abs(value - ipNullValue) > 0.00001)
                        {
                            // Bar length is measured from zero, not from the scale minimum, and is
                            // truncated to whole pixels. Example: value 15, scale 40, 200
                            // value-axis pixels gives 75. A negative value gives a negative
                            // length, and the bar is drawn on the other side of the baseline.
                            int pixelHeight = (int)(value * scalePixels / scale);
                            switch (_settings.Orientation)
                            {
                                // Bins go upward here, so nextInterval is the top edge of the bin;
                                // positive bars extend right from the baseline and negative ones
                                // extend left.
                                case HistogramPlotDrawingSettings.PlotOrientation.Up:
                                    if (pixelHeight > 0)
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(offset, nextInterval, Math.Abs(pixelHeight), intervalPixelWidth));
                                    }
                                    else
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(offset + pixelHeight, nextInterval, Math.Abs(pixelHeight), intervalPixelWidth));
                                    }
                                    break;
                                // Bins go downward, so lastInterval is the bin's top edge.
                                case HistogramPlotDrawingSettings.PlotOrientation.Down:
                                    if (pixelHeight > 0)
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(offset, lastInterval, Math.Abs(pixelHeight), intervalPixelWidth));
                                    }
                                    else
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(offset + pixelHeight, lastInterval, Math.Abs(pixelHeight), intervalPixelWidth));
                                    }
                                    break;

                                // Bins go rightward from lastInterval; positive bars extend upward
                                // from the baseline (smaller Y), negative ones downward.
                                case HistogramPlotDrawingSettings.PlotOrientation.LeftToRight:
                                    if (pixelHeight > 0)
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(lastInterval, offset - pixelHeight, intervalPixelWidth, Math.Abs(pixelHeight)));
                                    }
                                    else
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(lastInterval, offset, intervalPixelWidth, Math.Abs(pixelHeight)));
                                    }
                                    break;

                                // Bins go leftward, so nextInterval is the bin's left edge.
                                case HistogramPlotDrawingSettings.PlotOrientation.RightToLeft:
                                    if (pixelHeight > 0)
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(nextInterval, offset - pixelHeight, intervalPixelWidth, Math.Abs(pixelHeight)));
                                    }
                                    else
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(nextInterval, offset, intervalPixelWidth, Math.Abs(pixelHeight)));
                                    }
                                    break;

                                default: //LeftToRight or other
                                    if (pixelHeight > 0)
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(lastInterval, offset - pixelHeight, intervalPixelWidth, Math.Abs(pixelHeight)));
                                    }
                                    else
                                    {
                                        canvas.FillRectangle(brush, new Rectangle(lastInterval, offset, intervalPixelWidth, Math.Abs(pixelHeight)));
                                    }
                                    break;
                            }
                        }

                    }
                    lastInterval = nextInterval;
                }
            }

            // The border is drawn last so it sits on top of the bars at the inner rectangle's
            // edges.
            if (_settings.DisplayPlotBorder)
            {
                canvas.DrawRectangle(pen, innerRectangle);
            }

            scaleFont.Dispose();
            brush.Dispose();
            fontBrush.Dispose();
            pen.Dispose();
        }


        #endregion Drawing functions

        /// <summary>
        /// Forces full opacity while recording a metafile; for example an ARGB colour with alpha
        /// 128 is drawn with alpha 255 and the same RGB. Other drawing keeps the colour unchanged.
        /// </summary>
        public Color GetSafeDrawingColor(Color color)
        {
            return (hardCopyDraw && hardCopyDrawMetafile) ? Color.FromArgb(255, color) : color;
        }

        /// <summary>
        /// Sets the size of the image for hardcopy prints.
        /// </summary>
        /// <param name="heightInches">The height in inches.</param>
        /// <param name="widthInches">The width in inches.</param>
        protected void SetHardCopySize(double heightInches, double widthInches)
        {
            Graphics graphics = CreateGraphics();
            hardCopyHeightPixels = Convert.ToInt32(Math.Ceiling(heightInches * graphics.DpiY));
            hardCopyWidthPixels = Convert.ToInt32(Math.Ceiling(widthInches * graphics.DpiX));
        }

        /// <summary>
        /// Converts an offset given in value units to pixels with the signed Cartesian mode, which
        /// subtracts the scale minimum; Y is negated because screen Y grows downward. An empty
        /// offset returns Empty without any conversion.
        /// </summary>
        private PointF GetRotatedOffsetInPixels(PointF offset)
        {
            if (offset != PointF.Empty) //don't calculate for empty offset case
            {
                return new PointF(ProcessingUnitsToPixels(offset.X, ProcessingUnitsToPixelsMode.Cartesian), -ProcessingUnitsToPixels(offset.Y, ProcessingUnitsToPixelsMode.Cartesian));
            }
            return PointF.Empty;
        }

        /// <summary>
        ///     Checks if the input value is within the scale for the graph
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>Boolean indicating whether on not the value is within the scale</returns>
        public virtual bool IsValueInsideScale(double value)
        {
            var lowerLimit = GetScaleLowerLimit();
            var higherLimit = GetScaleHigherLimit();

            return value >= lowerLimit && value <= higherLimit;
        }

        protected virtual double GetScaleLowerLimit()
        {
            return Math.Min(HistogramPlotSettings.ScaleMinimum, HistogramPlotSettings.ScaleMaximum);
        }

        protected virtual double GetScaleHigherLimit()
        {
            return Math.Max(HistogramPlotSettings.ScaleMinimum, HistogramPlotSettings.ScaleMaximum);
        }

        /// <summary>
        /// The wormhole is the region between the centre and ScaleMinimum. The direction is copied
        /// from the settings only while the field holds Unassigned. With an ascending scale, values
        /// below the minimum are inside; with any other direction, values above it are inside.
        /// </summary>
        public bool IsValueInsideWormhole(double value)
        {
            if (_scaleDirection == HistogramPlotDrawingSettings.Direction.Unassigned)
            {
                _scaleDirection = _settings.ScaleDirection;
            }

            if (_scaleDirection == HistogramPlotDrawingSettings.Direction.Ascending)
            {
                return (value < _settings.ScaleMinimum);
            }
            else
            {
                return (value > _settings.ScaleMinimum);
            }
        }

        /// <summary>
        /// The angle is not used. Values inside the wormhole collapse onto the centre; others are
        /// converted to a radial pixel distance.
        /// </summary>
        public virtual float CalculateRadiusForValue(double angle, double value)
        {
            if (IsValueInsideWormhole(value))
            {
                return 0F;
            }

            return ProcessingUnitsToPixels(value, ProcessingUnitsToPixelsMode.Radial);
        }

        private float ProcessingUnitsToPixels(double value, ProcessingUnitsToPixelsMode mode)
        {
            return ProcessToPixels(value, mode, true);
        }
        private float ProcessOffsetToPixels(double value, ProcessingUnitsToPixelsMode mode)
        {
            return ProcessToPixels(value, mode, false);
        }

        /// <summary>
        /// Maps a value to a fraction of the radius. Example: minimum 0, maximum 50, radius 100,
        /// value 20 gives 20 / 50 = 0.4, so 40 pixels. Radial mode takes the absolute value so
        /// descending scales still give a positive radius; Cartesian keeps the sign. Results round
        /// away from zero, so 12.5 becomes 13. The range is cached until the next rebuild, so
        /// settings changed in between are not seen here.
        /// </summary>
        private float ProcessToPixels(double value, ProcessingUnitsToPixelsMode mode, bool subtractMinimumForScale)
        {
            if (_scaleSize == double.MinValue)
            {
                _scaleSize = Math.Abs(_settings.ScaleMaximum - _settings.ScaleMinimum);
            }

            double rValue = (subtractMinimumForScale) ? value - _settings.ScaleMinimum : value;

            double pixelValue;

            switch (mode)
            {
                case ProcessingUnitsToPixelsMode.Cartesian:
                    rValue /= _scaleSize;
                    break;
                default:
                    rValue = Math.Abs(rValue / _scaleSize);
                    break;
            }

            pixelValue = (_radius * rValue);

            return Convert.ToSingle(Math.Round(pixelValue, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Cartesian CS Point calculation
        /// </summary>
        public virtual PointF CalculatePoint(double angle, double radiusInPixels)
        {
            return CalculatePoint(angle, radiusInPixels, PointF.Empty);
        }

        /// <summary>
        /// Cartesian CS Point calculation
        /// </summary>
        public virtual PointF CalculatePoint(double angle, double radiusInPixels, PointF offset)
        {
            angle = Angle.NormaliseAngleInDegrees(angle);
            PointF point = new PointF();

            int index = 0;
            //get rid of double.NaN values
            index = (int)(Math.Round(angle, 1) * 10);
            // A value that rounds up to 360.0 would index past the table, so it is clamped to the
            // last entry.
            if (index > 3599)
            {
                index = 3599;
            }

            PointF rotatedOffset = GetRotatedOffsetInPixels(offset);
            // The offset is subtracted after the polar point is found, as in
            // PolarPlot.CalculatePoint; GetRotatedOffsetInPixels has already negated its Y.
            point.X = Convert.ToSingle(_centre.X + radiusInPixels * CachedCosines[index]) - rotatedOffset.X;
            point.Y = Convert.ToSingle(_centre.Y + radiusInPixels * CachedSins[index]) - rotatedOffset.Y;
            return point;
        }

        /// <summary>
        /// Returns the cosine of (angle - 90°), because the table is rotated; CachedCosine(0) is 0,
        /// not 1. The angle is not normalised here, so callers must pass a value whose tenth-degree
        /// index is between 0 and 3599; only rounding up to 360.0 is caught.
        /// </summary>
        public static double CachedCosine(double angle)
        {
            int index = 0;

            index = (int)(Math.Round(angle, 1) * 10); //Add extra angle resolution while allowing standard double inputs.
            //Acceptable difference for angle input is 0.
            if (index > 3599) //Catch value rounded to 360.0.
            { index = 3599; }
            return CachedCosines[index];
        }

        /// <summary>
        /// Returns the sine of (angle - 90°), so CachedSin(0) is -1; the same index rules as
        /// CachedCosine apply.
        /// </summary>
        public static double CachedSin(double angle)
        {
            int index = 0;

            index = (int)(Math.Round(angle, 1) * 10); //Add extra angle resolution while allowing standard double inputs.
            //Acceptable difference for angle input is 0.
            if (index > 3599) //Catch value rounded to 360.0.
            { index = 3599; }
            return CachedSins[index];
        }

        /// <summary>
        /// Cartesian CS Point calculation
        /// </summary>
        public virtual PointF CalculatePoint(Angle angle, double value)
        {
            return CalculatePoint(angle, value, PointF.Empty);
        }

        /// <summary>
        /// Cartesian CS Point calculation
        /// </summary>
        public virtual PointF CalculatePoint(Angle angle, double value, PointF offset)
        {
            return CalculatePoint(angle, value, 0, offset);
        }

        /// <summary>
        /// Cartesian CS Point calculation.
        /// Returns the point position for the input value, angle, and offsets.
        /// Value offset added to initial calculated value position as a radial
        /// modifier, and angle offset added to the angle for the offset input value.
        /// </summary>
        public virtual PointF CalculatePoint(Angle angle, double value, double pixelOffset, PointF offset)
        {
            return CalculatePoint(angle.Value, CalculateRadiusForValue(0.0, value) + pixelOffset, offset);
        }

        /// <summary>
        /// Plain degrees to radians; 180 gives π.
        /// </summary>
        private double ConvertDegreeToRadian(double angle)
        {
            return (Math.PI * (angle / 180.0));
        }

        /// <summary>
        /// Besides converting to degrees, this adds RotationAngle, so π/2 radians gives 90 - 90 =
        /// 0; it undoes the rotation built into the sine and cosine tables.
        /// </summary>
        private double ConvertRadianToDegrees(double angle)
        {
            double tempAngle = (angle * (180.0 / Math.PI));
            tempAngle += RotationAngle;
            return tempAngle;
        }

        /// <summary>
        /// Rounds each coordinate away from zero, so 2.5 becomes 3 and -2.5 becomes -3.
        /// </summary>
        private Point ConvertPointFToPoint(PointF pointf)
        {
            return new Point { X = Convert.ToInt32(Math.Round(pointf.X, MidpointRounding.AwayFromZero)), Y = Convert.ToInt32(Math.Round(pointf.Y, MidpointRounding.AwayFromZero)) };
        }

        /// <summary>
        /// Square that bounds the plot circle, using the centre and radius from the last Redraw.
        /// </summary>
        public RectangleF GetPlotBoundaries()
        {
            return new RectangleF(_centre.X - _radius, _centre.Y - _radius, _radius * 2, _radius * 2);
        }

        /// <summary>
        /// Gives clockwise degrees from noon. A point straight above the centre gives atan2 = 90,
        /// minus 90 is 0. A point to the right gives 180 - 90 = 90. A point below gives -90 - 90 =
        /// -180, returned as 180. A point to the left gives -90, returned as 270. Results from 0 to
        /// 90 are returned as they are; negative ones are wrapped by 360.
        /// </summary>
        protected virtual double CalculateAngleForPoint(System.Drawing.PointF point)
        {
            double A = _centre.X - point.X;
            double O = _centre.Y - point.Y;
            double tempAngle = ConvertRadianToDegrees(Math.Atan2(O, A));

            if (tempAngle >= 0.0 && tempAngle <= 90.0)
            {
                return tempAngle;
            }

            return (360 - Math.Abs(tempAngle));
        }

        /// <summary>
        /// The distance from the centre maps linearly onto the scale range. Example: radius 100,
        /// range 0 to 50, distance 40 gives 0.4 × 50 = 20. The centre maps to ScaleMinimum and
        /// anything beyond the radius maps to ScaleMaximum. Unless _scaleDirection currently holds
        /// Ascending, the value is measured downward from ScaleMinimum.
        /// </summary>
        protected virtual double CalculateValueForPoint(System.Drawing.PointF point)
        {
            double R = CalculateDistanceBetweenPoints(_centre, point);

            if (R == 0)
            {
                return _settings.ScaleMinimum;
            }

            if (R > _radius)
            {
                return _settings.ScaleMaximum;
            }

            double maxMinDelta = Math.Abs(_settings.ScaleMaximum - _settings.ScaleMinimum);
            double cursorDelta = R / _radius;
            double value = cursorDelta * maxMinDelta;

            if (_scaleDirection == HistogramPlotDrawingSettings.Direction.Ascending)
            {
                return _settings.ScaleMinimum + value;
            }

            return _settings.ScaleMinimum - value;
        }

        /// <summary>
        /// Euclidean distance in pixels.
        /// </summary>
        protected double CalculateDistanceBetweenPoints(PointF point1, PointF point2)
        {
            double distance = Math.Pow(point1.X - point2.X, 2) + Math.Pow(point1.Y - point2.Y, 2);
            return Math.Sqrt(distance);
        }

        /// <summary>
        /// Normalises both directed differences and returns the smaller, which gives the shorter
        /// way around the circle.
        /// </summary>
        public double CalculateDistanceBetweenAnglesInDegrees(double angle1, double angle2)
        {
            double clockwise = Angle.NormaliseAngleInDegrees(angle1 - angle2);
            double counterClockwise = Angle.NormaliseAngleInDegrees(angle2 - angle1);
            return Math.Min(clockwise, counterClockwise);
        }

        /// <summary>
        /// Converts the screen cursor position to client coordinates, then to an angle using the
        /// last computed centre.
        /// </summary>
        public double CursorPositionAngle
        {
            get
            {
                Point mousePosition = PointToClient(Cursor.Position);
                return CalculateAngleForPoint(mousePosition);
            }
        }

        /// <summary>
        /// Same cursor conversion as CursorPositionAngle, but returns the scale value at that
        /// distance from the centre.
        /// </summary>
        public double CursorPositionValue
        {
            get
            {
                Point mousePosition = PointToClient(Cursor.Position);
                return CalculateValueForPoint(mousePosition);
            }
        }

        /// <summary>
        ///     Fix up the object after deserialization.
        /// </summary>
        /// <param name="settings">Plot settings to fixup.</param>
        public void Fixup(HistogramPlotDrawingSettings settings)
        {
            _settings = settings;
            _settings.Fixup(_dataCollection);
            _dataCollection.Clear();
        }

        #region ICoordinateSystem members

        /// <summary>
        /// Usually returns the same point as the Point argument, but can be used to do any point conversion
        /// between different plots and source data.
        /// e.g. In a polarplot CS may return variousangles which could then valid on different polar plots.
        /// It may also be used to convert from source point such as axis or ring units
        /// to pixel positions.
        /// </summary>
        /// <param name="pixelPoint"></param>
        /// <returns></returns>
        public virtual PointF PointToChart(Point pixelPoint)
        {
            PointF p = (PointF)pixelPoint;
            return new PointF
            {
                Y = (float)CalculateValueForPoint(p),
                X = (float)CalculateAngleForPoint(p)
            };
        }

        /// <summary>
        /// Usually returns the same point as the Point argument, but can be used to do any point conversion
        /// between different plots and source data.
        /// e.g. In a polarplot CS may change polarplot angles which could then be viewed on different polar plots.
        /// It may also be used to convert from source point such as axis or ring units
        /// to pixel positions.
        /// </summary>
        /// <param name="chartPoint"></param>
        /// <returns></returns>
        public virtual Point ChartToPoint(PointF chartPoint)
        {
            Angle a = new Angle((double)chartPoint.X);
            return Point.Round(CalculatePoint(a, (double)chartPoint.Y));
        }

        #endregion ICoordinateSystem members

        /// <summary>
        /// Disposes only the designer component container before the base control cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Double buffering reduces flicker on repaint, the minimum size is 75 × 75 pixels, and the
        /// Paint event is routed to PaintEventHandler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HistogramPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(75, 75);
            this.Name = "HistogramPlot";
            this.Size = new System.Drawing.Size(75, 75);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintEventHandler);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Radial conversions take the absolute pixel distance; Cartesian conversions keep the sign
        /// so offsets can point either way.
        /// </summary>
        private enum ProcessingUnitsToPixelsMode
        {
            Radial,
            Cartesian
        }

        protected enum CircleDrawMode
        {
            Outline,
            Fill
        }

        /// <summary>
        /// Signature for DrawingData and FinishedDrawingData handlers, which receive the Graphics
        /// being drawn on.
        /// </summary>
        public delegate void DrawDataHandler(Graphics canvas);
    }
}
