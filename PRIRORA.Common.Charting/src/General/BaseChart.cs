/*
 * Renders a three-axis (ternary) chart into a GDI+ bitmap or EMF metafile, and reads and writes
 * polygon overlay definitions as tagged text files. Derived classes supply the pixel size, the
 * clip path, the axis geometry and the mapping from three axis values to screen positions. This
 * base class owns the image, the Graphics it draws through, the overlay polygons and the data
 * points. Chart-wide settings are copied into each ChartAxis as they are set, so the axes must be
 * initialised before those setters run. GetChartImage calls Draw, which creates an image if none
 * is open, paints every layer in a fixed order, then disposes the Graphics and hands the finished
 * image to the caller.
 */
using PRIRORA.Common.Charting.General;
using System;
using System.Collections.Generic; 
using System.Diagnostics.CodeAnalysis; 
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text; 

namespace PRIRORA.Common.Charting.General
{
    [SuppressMessage("Microsoft.Naming", "CA1720: IdentifiersShouldNotContainTypeNames")]
    public abstract class BaseChart
        : System.IDisposable
    {
        //Section 1 Private constants and member variables
        #region Private constants and member variables

        private Image chartImage; 
        protected const string DefaultAxisATitle = "A Scale"; 

        protected const string DefaultAxisBTitle = "B Scale"; 

        protected const string DefaultAxisCTitle = "C Scale"; 

        /// <summary>
        /// Fallback family used for the initial FontFamily, for FONTNAME lines written for polygons
        /// with no font name, and by CreateFont when a font cannot be built.
        /// </summary>
        private const string DefaultFontFamily = "Tahoma";
        /// <summary>
        /// Point size given to a new axis title font when the axis has none yet, and used for the
        /// CreateFont fallback.
        /// </summary>
        private const int DefaultAxisTitleFontSize = 9;
        private const string DefaultChartTitle = "Chart Title"; 
        private const int NumberOfChartAxes = 3; 
        private const int AngleOfChartBottomInDegrees = 0; 
        /// <summary>
        /// Holds the three axes once InitialiseAxes has run, in the order A, C, B; entries stay
        /// null until then. Every chart-wide setter below loops over this array, and
        /// GradientFillChartBackground reads its points by index.
        /// </summary>
        protected readonly ChartAxis[] Axes = new ChartAxis[NumberOfChartAxes];
        private readonly List<ChartPolygon> polygons = new List<ChartPolygon>();
        /// <summary>
        /// Points to plot; AddPointData admits only triplets whose Validate returns true.
        /// </summary>
        private readonly List<PlotPointTriplet> dataPoints = new List<PlotPointTriplet>(); 
        private readonly List<FloatVector> vectorList = new List<FloatVector>(); 
        private int baseLength; 
        /// <summary>
        /// Black pen shared by every polygon outline and disposed in Dispose.
        /// </summary>
        private readonly Pen pen = new Pen(Color.Black); 
        private float axesTitleFontAngle; 
        private FontFamily fontFamily;

        /// <summary>
        /// Graphics drawing onto chartImage. It is non-null only between CreateChartImage and the
        /// end of Draw, and the helpers that check it skip their work when it is null.
        /// </summary>
        protected Graphics g; 

        // number of pixels
        protected abstract int Width{get;}

        // number of pixels
        protected abstract int Height{get;}

        // get clip path
        protected abstract GraphicsPath ChartClipPath{get;} 

        // Set the various Y-axis counting up from base or down from apex
        protected abstract void SetClippingAxes();

        // Sets the colour line cssAxis startPoint and endPoint
        protected abstract void ConfigureAxes();

        // Sets the angles of the orientation of the fonts of the axes
        protected abstract void SetAxisFontAngles(); 

        /// <summary>
        /// Called from Draw after the title and gradient and before the overlays, so the axes lie
        /// under polygons and points.
        /// </summary>
        protected abstract void DrawAxesLabelsAndScales();
        #endregion

        // Section 2 Constructors, Destructors, Load and initialisation
        #region Constructors, Destructors, Load and initialisation

        public BaseChart(int baseLength, ChartAxis axisA, ChartAxis axisB, ChartAxis axisC)
        {
            // The axes are stored first because the BaseLength setter below runs InitialiseAxes,
            // which returns early while any axis is null.
            AxisA = axisA;
            this.AxisB = axisB;
            this.AxisC = axisC;
            // Going through the property creates the first image and configures the axes.
            this.BaseLength = baseLength; 
            // Releases the image just created, records the margins, rebuilds the image and
            // reconfigures the axes; the literals match the three *MarginDefault properties.
            SetChartMargins(60, 60, 50);
            InitialiseAxes();

            // The setters below copy their values into every entry of Axes, so they rely on
            // InitialiseAxes having filled the array.
            ChartTitle = DefaultChartTitle;
            BackgroundColor = Color.White;
            ShowChartTitle = true;
            ShowBorder = true;
            ShowAxisLabels = true;
            ShowAxisValues = true;
            ShowAxisTickmarks = true;
            this.GridLinesPerInterval = 2;
            // Replaces the field initialiser of 5, setting 10 intervals on every axis.
            NumberOfAxisIntervals = 10;
            ShowAxisColours = false;
            OverlayDisplayMode = OverlayDisplayModeEnum.Back;
            // Stored as given; the getter clamps reads to 0-255.
            OverlayAlphaTransparency = 128; 
            AdjustEmfDpi = true; 
            // Set last so that every axis title font is rebuilt in this family, keeping each
            // axis's current size, or 9 points when the axis has no font.
            FontFamily = new FontFamily(DefaultFontFamily);
            DrawTitlesAtApex = false; 
        }
        /// <summary>
        /// The base returns 0 degrees; derived classes may override it.
        /// </summary>
        protected virtual int SideAngleBottomInDegrees => AngleOfChartBottomInDegrees;

        /// <summary>
        /// Replacing the family rebuilds each axis title font, e.g. an axis with a 10-point title
        /// keeps 10 points and one without a title font gets 9 points.
        /// </summary>
        public FontFamily FontFamily
        {
            get { return fontFamily; }
            set
            {
                fontFamily = value;

                foreach(ChartAxis axis in Axes)
                {
                    axis.TitleFont = new Font(value, axis.TitleFont?.Size ?? DefaultAxisTitleFontSize);
                }
            }
        }
        #endregion

        /// <summary>
        /// Pixel size recorded by the last CreateChartImage; DrawBorder uses it to place the
        /// outline on the image's last row and column.
        /// </summary>
        public Size ChartImageSize{ get; private set; }

        protected int LeftMarginDefault { get; } = 60;
        protected int BottomMarginDefault { get; } = 60;
        protected int TopMarginDefault { get; } = 50;

        /// <summary>
        /// Gets or sets the text displayed as the chart title
        /// </summary>
        public string ChartTitle {get; set;} // chart title
        /// <summary>
        /// Gets or sets whether to display the chart title
        /// </summary>
        public bool ShowChartTitle {get; set;} 

        /// <summary>
        /// Gets or sets whether to draw the axis titles on the reverse side (near the apex) of the ternary diagram 
        /// </summary>
        public bool DrawTitlesAtApex { get; set; }

        /// <summary>
        /// Gets or sets the background colour of the entire chart image
        /// </summary>
        public Color BackgroundColor {get; set;}
        
        
        /// <summary>
        /// Gets or sets whether to draw the chart border
        /// </summary>
        public bool ShowBorder {get; set;}

        /// <summary>
        /// When null, DrawBorder falls back to a black pen.
        /// </summary>
        public System.Drawing.Pen BorderPen{get; set;}

        /// <summary>
        /// Decides where DrawPolygons runs inside Draw: Back draws fills and labels before the data
        /// points, and Front draws them after. TextToFront draws fills before the points and labels
        /// after them, and None draws no overlay.
        /// </summary>
        public OverlayDisplayModeEnum OverlayDisplayMode{get; set;} 

        int overlayAlphaTransparency = 128; 
        
        /// <summary> 
        /// Gets or sets the alpha transparency for polygon fills, in the range 0-255. A value of 255 is entirely opaque, 0 is entirely transparent. 
        /// </summary> 
        public int OverlayAlphaTransparency
        {
            // Clamped on read, e.g. a stored 300 reads as 255 and -20 as 0, so DrawPolygons always
            // passes an alpha in range to Color.FromArgb.
            get { return Math.Max(0, Math.Min(255, overlayAlphaTransparency)); }
            set {
                overlayAlphaTransparency = value;
            }
        }
        private bool showAxisLabels = true;
        /// <summary> 
        /// Gets or sets whether to show labels for the axis titles
        /// </summary> 
        public bool ShowAxisLabels 
        { 
            get { return showAxisLabels; }
            set 
            { 
                showAxisLabels = value; 
                // Pushes the flag to every axis at once; Axes must already be filled, because a
                // null entry would throw here.
                foreach (ChartAxis axis in this.Axes)
                {
                    axis.ShowTitle = value; 
                }
            } 
        }


        private bool showAxisTickmarks = true;
        /// <summary> 
        /// Gets or sets whether to show the tickmarks on the axes
        /// </summary> 
        public bool ShowAxisTickmarks 
        { 
            get { return showAxisTickmarks; }
            set 
            {
                showAxisTickmarks = value; 
                foreach (ChartAxis axis in this.Axes)
                {
                    axis.ShowTickmarks = value; 
                }
            } 
        } 

        private bool showAxisValues = true;

        /// <summary> 
        /// Gets or sets whether to display value labels
        /// </summary> 
        public bool ShowAxisValues 
        { 
            get { return showAxisValues; }
            set 
            { 
                showAxisValues = value; 
                foreach (ChartAxis axis in this.Axes)
                {
                    axis.ShowValues = value; 
                }
            } 
        }
        private bool showAxisColours = true;

        /// <summary> 
        /// Gets or sets whether to display the axis title text using the axis colour. 
        /// </summary> 
        public bool ShowAxisColours 
        { 
            get { return showAxisColours; }
            set 
            { 
                showAxisColours = value; 
                foreach (ChartAxis axis in this.Axes)
                {
                    axis.ShowAxisColours = value; 
                }
            } 
        }

        private int numberOfAxisIntervals = 5; 

        /// <summary> 
        /// Gets or sets the number of intervals to use to divide the axes (applies to all axes simultaneously)
        /// </summary> 
        public int NumberOfAxisIntervals 
        { 
            get { return numberOfAxisIntervals; }
            set 
            { 
                // The same count goes to all three axes; this class keeps no per-axis interval
                // setting.
                numberOfAxisIntervals = value; 
                foreach (ChartAxis axis in this.Axes)
                {
                    axis.NumberOfIntervals = value; 
                }
            } 
        }

        int gridLinesPerInterval = 2; 

        /// <summary> 
        /// Gets or sets the number of grid lines to draw in each axis interval
        /// </summary> 
        public int GridLinesPerInterval
        {
            get { return gridLinesPerInterval; }
            set 
            {
                gridLinesPerInterval = value; 
                foreach (ChartAxis axis in this.Axes)
                {
                    axis.GridLinesPerInterval = value; 
                }
            } 
        } 

        int gridLineAlphaTransparency = 100; 

        /// <summary> 
        /// Gets or sets the alpha transparency of grid lines, in the range 0-255. A value of 255 is entirely opaque, 0 is entirely transparent. 
        /// </summary> 
        public int GridLineAlphaTransparency 
        { 
            // Reads are clamped to 0-255, but each axis receives the value exactly as assigned,
            // e.g. 300 goes to the axes as 300 while this getter returns 255.
            get { return Math.Max(0, Math.Min(255, gridLineAlphaTransparency)); }
            set 
            { 
                gridLineAlphaTransparency = value; 
                foreach (ChartAxis axis in this.Axes)
                {
                    axis.LineAlphaTransparency = value; 
                }
            } 
        }

        /// <summary>
        /// Set once by the constructor; InitialiseAxes derives the scale lengths and the triangle
        /// height from these axes.
        /// </summary>
        public ChartAxis AxisA{ get; private set;}
        public ChartAxis AxisB{get; private set;}

        // Axis titled C, also known as Axis 3
        public ChartAxis AxisC { get; private set; }
        /// <summary>
        /// Set by SetChartMargins; MarginLeft also offsets the chart title.
        /// </summary>
        public int MarginTop { get; private set; }
        public int MarginBottom { get; private set; }
        public int MarginLeft { get; private set; }
        /// <summary>
        /// The angle is stored and copied to the title angle of every axis.
        /// </summary>
        public float AxesTitleFontAngle
        {
            get { return axesTitleFontAngle; }
            set 
            {
                axesTitleFontAngle = value; 
                foreach (ChartAxis axis in this.Axes)
                {
                    axis.AxisTitleAngle = value; 
                }
            } 
        }
        /// <summary>
        /// A change rebuilds the image, discarding anything drawn, and recomputes the axis
        /// geometry, including the 100 percent scale of axes B and C, which equals this length.
        /// </summary>
        public int BaseLength
        {
            get { return baseLength; }
            set
            {
                baseLength = value; 
                CreateChartImage();
                InitialiseAxes(); 
            }
        }
        /// <summary>
        /// When true, Draw shades the triangle with a light-blue-to-white gradient before the axes
        /// are drawn.
        /// </summary>
        public bool GradientFillEnabled{get; set;} 
        
        /// <summary>
        /// Read-only wrappers over the live lists; they reflect later additions and clears but
        /// cannot change them.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<PlotPointTriplet> DataPoints 
        { get { return dataPoints.AsReadOnly(); } }

        public System.Collections.ObjectModel.ReadOnlyCollection<ChartPolygon> Polygons 
        { get { return polygons.AsReadOnly(); } }

        public int PolygonCount { get { return polygons.Count; } } 

        bool straightPolygons = true; 
        
        /// <summary> 
        /// Gets or sets whether overlay polygons get drawn using straight lines (true) or smooth curves (false)
        /// </summary> 
        public bool StraightPolygons
        {
            get { return straightPolygons; }
            set { straightPolygons = value; }
        } 

        /// <summary>
        /// Bitmap by default; in CreateChartImage only Emf selects the metafile path, and every
        /// other format gets a Bitmap.
        /// </summary>
        private ImageFormat imageFormat = ImageFormat.Bmp;

        /// <summary> 
        /// Gets or sets the output format to use when rendering and saving the ternary diagram 
        /// </summary> 
        public ImageFormat ImageFormat
        {
            get { return imageFormat; }
            set
            { 
                // Assigning the same format keeps the current image; a different format rebuilds
                // it and loses any drawing.
                if (imageFormat.Equals(value)) return; 
                imageFormat = value;
                CreateChartImage();
            }
        } 
        /// <summary>
        /// Draws the data point shapes and the diamond outline behind highlighted points.
        /// </summary>
        private ShapeRenderer shapeRender = new ShapeRenderer(); 
        private bool adjustEmfDpi = true;

        /// <summary>
        /// Backing store of an EMF image; it stays null for bitmaps and is released together with
        /// the image.
        /// </summary>
        MemoryStream chartImageMemoryStream = null;

        /// <summary> 
        /// Gets or sets whether to adjust metafile resolution (only used for EMF format)
        /// </summary> 
        public bool AdjustEmfDpi 
        {
            get { return adjustEmfDpi; }
            set 
            {
                // Same guard as ImageFormat. A change rebuilds the image even for bitmap formats,
                // where the flag has no effect.
                if (adjustEmfDpi == value) return;
                adjustEmfDpi = value;
                CreateChartImage(); 
            } 
        }


        /// <summary>
        /// Disposes any image still owned here, then builds a fresh Width by Height image with a
        /// Graphics on it and records the size. It is called by the size and format setters, by
        /// SetChartMargins, and by Draw when no Graphics is open.
        /// </summary>
        protected void CreateChartImage()
        {
            ReleaseChartImage();
            int width = Width;
            int height = Height;
            if (imageFormat.Equals(ImageFormat.Emf))
            {
                chartImageMemoryStream = new MemoryStream();
                // The screen device context is the reference device that gives the metafile its
                // resolution.
                using (Graphics screen = Graphics.FromHwndInternal(IntPtr.Zero))
                {
                    IntPtr hdc = screen.GetHdc();
                    var imageRect = new Rectangle(0, 0, width, height); 
                    // EmfPlusDual records both EMF+ and plain EMF records, so players without EMF+
                    // support can still show the image.
                    Metafile meta = new Metafile(chartImageMemoryStream, hdc, imageRect, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual); 
                    chartImage = meta;
                    g = Graphics.FromImage(meta);
                    // Scales drawing by the ratio of the metafile's recorded DPI to the Graphics
                    // DPI, e.g. 96 over 120 gives 0.8. It then clips to the image rectangle so
                    // that nothing outside Width by Height is recorded.
                    if (AdjustEmfDpi)
                    {
                        MetafileHeader header = meta.GetMetafileHeader();
                        g.ScaleTransform(header.DpiX / g.DpiX, header.DpiY / g.DpiY);
                        g.PageUnit = GraphicsUnit.Pixel;
                        g.SetClip(imageRect); 
                    }
                    // The device context is returned only after the metafile and its Graphics
                    // exist, because the Metafile constructor uses the open handle.
                    screen.ReleaseHdc(hdc);
                }
            }
            else
            { 
                // A Bitmap built from a width and height uses 32-bit ARGB pixels.
                chartImage = new Bitmap(width, height);
                g = Graphics.FromImage(chartImage);
            } 
            ChartImageSize = new Size(width, height);
        }

        /// <summary>
        /// Lets the derived class place the axes and their clipping, then derives scale lengths
        /// from the resulting endpoints. ConfigureAxes and SetClippingAxes must run before
        /// StartPoint and EndPoint are read below.
        /// </summary>
        private void InitialiseAxes()
        {
            if (AxisA == null || AxisC == null || AxisB == null)
            {
                return; 
            }

            ConfigureAxes();
            SetClippingAxes();

            // Axis A's full scale is axis C's vertical span less one pixel, e.g. a start Y of 460
            // and an end Y of 60 give 399 pixels; axes B and C span the base length.
            AxisA.Max100PercentScalePixels = AxisC.StartPoint.Y - AxisC.EndPoint.Y - 1; 
            AxisC.Max100PercentScalePixels = BaseLength; 
            AxisB.Max100PercentScalePixels = BaseLength; 
            // The triangle height comes from axis B's vertical span and is shared by all three
            // axes.
            AxisA.TriangleHeight = AxisB.StartPoint.Y - AxisB.EndPoint.Y;
            AxisC.TriangleHeight = AxisA.TriangleHeight;
            AxisB.TriangleHeight = AxisA.TriangleHeight;
            SetAxisFontAngles();

            // Indices 0, 1 and 2 hold A, C and B; GradientFillChartBackground depends on this
            // order.
            Axes[0] = AxisA;
            Axes[1] = AxisC;
            Axes[2] = AxisB;
        }

        /// <summary>
        /// Always rebuilds the image and reruns the axis setup, so anything drawn on the current
        /// Graphics is lost.
        /// </summary>
        public void SetChartMargins(int leftMargin, int bottomMargin, int topMargin)
        {
            MarginLeft = leftMargin;
            MarginTop = topMargin;
            MarginBottom = bottomMargin;
            // The image is released only while a Graphics is open. After Draw the image belongs to
            // the caller, so the null assignment below only drops this class's reference and does
            // not dispose it.
            ReleaseChartImage();
            if (this.chartImage != null)
            {
                chartImage = null; 
            }
            CreateChartImage();
            InitialiseAxes(); 
        }

        /// <summary>
        /// Releases the Graphics, image and EMF stream while they are still held only here. Once
        /// Draw has run, g is null and the image belongs to the caller of GetChartImage.
        /// </summary>
        private void ReleaseChartImage()
        {
            if (g == null)
            {
                return;
            }
            // The Graphics is disposed before the image it draws on, and the EMF stream last,
            // since the metafile was recorded into it.
            g.Dispose();
            g = null;
            chartImage?.Dispose();
            chartImage = null;
            chartImageMemoryStream?.Dispose();
            chartImageMemoryStream = null;
        }

        #region Polygon file I/O
        public void ClearDataPoints() 
        {
            dataPoints.Clear();
        }


        public void ClearPolygons()
        {
            polygons.Clear();
        }

        /// <summary>
        /// Saves this chart's own polygon list in the format below.
        /// </summary>
        public void SavePolygons(string fileName)
        {
            SavePolygons(fileName, polygons);
        }

        /// <summary>
        /// Writes a commented header describing the tags, then each polygon's settings and one
        /// POINT line per vertex, in the tags that LoadPolygons reads. The whole file is replaced
        /// in a single write.
        /// </summary>
        public static void SavePolygons(string fileName, List<ChartPolygon> chartPolygons)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("#This file contains a Ternary Plot overlay definition. Lines beginning with # are ignored");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#Format of the files is a tag ID followed by the data, for example:");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#[New]                       - Denotes the beginning of a polygon definition");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#TEXT: PolygonName           - Optional text name to be positioned inside the polygon");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#COLOR: 255, 0, 0, 255       - Red, Green, Blue colour values, each value in range 0-255. Optional alpha value in range 0-255.");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#FONTNAME: Tahoma            - Font name for label");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#FONTSIZE: 9                 - Font size for label, in points");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#FONTSTYLE: BIUS             - Font style for label (B = bold, I = italic, U = underline, S = strikethrough; all optional. Blank for regular font.)");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#TEXTCOLOR: 255, 0, 0, 255   - Red, Green, Blue colour values, each value in range 0-255, for label. Optional alpha value in range 0-255.");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("#POINT: 0.20, 0.40, 0.40     - Axis A, B and C values for the next point in the polygon definition, in the range 0.00-1.00. The sum of the three values should be 1.00");
            stringBuilder.Append(Environment.NewLine);

            stringBuilder.Append("#");
            stringBuilder.Append(Environment.NewLine);

            foreach (ChartPolygon polygon in chartPolygons)
            {
                // Settings lines are written only for polygons with a nonzero Count; their POINT
                // lines follow either way.
                if (polygon.Count > 0)
                {
                    stringBuilder.Append("[New]");
                    stringBuilder.Append(Environment.NewLine);
                    // No space follows the colon, so the text round-trips exactly: LoadPolygons
                    // takes everything after the five-character tag without trimming.
                    stringBuilder.Append("TEXT:" + polygon.Text);
                    stringBuilder.Append(Environment.NewLine);
                    // The components are written as plain integers, alpha included, so
                    // ReadColourFromLine can parse them back.
                    stringBuilder.AppendFormat("COLOR: {0}, {1}, {2}, {3}", polygon.Color.R, polygon.Color.G, polygon.Color.B, polygon.Color.A);
                    stringBuilder.Append(Environment.NewLine);
                    stringBuilder.AppendFormat("FONTNAME: {0}", string.IsNullOrEmpty(polygon.FontName) ? DefaultFontFamily : polygon.FontName);
                    stringBuilder.Append(Environment.NewLine);
                    // The invariant culture keeps a decimal point in sizes such as 9.5 whatever
                    // the machine culture, matching the invariant parse in LoadPolygons.
                    stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "FONTSIZE: {0}", polygon.FontSize);
                    stringBuilder.Append(Environment.NewLine);
                    // Only the letters of the styles that are set are written, e.g. bold plus
                    // underline gives "FONTSTYLE: BU", and a regular font leaves the value empty.
                    stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "FONTSTYLE: {0}{1}{2}{3}", 
                        polygon.FontBold ? "B" : string.Empty,
                        polygon.FontItalic ? "I" : string.Empty,
                        polygon.FontUnderline ? "U" : string.Empty,
                        polygon.FontStrikethrough ? "S" : string.Empty
                        );
                    stringBuilder.Append(Environment.NewLine);
                    stringBuilder.AppendFormat("TEXTCOLOR: {0}, {1}, {2}, {3}", polygon.TextColour.R, polygon.TextColour.G, polygon.TextColour.B, polygon.TextColour.A);
                    stringBuilder.Append(Environment.NewLine);
                }

                foreach (ChartValueTriplet value in polygon.Points)
                {
                    // Six decimals in the invariant culture, e.g. 0.2, 0.4, 0.4 become "POINT:
                    // 0.200000, 0.400000, 0.400000".
                    stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "POINT: {0:0.000000}, {1:0.000000}, {2:0.000000}", value.ValueA, value.ValueB, value.ValueC);
                    stringBuilder.Append(Environment.NewLine);
                }
            }
            File.WriteAllText(fileName, stringBuilder.ToString());
        }

        /// <summary>
        /// Parses either comma-separated components or, with no commas, one integer taken as packed
        /// ARGB. With commas, the first three parts must parse as integers, or null is returned. A
        /// fourth parsable part becomes alpha, otherwise the colour is opaque, e.g. "255, 0, 0"
        /// gives opaque red and "255, 0, 0, 128" the same red at alpha 128. Components outside
        /// 0-255 make Color.FromArgb throw.
        /// </summary>
        static Color? ReadColourFromLine(string line)
        {
            if (line.Contains(","))
            {
                var colorParts = line.Split(',');
                int r, g, b; 
                if (colorParts.Length >= 3 && int.TryParse(colorParts[0].Trim(), out r) && 
                   int.TryParse(colorParts[1].Trim(), out g) && int.TryParse(colorParts[2].Trim(), out b))
                {
                    int alpha;
                    if (colorParts.Length >= 4 && int.TryParse(colorParts[3].Trim(), out alpha))
                    {
                        return Color.FromArgb(alpha, r, g, b);
                    }
                    else
                    {
                        return Color.FromArgb(r, g, b);
                    }
                }
            }
            else
            {
                // Here the whole text must be an integer; Convert.ToInt32 throws on anything else.
                return Color.FromArgb(Convert.ToInt32(line));
            }
            return null;
        }

        /// <summary>
        /// Replaces this chart's polygons with those read from the file.
        /// </summary>
        public void LoadPolygons(string fileName)
        {
            LoadPolygons(fileName, this.polygons);
        }

        /// <summary>
        /// Clears the target list first, so a missing file leaves it empty. The lines drive a small
        /// state machine: [NEW] starts a polygon and adds the previous one, setting tags apply to
        /// the current polygon, and the last polygon is added after the loop. Tags before the first
        /// [NEW] are ignored because no polygon exists yet.
        /// </summary>
        public static void LoadPolygons(string fileName, List<ChartPolygon> chartPolygons)
        {
            chartPolygons.Clear();

            if (File.Exists(fileName))
            {
                ChartPolygon polygon = null;
                var fileLines = File.ReadAllLines(fileName);

                foreach (string line in fileLines)
                {
                    // Only a '#' in the first column marks a comment; blank lines match no tag and
                    // fall through.
                    if (line.StartsWith("#", StringComparison.Ordinal))
                    {
                        continue;
                    }
                    if (line.StartsWith("[NEW]", StringComparison.OrdinalIgnoreCase))
                    {
                        if (polygon != null)
                        {
                            chartPolygons.Add(polygon);
                        }
                        polygon = new ChartPolygon();
                    }
                    else if (line.StartsWith("TEXT:", StringComparison.OrdinalIgnoreCase))
                    {
                        if (polygon != null)
                        {
                            // Any leading space after "TEXT:" is kept; SavePolygons writes none.
                            polygon.Text = line.Substring(5, line.Length - 5);
                        }
                    }
                    else if (line.StartsWith("COLOR:", StringComparison.OrdinalIgnoreCase))
                    {
                        if (polygon != null)
                        {
                            string remainder = line.Substring(6, line.Length - 6).Trim();
                            var colour = ReadColourFromLine(remainder);
                            // An unparsable colour leaves the polygon's previous colour in place.
                            if (colour != null)
                            {
                                polygon.Color = colour.Value;
                            }
                        }
                    }
                    else if (line.StartsWith("TEXTCOLOR:", StringComparison.OrdinalIgnoreCase))
                    {
                        // A TEXTCOLOR line never matches the earlier TEXT: test, since its fifth
                        // character is C rather than a colon.
                        if (polygon != null)
                        {
                            string remainder = line.Substring(10, line.Length - 10).Trim();
                            var colour = ReadColourFromLine(remainder);
                            if (colour != null)
                            {
                                polygon.TextColour = colour.Value;
                            }
                        }
                    }
                    else if (line.StartsWith("FONTNAME:", StringComparison.OrdinalIgnoreCase))
                    {
                        if (polygon != null)
                        {
                            string remainder = line.Substring(9, line.Length - 9).Trim();
                            // An empty name keeps the font name the polygon already has.
                            if (!string.IsNullOrEmpty(remainder))
                            {
                                polygon.FontName = remainder;
                            }
                        }
                    }
                    else if (line.StartsWith("FONTSIZE:", StringComparison.OrdinalIgnoreCase))
                    {
                        if (polygon != null)
                        {
                            string remainder = line.Substring(9, line.Length - 9).Trim();
                            float size;
                            if (float.TryParse(remainder, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out size))
                            {
                                // Sizes below one point are raised to one, e.g. 0.5 becomes 1; an
                                // unparsable size is ignored.
                                polygon.FontSize = Math.Max(1f, size);
                            }
                        }
                    }
                    else if (line.StartsWith("FONTSTYLE:", StringComparison.OrdinalIgnoreCase))
                    {
                        if (polygon != null)
                        {
                            string remainder = line.Substring(10, line.Length - 10).Trim();
                            // Each flag is set by its letter appearing anywhere in the value, in
                            // either case, e.g. "bi" sets bold and italic and clears underline and
                            // strikethrough.
                            polygon.FontBold = remainder.IndexOf("B", StringComparison.OrdinalIgnoreCase) >= 0;
                            polygon.FontItalic = remainder.IndexOf("I", StringComparison.OrdinalIgnoreCase) >= 0;
                            polygon.FontUnderline = remainder.IndexOf("U", StringComparison.OrdinalIgnoreCase) >= 0;
                            polygon.FontStrikethrough = remainder.IndexOf("S", StringComparison.OrdinalIgnoreCase) >= 0;
                        }
                    }
                    else if (line.StartsWith("POINT:", StringComparison.OrdinalIgnoreCase))
                    {
                        if (polygon != null)
                        {
                            string remainder = line.Substring(6, line.Length - 6).Trim();
                            string[] pointData = remainder.Split(",".ToCharArray());
                            // Lines without exactly three comma-separated parts are dropped, and
                            // all three parts must parse before the point is added; the sum is not
                            // checked against 1.
                            if (pointData.Length == 3)
                            {
                                double axisA, axisB = 0, axisC = 0; 
                                bool valid = double.TryParse(pointData[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out axisA) 
                                    && double.TryParse(pointData[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out axisB) 
                                    && double.TryParse(pointData[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out axisC);
                                if (valid)
                                {
                                    polygon.AddPoint(new ChartValueTriplet()
                                    {
                                        ValueA = axisA,
                                        ValueB = axisB,
                                        ValueC = axisC
                                    });
                                }
                            }
                        }
                    }
                }
                // Adds the final polygon, which no later [NEW] line flushed.
                if (polygon != null)
                {
                    chartPolygons.Add(polygon);
                }
            }
        }


        /// <summary>
        /// Appends without checks; polygons are drawn in list order, so later ones cover earlier
        /// ones.
        /// </summary>
        public void AddPolygon(ChartPolygon polygon)
        {
            polygons.Add(polygon);
        } 
        #endregion

        /// <summary>
        /// Triplets that fail Validate are dropped without notice.
        /// </summary>
        public void AddPointData(PlotPointTriplet ternValue)
        {
            if (ternValue.Validate())
            {
                dataPoints.Add(ternValue);
            }
        }

        /// <summary>
        /// Draws in insertion order; outside Draw, g is normally null, and DrawPoint then draws
        /// nothing.
        /// </summary>
        public void DrawDataPoints()
        {
            foreach (PlotPointTriplet ternValue in dataPoints)
            {
                DrawPoint(ternValue); 
            }
        }

        /// <summary>
        /// Area-weighted centroid from the shoelace cross products of consecutive vertices. The sum
        /// of the crosses is twice the signed area, so multiplying by 3 gives the 6A divisor, and
        /// the orientation cancels out. E.g. for (0,0), (6,0), (0,6) the crosses sum to 36, the x
        /// and y sums are 216, the divisor is 108 and the result is (2,2). Integer division
        /// truncates toward zero.
        /// </summary>
        private static Point GetCentroid(IList<Point> nodes)
        {
            if (nodes.Count <= 0)
            {
                return Point.Empty;
            }

            int x = 0;
            int y = 0;
            int sumX2 = 0;
            Point p3 = nodes[nodes.Count - 1];
            foreach (Point p4 in nodes)
            {
                int cross = (p4.Y * p3.X) - (p4.X * p3.Y);
                sumX2 += cross;
                x += (p4.X + p3.X) * cross;
                y += (p4.Y + p3.Y) * cross;
                p3 = p4;
            }
            sumX2 *= 3;
            // Collinear vertices give zero area, so (0,0) is returned instead of dividing by zero.
            if (sumX2 != 0)
            {
                return new Point(x /= sumX2, y /= sumX2);
            }
            return Point.Empty;
        }

        // Returns a bitmap image of the ternary diagram
        public Image GetChartImage()
        {
            // Each call redraws, creating a new image when the previous Draw closed its Graphics;
            // images returned earlier are not touched.
            this.Draw();
            return chartImage;
        }

        /// <summary>
        /// Clears the current image and sets the clipping region, leaving a chart area with a white background. 
        /// </summary>
        public void ClearChartArea()
        {
            if (g == null)
            {
                return; 
            }
            // The whole image takes BackgroundColor, then the area inside the derived clip path is
            // painted white; with no clip path the second clear covers the whole image.
            g.Clear(BackgroundColor); 
            GraphicsPath clipPath = ChartClipPath;
            if (clipPath != null)
            { 
                g.SetClip(clipPath);
            }
            g.Clear(Color.White);
            g.ResetClip(); 
        }

        /// <summary> 
        /// Draws the ternary diagram and saves the result to an in-memory bitmap
        /// </summary> 
        private void Draw()
        {
            // After an earlier Draw, g is null and a fresh image is created; otherwise the image
            // left by the constructor or the last setter is drawn over.
            if (g == null)
            {
                CreateChartImage(); 
            }
            // Antialiasing applies to all drawing below, outlines and text included.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic; 
            ClearChartArea();

            DrawChartTitle();
            GradientFillChartBackground();
            DrawAxesLabelsAndScales();
            // Overlays drawn here sit under the data points. TextToFront draws only the fills now
            // and the labels after the points, so the labels stay above the points.
            if (OverlayDisplayMode == OverlayDisplayModeEnum.Back)
            {
                DrawPolygons(true, true); 
            }
            else if (OverlayDisplayMode == OverlayDisplayModeEnum.TextToFront)
            {
                DrawPolygons(true, false); 
            }

            DrawDataPoints();

            if (OverlayDisplayMode == OverlayDisplayModeEnum.Front) 
            {
                DrawPolygons(true, true); 
            }
            else if (OverlayDisplayMode == OverlayDisplayModeEnum.TextToFront)
            {
                DrawPolygons(false, true);
            }

            // The border is drawn after the overlays and points so they cannot cover it.
            DrawBorder();

            foreach (FloatVector vector in vectorList)
            {
                g.DrawLine(Pens.Aqua, vector.StartPoint.AsPoint, vector.EndPoint.AsPoint); 
            }
            g.Dispose();    // finishes vector image
            // Clearing g leaves the finished image to GetChartImage's caller; ReleaseChartImage
            // will not dispose it.
            g = null;
        }

        private void DrawChartTitle()
        {
            if (ShowChartTitle)
            {
                using (Font titleFont = new Font(FontFamily, 12))
                {
                    SizeF titleSize = g.MeasureString(this.ChartTitle, titleFont);
                    // Centred over the base, e.g. MarginLeft 60, BaseLength 400 and a title 100
                    // pixels wide start at x 210, five pixels from the top.
                    g.DrawString(ChartTitle, titleFont, Brushes.Black, MarginLeft + (BaseLength / 2) - (titleSize.Width / 2), 5);
                }
            }
        }

        private void DrawBorder()
        {
            if (this.ShowBorder)
            {
                // DrawRectangle covers one pixel more than the width and height, so subtracting
                // one puts the outline on the image's last column and row.
                g.DrawRectangle(BorderPen ?? Pens.Black, 0, 0, ChartImageSize.Width - 1, ChartImageSize.Height - 1); 
            }
        }

        private void GradientFillChartBackground()
        {
            if (this.GradientFillEnabled)
            {
                // The gradient runs from axis A's start point to axis B's end point, at indices 0
                // and 2.
                LinearGradientBrush lgb = new LinearGradientBrush(Axes[0].StartPoint.AsPoint,
                    Axes[2].EndPoint.AsPoint, Color.LightBlue, Color.White);

                // The four corners come from axis A's start and end and the end points of axes B
                // and C.
                Point[] polyPoints = new Point[4];
                polyPoints[0] = Axes[0].StartPoint.AsPoint;          //apex
                polyPoints[1] = Axes[0].EndPoint.AsPoint;
                polyPoints[2] = Axes[2].EndPoint.AsPoint;
                polyPoints[3] = Axes[1].EndPoint.AsPoint;
                g.FillPolygon(lgb, polyPoints, FillMode.Alternate); 

                lgb.Dispose(); 
            }
        }

        /// <summary>
        /// Combines the four flags into one FontStyle. If the Font constructor rejects the name,
        /// size or style with an ArgumentException, a regular 9-point Tahoma font is returned and
        /// the requested style is lost.
        /// </summary>
        private static Font CreateFont(string fontName, float fontSize, 
            bool bold, bool italic, bool underline, bool strikethrough)
        {
            FontStyle fontStyle = FontStyle.Regular;
            if (bold)
            {
                fontStyle = fontStyle | FontStyle.Bold;
            }
            if (italic)
            {
                fontStyle = fontStyle | FontStyle.Italic;
            }
            if (underline)
            {
                fontStyle = fontStyle | FontStyle.Underline;
            }
            if (strikethrough)
            {
                fontStyle = fontStyle | FontStyle.Strikeout;
            }
            try
            {
                return new Font(fontName, fontSize, fontStyle);
            }
            catch (ArgumentException)
            {
                return new Font(DefaultFontFamily, DefaultAxisTitleFontSize); 
            }
        }

        /// <summary>
        /// The two flags let Draw split fills and labels around the data points. A single-vertex
        /// polygon becomes a black square. Polygons with two or more vertices are mapped to screen
        /// points and filled, and only those with at least three get a label centred on their
        /// centroid.
        /// </summary>
        private void DrawPolygons(bool drawPolygons, bool drawLabels)
        {
            if (this.OverlayDisplayMode == OverlayDisplayModeEnum.None || (!drawPolygons && !drawLabels))
            {
                return; 
            }
            foreach(ChartPolygon polygon in polygons)
            {
                if (polygon.Points.Count == 0)
                {
                    continue; 
                }
                if (polygon.Points.Count == 1)
                {
                    // A PointSize of zero or less still draws a one-pixel square, so a lone vertex
                    // stays visible.
                    DrawPolygonPoint(polygon.Points[0], polygon.PointSize > 0 ? polygon.PointSize : 1);
                }
                else
                {
                    List<Point> polyPoints = new List<Point>(polygon.Points.Count);
                    foreach (ChartValueTriplet val in polygon.Points)
                    {
                        FloatPoint fp = TernValueToScreen(val.ValueA, val.ValueB, val.ValueC);
                        polyPoints.Add(fp.AsPoint);
                    }
                    if (drawPolygons)
                    {
                        // The polygon's own alpha is replaced by OverlayAlphaTransparency, so all
                        // fills share one transparency.
                        var brush = new SolidBrush(Color.FromArgb(OverlayAlphaTransparency, polygon.Color.R, polygon.Color.G, polygon.Color.B));
                        if (StraightPolygons)
                        { 
                            g.FillPolygon(brush, polyPoints.ToArray()); 
                            g.DrawPolygon(this.pen, polyPoints.ToArray()); 
                        }
                        else
                        { 
                            g.FillClosedCurve(brush, polyPoints.ToArray()); 
                            g.DrawClosedCurve(this.pen, polyPoints.ToArray()); 
                        }
                        brush.Dispose();
                        // Vertex markers are drawn only when PointSize is positive.
                        if (polygon.PointSize > 0)
                        {
                            foreach (ChartValueTriplet val in polygon.Points)
                            {
                                DrawPolygonPoint(val, polygon.PointSize); 
                            }
                        }
                    }
                    // Two vertices enclose no area and would give a (0,0) centroid, so such
                    // polygons get no label.
                    if (drawLabels && polygon.Points.Count > 2)
                    {
                        using (Font polyFont = CreateFont(polygon.FontName, polygon.FontSize, 
                            polygon.FontBold, polygon.FontItalic, polygon.FontUnderline, polygon.FontStrikethrough))
                        {
                            Point labelPoint = GetCentroid(polyPoints);
                            SizeF size = g.MeasureString(polygon.Text, polyFont);
                            // Shifting by half the measured text size puts the label's centre, not
                            // its top-left corner, on the centroid.
                            labelPoint.X -= (int)(size.Width / 2);
                            labelPoint.Y -= (int)(size.Height / 2);
                            using (Brush textBrush = new SolidBrush(polygon.TextColour))
                            {
                                g.DrawString(polygon.Text, polyFont, textBrush, labelPoint);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills a black square centred on the vertex, e.g. size 5 gives halfSize 2 and covers x-2
        /// to x+2, while size 1 covers just the pixel.
        /// </summary>
        private void DrawPolygonPoint(ChartValueTriplet val, int pointSize)
        {
            FloatPoint fp = TernValueToScreen(val.ValueA, val.ValueB, val.ValueC);
            Point point = fp.AsPoint;
            int halfSize = pointSize == 1? 0 : pointSize / 2; 
            g.FillRectangle(Brushes.Black, point.X - halfSize, point.Y - halfSize, pointSize, pointSize); 
        }
        
        /// <summary>
        /// Maps the triplet to screen coordinates and draws its shape at a size of at least 1. The
        /// highlight diamond goes first so the shape lies over it, and nothing is drawn when no
        /// Graphics is open.
        /// </summary>
        public void DrawPoint(PlotPointTriplet pointTriplet)
        {
            if (g == null)
            {
                return; 
            }
            PointF fp = TernValueToScreen(pointTriplet).AsPointF;
            int shapeSize = Math.Max(1, pointTriplet.Size);

            if (pointTriplet.Highlight)
            {
                DrawPointHighlight(fp, shapeSize, pointTriplet.HighlightColour); 
            }

            shapeRender.DrawShape(this.g, pointTriplet.PointShape, pointTriplet.PointColor, fp, shapeSize, 1); 
        }

        /// <summary>
        /// A square reaching size plus one pixel beyond the centre on each side, e.g. centre
        /// (10,10) with size 3 gives x and y 6 and a width and height of 8.
        /// </summary>
        private static RectangleF GetBoundingRectangle(PointF position, int size)
        {
            float x = position.X;
            float y = position.Y;
            return new RectangleF(x - size - 1, y - size - 1, (size * 2) + 2, (size * 2) + 2);
        }

        /// <summary>
        /// Draws only the diamond's outline in the highlight colour; the path and pen are disposed
        /// straight after.
        /// </summary>
        private void DrawPointHighlight(PointF position, int size, Color colour)
        {
            var rect = GetBoundingRectangle(position, size);
            using (GraphicsPath path = shapeRender.CreateDiamondSymbolPath(rect))
            {
                using (Pen p = new Pen(colour))
                {
                    g.DrawPath(p, path);
                }
            }
        }

        /// <summary>
        /// Overload that unpacks the triplet's three values.
        /// </summary>
        public FloatPoint TernValueToScreen(ChartValueTriplet chartValueTriplet)
        {
            return TernValueToScreen(chartValueTriplet.ValueA, chartValueTriplet.ValueB, chartValueTriplet.ValueC); 
        }

        public abstract ChartValueTriplet MouseLocationToTernPoint(int x, int y);

        /// <summary>
        /// The mapping from three axis values to a pixel position that every polygon vertex and
        /// data point passes through.
        /// </summary>
        public abstract FloatPoint TernValueToScreen(double valueA, double valueB, double valueC); 


        /// <summary>
        /// Disposes only the polygon outline pen; any image returned by GetChartImage stays with
        /// its caller.
        /// </summary>
        public void Dispose()
        {
            if (pen != null)
            {
                pen.Dispose(); 
            }
        }
    }
}
