/*
 * Represents one axis of a cross plot and draws it. The axis holds a value range, an interval
 * count and a linear/log flag, and turns them into a straight-line pixel transform (Gain and
 * Offset) in SetGainAndOffset. GetPixelValueAt and GetChartValueAt use that transform to convert
 * in both directions, and MoveBy uses them to pan the axis. Render draws grid lines, tick labels
 * and a title for an X or Y axis: log axes go through LogGrid and linear ones through
 * GenerateLabels. SaveInitialValues and Reset snapshot and restore the range, and Serialize and
 * Deserialize write and read it as XML. Changing the range or IsLog does not recompute Gain and
 * Offset, so SetGainAndOffset must be called again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Borland.Vcl;
using FENVITEC.IP.API.UI.CrossPlot.Internal;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Services.Interfaces.Drawing;
using FENVITEC.IP.Utils.DelphiCompatibility;

namespace FENVITEC.IP.Charting.CrossPlot
{
    public class CrossPlotAxis : IXplotRenderable, ICrossPlotRenderable, ICloneable
    {
        protected double FMinValue;
        protected int FIntervals;
        protected CrossPlotAxisType FAxisType;
        protected bool FIsLog;
        protected string FTitle;
        protected double FMaxValue;
        /// <summary>
        /// Pixel scale: pixel = transformed value * Gain + Offset, where the transformed value is
        /// the value itself or its log10 when IsLog is set.
        /// </summary>
        protected float FGain;
        protected float FOffset;
        /// <summary>
        /// The FInitial* fields are a snapshot taken by SaveInitialValues or Deserialize and
        /// restored by Reset.
        /// </summary>
        protected double FInitialMinValue;
        protected double FInitialMaxValue;
        protected int FInitialIntervals;
        protected bool FInitialIsLog;
        /// <summary>
        /// Pixel shift added to every linear tick position. MoveBy adds to it, and GenerateLabels
        /// reduces it modulo one interval's pixel width.
        /// </summary>
        protected int FTickOffSet;
        protected bool FDisplayScaleValuesAsDateTime;

        /// <summary>
        /// The constructor calls this through AxisType, so an override runs before any subclass
        /// constructor body.
        /// </summary>
        public virtual void SetAxisType(CrossPlotAxisType Value)
        {
            FAxisType = Value;
        }

        #region Properties

        public CrossPlotAxisType AxisType
        {
            get => FAxisType;
            set => SetAxisType(value);
        }

        public string Title
        {
            get => FTitle;
            set => FTitle = value;
        }

        public double MaxValue
        {
            get => FMaxValue;
            set => FMaxValue = value;
        }

        public double MinValue
        {
            get => FMinValue;
            set => FMinValue = value;
        }

        public int Intervals
        {
            get => FIntervals;
            set => FIntervals = value;
        }

        public bool IsLog
        {
            get => FIsLog;
            set => FIsLog = value;
        }

        public float Gain
        {
            get => FGain;
            set => FGain = value;
        }

        public float Offset
        {
            get => FOffset;
            set => FOffset = value;
        }

        public double InitialMinValue
        {
            get => FInitialMinValue;
            set => FInitialMinValue = value;
        }

        public double InitialMaxValue
        {
            get => FInitialMaxValue;
            set => FInitialMaxValue = value;
        }

        public int InitialIntervals
        {
            get => FInitialIntervals;
            set => FInitialIntervals = value;
        }

        public bool InitialIsLog
        {
            get => FInitialIsLog;
            set => FInitialIsLog = value;
        }

        public int TickOffSet
        {
            get => FTickOffSet;
            set => FTickOffSet = value;
        }

        public bool DisplayScaleValuesAsDateTime
        {
            get => FDisplayScaleValuesAsDateTime;
            set => FDisplayScaleValuesAsDateTime = value;
        }

        #endregion

        public CrossPlotAxis() :
            this(CrossPlotAxisType.X_Axis)
        {
        }

        public CrossPlotAxis(CrossPlotAxisType axisType) :
            this(axisType, 0, 0, 0, 0)
        {
        }

        /// <summary>
        /// Runs while IsLog is still false, so the initial transform is always linear. With the
        /// default arguments, min equals max and the fallback gain is used.
        /// </summary>
        public CrossPlotAxis(CrossPlotAxisType axisType, float minChartValue, float maxChartValue, float minPixelValue, float maxPixelValue)
        {
            // Assigned through the property, so the virtual SetAxisType is called here.
            AxisType = axisType;
            MinValue = minChartValue;
            MaxValue = maxChartValue;
            Intervals = 5;
            SetGainAndOffset(minPixelValue, maxPixelValue);
        }

        /// <summary>
        /// Fits the straight line that sends MinValue to MinPixelValue and MaxValue to
        /// MaxPixelValue. MinValue, MaxValue and IsLog must be set first.
        /// </summary>
        public void SetGainAndOffset(float MinPixelValue, float MaxPixelValue)
        {
            if (!IsLog)
            {
                if (MinValue != MaxValue)
                {
                    //Linear scale: set linear tranform of data
                    Gain = Convert.ToSingle((MaxPixelValue - MinPixelValue) / (MaxValue - MinValue));
                    Offset = Convert.ToSingle(MinPixelValue - (Gain * MinValue));
                }
                else
                {
                    // An empty range has no slope. A tiny non-zero gain puts every value at about
                    // MinPixelValue and keeps Gain from being exactly zero.
                    Gain = 0.000000001f;
                    Offset = MinPixelValue;
                }
            }
            else
            {
                //Log scale: set linear transform of log of data
                if (MinValue != MaxValue && MinValue > 0 && MaxValue > 0)
                {
                    // Example: Min 1, Max 1000, pixels 0 to 300 gives Gain 300 / (3 - 0) = 100 and
                    // Offset 0, so the value 10 (log 1) maps to pixel 100.
                    Gain = Convert.ToSingle((MaxPixelValue - MinPixelValue) / (Math.Log10(MaxValue) - Math.Log10(MinValue)));
                    Offset = Convert.ToSingle(MinPixelValue - (Gain * Math.Log10(MinValue)));
                }
                else
                {
                    Gain = 0.000000001f;
                    Offset = MinPixelValue;
                }
            }
        }

        /// <summary>
        /// To minimize rounding errors we should round up the time to the next second if ms > 0.
        /// </summary>
        protected static string GetDateTimeAxisDisplayValue(double dateTimeValue, string dateTimeFormat)
        {
            // The value is read as an OLE Automation date.
            DateTime dateTime = DateTime.FromOADate(dateTimeValue);
            if (dateTime.Millisecond > 0)
            {
                // Example: 10:15:30.250 gains 750 ms and becomes 10:15:31.000. A value already on
                // a whole second is left as it is.
                dateTime = dateTime.AddMilliseconds(1000 - dateTime.Millisecond);
            }
            return dateTime.ToString(dateTimeFormat);
        }

        /// <summary>
        /// Restores the saved range, interval count and log flag and clears the pan shift. Gain and
        /// Offset are not recomputed here.
        /// </summary>
        public void Reset()
        {
            MinValue = InitialMinValue;
            MaxValue = InitialMaxValue;
            Intervals = InitialIntervals;
            IsLog = InitialIsLog;
            TickOffSet = 0;
        }

        /// <summary>
        /// TickOffSet and the date-time flag are not part of the snapshot.
        /// </summary>
        public void SaveInitialValues()
        {
            InitialMinValue = MinValue;
            InitialMaxValue = MaxValue;
            InitialIntervals = Intervals;
            InitialIsLog = IsLog;
        }

        /// <summary>
        /// Render a log axis
        /// </summary>
        protected void LogGrid(CrossPlotBase xplot)
        {
            // Reads its range from xplot.XAxis or xplot.YAxis, not from this instance, and places
            // lines with this instance's Gain and Offset in log10 space.
            const int maxLogIntervals = 9;

            float[] LogTicks = new float[maxLogIntervals];

            // Step tables in log10 units. Each table's entries add up to 1, so one full cycle
            // through a table moves j1 forward by exactly one decade.
            float[] halfLogTicks = new float[3] { 0.30103f, 0.39794f, 0.30103f };
            float[] fullLogTicks = new float[9] { 0.30103f, 0.17609f, 0.12494f, 0.096910012f, 0.079181f,
                                                  0.066947001f, 0.057991999f, 0.051153f, 0.045757002f };
            // Only X and Y axes are drawn here; other axis types return without drawing.
            if (!((AxisType == CrossPlotAxisType.X_Axis) || (AxisType == CrossPlotAxisType.Y_Axis)))
            {
                return;
            }

            IPCanvas TheMetaCanvas = xplot.MetaCanvas;
            TheMetaCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.bsClear;
            TheMetaCanvas.Font.Color = TColor.BLACK;

            // Labels are drawn two points smaller while histograms show any of their axes.
            if ((xplot.ShowHistograms && (xplot.ShowAxisForHisto(xplot.TopHistoAxis) ||
                    xplot.ShowAxisForHisto(xplot.BottomHistoAxis) ||
                    xplot.ShowAxisForHisto(xplot.LeftHistoAxis) ||
                    xplot.ShowAxisForHisto(xplot.RightHistoAxis))))
            {
                TheMetaCanvas.Font.Size = xplot.DefaultFontSize - 2;
            }
            else
            {
                TheMetaCanvas.Font.Size = xplot.DefaultFontSize;
            }

            float r;
            float s;
            if (AxisType == CrossPlotAxisType.X_Axis)
            {
                // A log scale cannot show non-positive bounds. They are replaced on the plot's
                // axis itself, so the change remains after drawing.
                if (xplot.XAxis.MinValue <= 0d)
                {
                    xplot.XAxis.MinValue = 0.01d;
                }

                if (xplot.XAxis.MaxValue <= 0d)
                {
                    xplot.XAxis.MaxValue = 1d;
                }

                r = Convert.ToSingle(Math.Log10(xplot.XAxis.MinValue));
                s = Convert.ToSingle(Math.Log10(xplot.XAxis.MaxValue));
            }
            else
            {
                if (xplot.YAxis.MinValue <= 0d)
                {
                    xplot.YAxis.MinValue = 0.01d;
                }

                if (xplot.YAxis.MaxValue <= 0d)
                {
                    xplot.YAxis.MaxValue = 1d;
                }

                r = Convert.ToSingle(Math.Log10(xplot.YAxis.MinValue));
                s = Convert.ToSingle(Math.Log10(xplot.YAxis.MaxValue));
            }

            float t;
            float TopDecade;
            // t becomes the lower exponent and TopDecade the higher one, whichever order the
            // bounds come in.
            if (r > s)
            {
                TopDecade = r;
                t = s;
            }
            else
            {
                TopDecade = s;
                t = r;
            }

            bool QuarterLogs = false;
            bool HalfLogs = false;
            // The interval count sets the tick density. Below 3 gives one tick per decade, 3 to 8
            // gives three steps, and 9 or more gives nine steps.
            if (AxisType == CrossPlotAxisType.X_Axis)
            {
                if (xplot.XAxis.Intervals < 3)
                {
                    QuarterLogs = true;
                }
                else if (xplot.XAxis.Intervals < 9)
                {
                    HalfLogs = true;
                }
            }
            else
            {
                if (xplot.YAxis.Intervals < 3)
                {
                    QuarterLogs = true;
                }
                else if (xplot.YAxis.Intervals < 9)
                {
                    HalfLogs = true;
                }
            }

            int LogsInDecade;
            int i1;

            if (QuarterLogs)
            {
                LogsInDecade = 1;
                // With a single step of 1, every tick falls on a whole decade.
                LogTicks[0] = 1f;
            }
            else if (HalfLogs)
            {
                LogsInDecade = 3;
                i1 = 1;
                while (i1 <= LogsInDecade)
                {
                    LogTicks[i1 - 1] = halfLogTicks[i1 - 1];
                    i1++;
                }
            }
            else
            {
                LogsInDecade = maxLogIntervals;
                i1 = 1;
                while (i1 <= LogsInDecade)
                {
                    LogTicks[i1 - 1] = fullLogTicks[i1 - 1];
                    i1++;
                }
            }

            // Starts at least one step below t and walks the step table upward. i1 keeps the
            // position in the cycle, so tick positions stay at the same offsets inside every
            // decade.
            float j1 = Convert.ToSingle(DelphiSystemRoutines.Int(t - 1d));
            i1 = 1;
            // find first tick mark to start plotting
            while (j1 <= (t - 0.001))
            {
                j1 += LogTicks[i1 - 1];
                i1++;
                if (i1 > LogsInDecade)
                {
                    i1 = 1;
                }
            }

            // PreviousLeftEnd holds the previous tick's pixel and PreviousRightEnd holds the right
            // edge of the last label actually drawn. Together they stop labels from overlapping.
            int PreviousRightEnd = 0;
            int PreviousLeftEnd = 0;

            int Width = xplot.XplotMetafile.Width;

            // loop to plot decade numbers between t (minimum exponent)
            // and TopDecade (maximum exponent)
            bool first = true;
            // The 0.001 tolerance keeps a tick that lands on the top exponent despite float
            // rounding.
            while (j1 <= (TopDecade + 0.001))
            {
                if (AxisType == CrossPlotAxisType.X_Axis)
                {
                    int k2 = Convert.ToInt32(Math.Round(Gain * j1 + Offset));
                    TheMetaCanvas.MoveTo(k2, xplot.Coord.Bottom);
                    TheMetaCanvas.LineTo(k2, xplot.Coord.Top);

                    // i1 is the index of the next step, so i1 == 1 means j1 sits on a decade. In
                    // nine-step mode, i1 == 2 and i1 == 5 are the points one and four steps into
                    // the decade. Three-step mode labels every tick.
                    if ((i1 == 1) || (LogsInDecade == 3) || ((LogsInDecade == maxLogIntervals) && ((i1 == 2) || (i1 == 5))))
                    {
                        if (!xplot.XAxisAppearsOnHorizontalHistogram())
                        {
                            // The label is Alog10 of the tick's exponent, passed through PrecReal
                            // with argument 1 and formatted by RealToStr.
                            string S = Misc.Units.Misc.RealToStr(Misc.Units.Misc.PrecReal(Convert.ToSingle(Misc.Units.Misc.Alog10(j1)), 1), false);
                            int LabelHalfWidth = Convert.ToInt32(Math.Round(TheMetaCanvas.TextWidth(S) / 2d));

                            // keep the label on the canvas
                            if (k2 < LabelHalfWidth)
                            {
                                k2 = LabelHalfWidth;
                            }
                            if (k2 > Width - LabelHalfWidth)
                            {
                                k2 = Width - LabelHalfWidth;
                            }

                            // calculate possible labels 
                            int LeftEnd = k2 - LabelHalfWidth;
                            // A label is drawn if it is the first one, or if its left edge clears
                            // the last drawn label's right edge by more than a pixel. The second
                            // test covers pixels that decrease from tick to tick.
                            if (first || (PreviousLeftEnd <= k2 && LeftEnd > PreviousRightEnd + 1) ||
                                (PreviousLeftEnd > k2 && LeftEnd < PreviousRightEnd - 1))
                            {
                                PlotAxisText(xplot.MetaCanvas, k2, xplot.Coord.Bottom + 2, "Center", "Top", S);
                                PreviousRightEnd = k2 + LabelHalfWidth;
                            }
                        }
                    }
                    // Updated for every tick, including ticks whose label was skipped, so the
                    // direction test compares neighbouring ticks.
                    PreviousLeftEnd = k2;
                }
                else
                {
                    // Y-axis labels are placed 4 pixels left of the plot and are not checked for
                    // overlap.
                    int Height = Convert.ToInt32(Math.Round(Gain * j1 + Offset));
                    TheMetaCanvas.MoveTo(xplot.Coord.Left, Height);
                    TheMetaCanvas.LineTo(xplot.Coord.Right, Height);

                    if ((i1 == 1) || (LogsInDecade == 3) || ((LogsInDecade == maxLogIntervals) && ((i1 == 2) || (i1 == 5))))
                    {
                        if (!xplot.YAxisAppearsOnVerticalHistogram())
                        {
                            string S = Misc.Units.Misc.RealToStr(Misc.Units.Misc.PrecReal(Convert.ToSingle(Misc.Units.Misc.Alog10(j1)), 1), false);
                            PlotAxisText(TheMetaCanvas, xplot.Coord.Left - 4, Height, "Right", "Center", S);
                        }
                    }
                }

                // Advances to the next tick and wraps i1 back to 1 when a decade completes.
                j1 += LogTicks[i1 - 1];
                i1++;
                if (i1 > LogsInDecade)
                {
                    i1 = 1;
                }
                first = false;
            }
        }

        /// <summary>
        /// Splits the pixel span into Intervals equal steps and returns the tick pixels, label
        /// texts and the largest padded label height and width. Callers return early when Intervals
        /// is 0.
        /// </summary>
        protected void GenerateLabels(string dateTimeFormat, IPCanvas TargetCanvas,
            int minPixel, int maxPixel, bool xAxis,
            out List<int> labelPositions, out List<string> labels, out int maxLabelH, out int maxLabelW)
        {
            maxLabelH = 0;
            maxLabelW = 0;

            labels = new List<string>(Intervals);
            labelPositions = new List<int>(Intervals);

            const double rounding = 0.001;
            // Example: pixels 100 to 600 with 5 intervals gives delta 100. A range of 0 to 50 then
            // gives labelStep 10 and labels 0, 10, ..., 50.
            double delta = (double)(maxPixel - minPixel) / Intervals;

            double minCV = MinValue;
            double maxCV = MaxValue;
            double labelStep = ((maxCV - minCV)) / Intervals;

            // This modulo changes the stored TickOffSet, so a pan larger than one interval wraps
            // back into a single interval.
            TickOffSet = TickOffSet % (int)Math.Round(delta);

            // Steps smaller than 0.001 would all look the same in fixed notation, so scientific
            // notation is used instead.
            bool zeroInterval = Math.Abs(labelStep) < rounding;

            // Space after comma
            int sourceCurveDecPlaces;
            if ((maxCV - minCV) != 0)
            {
                // The decimal order of the range's size. Example: a range of 50 gives
                // |floor(1.70)| = 1, and a range of 0.05 gives |floor(-1.30)| = 2.
                sourceCurveDecPlaces = (int)Math.Truncate(Math.Abs(Math.Floor(Math.Log10(Math.Abs(maxCV - minCV)))));
            }
            else
            {
                sourceCurveDecPlaces = 0;
            }

            for (int i = 0; i <= Intervals; i++)
            {
                int deltaVal = Convert.ToInt32(Math.Round(delta * i, MidpointRounding.AwayFromZero));
                // X ticks run from minPixel upward and Y ticks run from maxPixel downward. Both
                // are shifted by TickOffSet.
                int labelPosition = xAxis ? minPixel + deltaVal + TickOffSet :
                    maxPixel - deltaVal + TickOffSet;
                // Ticks pushed outside the span by the offset are dropped, so the lists may hold
                // fewer than Intervals + 1 entries.
                if (minPixel <= labelPosition && labelPosition <= maxPixel)
                {
                    // The pixel shift is converted back to data units. Example: Gain 10 and
                    // TickOffSet 30 add 3 to each label.
                    double displayVal = Gain != 0f ? minCV + (i * labelStep) + (double)TickOffSet / Gain : minCV;
                    string labelVal;

                    if (zeroInterval)
                    {
                        // "E2" writes at least three exponent digits, for example 5.00E+000.
                        // Removing "00" after "E+" gives 5.00E+0. Exponents of 10 or more, and
                        // negative ones, are left as they are.
                        labelVal = displayVal.ToString("E2").Replace("E+00", "E+");
                    }
                    else
                    {
                        if (displayVal != 0)
                        {
                            // The precision argument is at least 4. Example: value 20 with a range
                            // of 50 gives |1| + 1 - 1 + 1 = 2, which is raised to 4.
                            displayVal = Misc.Units.Misc.PrecReal(Convert.ToSingle(displayVal),
                                (int)Math.Max(4, Math.Abs(Math.Floor(Math.Log10(Math.Abs(displayVal)))) + 1 - sourceCurveDecPlaces + 1));
                        }
                        labelVal = displayVal.ToString("G7");
                    }

                    if (DisplayScaleValuesAsDateTime)
                    {
                        // In date-time mode the numeric text is replaced, and the same display
                        // value is read as a date.
                        labelVal = GetDateTimeAxisDisplayValue(displayVal, dateTimeFormat);
                    }

                    labels.Add(labelVal);
                    labelPositions.Add(labelPosition);

                    // The sizes include padding: 8 pixels of height and 32 of width.
                    maxLabelH = Math.Max(TargetCanvas.TextHeight(labelVal) + 8, maxLabelH);
                    maxLabelW = Math.Max(TargetCanvas.TextWidth(labelVal) + 32, maxLabelW);
                }
            }
        }

        public int GetPixelValueAt(float chartValue)
        {
            return GetPixelValueAt(chartValue, false);
        }

        public virtual int GetPixelValueAt(float chartValue, bool ForceLinear)
        {
            // The inverse of GetChartValueAt. With Gain 5 and Offset 50, the value 20 gives
            // round(20 * 5 + 50) = 150. ForceLinear skips the log transform even on a log axis.
            return Convert.ToInt32(Math.Round(Misc.Units.Misc.IfLog(chartValue, (IsLog) && !ForceLinear) * Gain + Offset));
        }

        public float GetChartValueAt(int pixelValue)
        {
            return GetChartValueAt(pixelValue, false);
        }

        public virtual float GetChartValueAt(int pixelValue, bool ForceLinear)
        {
            // A zero gain has no inverse, so 0 is returned. The tiny fallback gain is non-zero and
            // still divides.
            if (Gain == 0f)
            {
                return 0;
            }

            // Example: with Gain 5 and Offset 50, pixel 150 gives (150 - 50) / 5 = 20.
            float cv = (pixelValue - Offset) / Gain;

            if (!IsLog || ForceLinear)
            {
                return cv;
            }

            // On a log axis, cv is an exponent. Results that are not below float's maximum, such
            // as overflow, give 0.
            if (Misc.Units.Misc.Alog10(cv) < Single.MaxValue)
            {
                return Convert.ToSingle(Misc.Units.Misc.Alog10(cv));
            }

            return 0;
        }

        /// <summary>
        /// The axis bounds in the same space the pixel transform works in (log10 when IsLog is
        /// set).
        /// </summary>
        public float GetLinearMinValue()
        {
            return Convert.ToSingle(Misc.Units.Misc.IfLog(MinValue, IsLog));
        }

        public float GetLinearMaxValue()
        {
            return Convert.ToSingle(Misc.Units.Misc.IfLog(MaxValue, IsLog));
        }

        /// <summary>
        /// Move (shift) an axis by a specified number of pixels.
        /// </summary>
        public virtual void MoveBy(int val)
        {
            // Each bound goes to pixels, is moved by val, and comes back to data units. Example:
            // Gain 5, Offset 50, range 0 to 100 and val 10 give a range of -2 to 98. Gain and
            // Offset are left unchanged.
            int tempPv = GetPixelValueAt(Convert.ToSingle(MinValue));
            tempPv -= val;
            MinValue = GetChartValueAt(tempPv);

            tempPv = GetPixelValueAt(Convert.ToSingle(MaxValue));
            tempPv -= val;
            MaxValue = GetChartValueAt(tempPv);

            // Accumulated so that linear tick labels shift along with the data.
            TickOffSet += val;
        }

        public TSize MaxTickLabelSize(CrossPlotBase Xplot, IPCanvas canvas, int minPixel, int maxPixel)
        {
            TSize result = default(TSize);
            // The default width grows by 2 pixels per font point above 10; for example, font 12
            // gives 58.
            result.Width = 54 + 2 * (Xplot.DefaultFontSize - 10);
            result.Height = canvas.TextHeight("0");

            // Only linear axes outside HingleGrid mode measure real labels. Otherwise the estimate
            // above is returned. GenerateLabels also wraps TickOffSet as a side effect.
            if ((!IsLog) && (!Xplot.HingleGrid))
            {
                if (Intervals == 0)
                {
                    return result;
                }

                List<int> labelPositions;
                List<string> labels;

                // Requires at least one active well, because its date format is read even when
                // dates are not shown.
                GenerateLabels(Xplot.ActiveWells[0].Well.IPDateTime.GetTODFullFormat(), canvas, minPixel, maxPixel,
                    false, out labelPositions, out labels, out result.cy, out result.cx);
            }
            return result;
        }

        public void PlotAxisText(ICanvas Canvas, int X, int Y, string JustH, string JustV, string Txt)
        {
            MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(Canvas, X, Y, JustH, JustV, Txt);
        }

        #region IRenderable Members

        public virtual void BeginRender(CrossPlotBase crossPlot)
        {
        }

        public void Render(CrossPlotBase crossPlot)
        {
            // Draws into the plot's metafile canvas over the plot area rectangle.
            Render(crossPlot, crossPlot.MetaCanvas, crossPlot.PlotAreaRect);
        }

        public virtual void Render(CrossPlotBase Xplot, Borland.Vcl.TCanvas TargetCanvas, TRect TargetRect)
        {
            // Wraps the VCL canvas in the IPCanvas implementation so both overloads share one
            // drawing path.
            var canvas = new FENVITEC.IP.Kernel.GDITCanvas.TCanvas(TargetCanvas, IntPtr.Zero);
            Render(Xplot, (IPCanvas)canvas, TargetRect);
        }

        public virtual void Render(CrossPlotBase Xplot, IPCanvas TargetCanvas, TRect TargetRect)
        {
            // The pen set here draws every grid line, including those from LogGrid.
            TargetCanvas.Pen.Style = TPenStyle.psSolid;
            TargetCanvas.Pen.Color = (TColor)0xC0C0C0;
            TargetCanvas.Pen.Width = 1;

            int LabelsWidth = 0;

            // set the line font color
            TargetCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.bsClear;
            TargetCanvas.Font.Color = TColor.BLACK;
            if (Xplot.ShowHistograms && (Xplot.ShowAxisForHisto(Xplot.TopHistoAxis)
                || Xplot.ShowAxisForHisto(Xplot.BottomHistoAxis)
                || Xplot.ShowAxisForHisto(Xplot.LeftHistoAxis)
                || Xplot.ShowAxisForHisto(Xplot.RightHistoAxis)))
            {
                TargetCanvas.Font.Size = Xplot.DefaultFontSize - 2;
            }
            else
            {
                TargetCanvas.Font.Size = Xplot.DefaultFontSize;
            }

            if (AxisType == CrossPlotAxisType.Y_Axis)
            {
                // The log choice is read from the plot's Y axis rather than from this instance.
                if (Xplot.YAxis.IsLog)
                {
                    LogGrid(Xplot);
                }
                else
                {
                    // do the tick marks along this linear axis
                    // calculate the intervals that will be displayed
                    // if we are not in hinge commparison mode
                    if (!Xplot.HingleGrid)
                    {
                        if (Intervals == 0)
                        {
                            // Returning here also skips the title.
                            return;
                        }

                        int labelHeight;
                        int labelWidth;
                        List<string> ListOfTickLabels;
                        List<int> ListOfPixelVals;

                        GenerateLabels(Xplot.ActiveWells[0].Well.IPDateTime.GetTODFullFormat(), TargetCanvas,
                                       TargetRect.Top, TargetRect.Bottom, false, out ListOfPixelVals, out ListOfTickLabels,
                                       out labelHeight, out labelWidth);

                        // number of ticks between where labels appear
                        double delta = (double)(TargetRect.Bottom - TargetRect.Top) / Intervals;
                        // How many ticks one label's height covers, so only every n-th label is
                        // drawn. Example: label height 22 and delta 10 give 3, so every third
                        // label is drawn.
                        LabelsWidth = Convert.ToInt32(Math.Ceiling(labelHeight / delta));

                        for (int i = 0; i <= ListOfTickLabels.Count - 1; i++)
                        {
                            TargetCanvas.MoveTo(TargetRect.Left, ListOfPixelVals[i]);
                            TargetCanvas.LineTo(TargetRect.Right, ListOfPixelVals[i]);

                            if (LabelsWidth == 0 || i % LabelsWidth == 0)
                            {
                                if (!Xplot.YAxisAppearsOnVerticalHistogram())
                                {
                                    MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas, TargetRect.Left - 4,
                                        ListOfPixelVals[i], "Right", "Center", ListOfTickLabels[i]);
                                }
                            }
                        }
                    }
                }

                if (!Xplot.YAxisAppearsOnVerticalHistogram())
                {
                    string T;
                    if (Title != null && Title.Length > 0)
                    {
                        T = Title;
                    }
                    else
                    {
                        // With no title set, the title falls back to the first active well's Y
                        // curve name with trailing spaces removed.
                        T = (Xplot.ActiveWells[0].YCurve.Name ?? "").TrimEnd();
                    }

                    if (Misc.Units.Misc.NotBlank(Xplot.ActiveWells[0].YCurve.Units))
                    {
                        // Screen output and hard copy each have their own setting for showing
                        // units.
                        if ((Xplot.AxesDisplayUnits && (!Xplot.HardCopy)) ||
                            (Xplot.HCAxesDisplayUnits && Xplot.HardCopy))
                        {
                            T = T + " - " + Xplot.ActiveWells[0].YCurve.Units.TrimEnd();
                        }
                    }

                    // assign a color and size for curve caption
                    TargetCanvas.Font.Color = (TColor)0x800000;
                    TargetCanvas.Font.Size = Xplot.DefaultFontSize;
                    // Drawn at 90 degrees near the left edge. The vertical position adds half the
                    // text width so the title is centred on the plot height.
                    TargetCanvas.DrawRotatedText(90, T, 4,
                        TargetRect.Top + (TargetRect.Bottom - TargetRect.Top) / 2 +
                        TargetCanvas.TextWidth(T) / 2);
                }
            }
            else if (AxisType == CrossPlotAxisType.X_Axis)
            {
                if (Xplot.XAxis.IsLog)
                {
                    LogGrid(Xplot);
                }
                else
                {
                    // do the tick marks along this linear axis
                    // calculate the intervals that will be displayed

                    if (Intervals == 0)
                    {
                        // As on the Y axis, this also skips the title.
                        return;
                    }

                    int Width = 0;
                    int RectRight = Xplot.XplotMetafile.Width;
                    int labelHeight, labelWidth;
                    List<string> ListOfTickLabels;
                    List<int> ListOfPixelVals;

                    GenerateLabels(Xplot.ActiveWells[0].Well.IPDateTime.GetTODFullFormat(), TargetCanvas,
                                   TargetRect.Left, TargetRect.Right, true,
                                   out ListOfPixelVals, out ListOfTickLabels,
                                   out labelHeight, out labelWidth);

                    labelWidth = (int)Math.Round(labelWidth * 1.5);

                    // The X branch leaves LabelsWidth at 0, so every tick is tested only by the
                    // overlap rules below.
                    int PreviousRightEnd = Width;
                    int PreviousLeftEnd = Width;
                    bool first = true;

                    IPCanvas xplotTargetCanvas = TargetCanvas;
                    for (int i = 0; i <= ListOfTickLabels.Count - 1; i++)
                    {
                        xplotTargetCanvas.MoveTo(ListOfPixelVals[i], (TargetRect.Bottom));
                        xplotTargetCanvas.LineTo(ListOfPixelVals[i], (TargetRect.Top));

                        int LeftEnd = Convert.ToInt32(ListOfPixelVals[i]);

                        if (LabelsWidth == 0 || i % LabelsWidth == 0)
                        {
                            if (!Xplot.XAxisAppearsOnHorizontalHistogram())
                            {
                                // Avoid clashes with the previous and / or next label 
                                int LabelHalfWidth = Convert.ToInt32(
                                    Math.Ceiling((double)xplotTargetCanvas.TextWidth(
                                    ListOfTickLabels[i]) / 2));

                                //Adjust the label position so it doesn't run off the canvas
                                if (LeftEnd < Width + xplotTargetCanvas.TextWidth(ListOfTickLabels[i]))
                                    LeftEnd = Width + LabelHalfWidth;
                                if (LeftEnd > RectRight - xplotTargetCanvas.TextWidth(ListOfTickLabels[i]))
                                    LeftEnd = RectRight - LabelHalfWidth;

                                int RightEnd = LeftEnd - LabelHalfWidth;
                                // The same clearance test as in LogGrid: a label is drawn only if
                                // it is the first or clears the last drawn label by more than a
                                // pixel.
                                if (first || (PreviousLeftEnd <= LeftEnd && RightEnd > PreviousRightEnd + 1) ||
                                    (PreviousLeftEnd > LeftEnd && RightEnd < PreviousRightEnd - 1))
                                {
                                    // Plot the label
                                    MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(
                                        xplotTargetCanvas, LeftEnd, 
                                        (TargetRect.Bottom + 2), "Center", "Top", ListOfTickLabels[i]);

                                    PreviousRightEnd = LeftEnd + LabelHalfWidth;
                                }
                            }

                        }
                        // Records each tick position, drawn or not, for the direction test on the
                        // next tick.
                        PreviousLeftEnd = LeftEnd;
                        first = false;
                    }
                }

                if (!Xplot.XAxisAppearsOnHorizontalHistogram())
                {
                    string T;
                    if (Title != null && Title.Length > 0)
                    {
                        T = Title;
                    }
                    else
                    {
                        T = (Xplot.ActiveWells[0].XCurve.Name ?? "").TrimEnd();
                    }

                    if (Misc.Units.Misc.NotBlank(Xplot.ActiveWells[0].XCurve.Units))
                    {
                        if ((Xplot.AxesDisplayUnits && (!Xplot.HardCopy)) ||
                            (Xplot.HCAxesDisplayUnits && Xplot.HardCopy))
                        {
                            T = T + " - " + Xplot.ActiveWells[0].XCurve.Units.TrimEnd();
                        }
                    }

                    TargetCanvas.Font.Color = (TColor)0x800000;
                    TargetCanvas.Font.Size = Xplot.DefaultFontSize;

                    // The title goes below the tick labels: one font size plus 5 pixels under the
                    // plot area.
                    int VertPos = TargetRect.Bottom + Xplot.DefaultFontSize +5;
                    MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas,
                        (TargetRect.Left + TargetRect.Right) / 2,
                        VertPos, "Center", "Top", T);
                }
            }
        }

        public virtual void EndRender(CrossPlotBase Xplot)
        {
        }

        #endregion

        #region Serializable Members

        public virtual void Serialize(XmlTextWriter writer)
        {
            writer.WriteStartElement("Axis");
            // The name attribute holds the axis type's enum name.
            writer.WriteAttributeString("name", Convert.ToString(AxisType));
            writer.WriteElementString("Title", Title);
            writer.WriteElementString("Max", MaxValue.ToString());
            writer.WriteElementString("Min", MinValue.ToString());
            
            if (IsLog)
            {
                // Log and DisplayScaleValuesAsDateTime are empty marker elements that are written
                // only when true. Deserialize treats their presence as true.
                writer.WriteElementString("Log", "");
            }
            
            writer.WriteElementString("Intervals", Intervals.ToString());
            writer.WriteElementString("TickOffSet", TickOffSet.ToString());

            if (DisplayScaleValuesAsDateTime)
            {
                writer.WriteElementString("DisplayScaleValuesAsDateTime", "");
            }

            // Setting to order cross plot intervals
            if (this is CrossPlotZ2Axis)
            {
                // Only Z2 axes write this extra element.
                writer.WriteElementString("IntervalDisplayStyle", (this as CrossPlotZ2Axis).IntervalDisplayStyle.ToString());
            }

            writer.WriteEndElement();
        }

        public virtual void Deserialize(XmlTextReader reader)
        {
            // The reader must be positioned on the Axis start element; otherwise nothing is read.
            if (reader.Name != "Axis")
                return;

            // These are cleared first because a missing Log element means linear and a missing
            // TickOffSet means zero.
            IsLog = false;
            TickOffSet = 0;
            do
            {
                // Stops quietly at the end of the stream.
                if (!reader.Read()) return;
                if (reader.Name == "Title")
                    Title = reader.ReadElementString();

                if (reader.Name == "Max")
                {
                    double temp = 0;
                    CrossPlotBase.ToDouble(reader.ReadElementString(), ref temp);
                    MaxValue = temp;
                    // Max, Min, Log and Intervals also set the initial values, so Reset returns to
                    // the loaded state. Gain and Offset are not recomputed.
                    InitialMaxValue = temp;
                }

                if (reader.Name == "Min")
                {
                    double temp = 0;
                    CrossPlotBase.ToDouble(reader.ReadElementString(), ref temp);
                    MinValue = temp;
                    InitialMinValue = temp;
                }

                if (reader.Name == "Log")
                {
                    IsLog = true;
                    InitialIsLog = true;
                }

                if (reader.Name == "Intervals")
                {
                    CrossPlotBase.ToInt32(reader.ReadElementString(), ref FIntervals);
                    InitialIntervals = FIntervals;
                }

                if (reader.Name == "TickOffSet")
                {
                    CrossPlotBase.ToInt32(reader.ReadElementString(), ref FTickOffSet);
                }

                if (reader.Name == "DisplayScaleValuesAsDateTime")
                {
                    DisplayScaleValuesAsDateTime = true;
                }

                // Setting to order cross plot intervals
                if (reader.Name == "IntervalDisplayStyle" && this is CrossPlotZ2Axis)
                {
                    // Parsing ignores case. Any parse failure falls back to the Default style.
                    var val = reader.ReadElementString();
                    try
                    {
                        var e = (int)Enum.Parse(typeof(AppConstants.CrossPlot.XplotZ2IntervalDisplayStyles), val, true);
                        (this as CrossPlotZ2Axis).IntervalDisplayStyle = (AppConstants.CrossPlot.XplotZ2IntervalDisplayStyles)e;
                    }
                    catch
                    {
                        (this as CrossPlotZ2Axis).IntervalDisplayStyle = AppConstants.CrossPlot.XplotZ2IntervalDisplayStyles.Default;
                    }
                }
            } while (reader.Name != "Axis");
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Every field declared here is a value type or a string, so the clone's range and flags
        /// can be changed without affecting the source.
        /// </summary>
        public virtual object Clone()
        {
            //we don't have any complex fields so we can just use a shallow copy
            return MemberwiseClone();
        }

        #endregion
    }
}
