/*
 * Draws a vertical colour-scale legend as a WinForms control. On the left is a grid rectangle
 * shaded with a gradient band for each range of a PolarPlotMapScale. On the right is a tick scale
 * labelled at evenly spaced round values. Each paint runs a fixed pipeline that stores results in
 * shared fields: measure labels and lay out the grid, pick a step size and number format, build
 * shading and label rectangles, then fill and draw. Setting MapScale moves the change subscription
 * to the new scale and repaints, and any later change to that scale repaints too.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using FENVITEC.IP.Charting.PolarPlot;
using System.Text.RegularExpressions;

#endregion

namespace FENVITEC.IP.Charting.PolarPlot {
	public class PolarPlotMapScaleGrid : UserControl {
	    /// <summary>
	    /// Target pixels per labelled step. Grid height divided by this gives the most steps that
	    /// fit, e.g. 250 px gives 10.
	    /// </summary>
	    private const int idealPixelsPerDisplayRange = 24;
	    /// <summary>
	    /// If the last partial step is shorter than this after rounding, its top label is not
	    /// drawn, so it cannot crowd the label below.
	    /// </summary>
	    private const int minPixelsPerDisplayRange = 13;
	    /// <summary>
	    /// Allowed leading digits for a step size. This array must stay sorted ascending because
	    /// CalculateDisplayRangeSize binary-searches it, and steps are these times a power of ten,
	    /// e.g. 0.2, 5 or 100.
	    /// </summary>
	    private static readonly double[] displayRangeSteps = new[] { 1d, 2d, 5d };
	    private const string defaultNumberFormat = "F1";
	    /// <summary>
	    /// Value distance between neighbouring labels. It is recomputed on each paint and set to 0
	    /// when the scale has no extent.
	    /// </summary>
	    private double displayRangeSize = 2;
	    private PolarPlotMapScale mapScale = new PolarPlotMapScale();
	    private RectangleF gridRectangle;
	    private Color gridColor = Color.Black;
	    private RectangleF[] limitShadingRectangles;
	    private RectangleF[] limitLabelRectangles;
	    private int tickSize = 4;
	    private int tickLabelSpacing = 2;
	    /// <summary>
	    /// Number of label bands, including a trailing partial band. limitLabelRectangles is sized
	    /// by it and DrawGrid draws one bottom tick per band.
	    /// </summary>
	    private int labelRangeCount = 0;
	    private int scaleWidth;
	    private int gridLeft;
	    private int gridWidth;
	    private int scaleLeft;
	    private int scaleLabelLeft;
	    int maxNumDisplayRanges;
	    /// <summary>
	    /// Value height of the topmost label band. It equals displayRangeSize when the span divides
	    /// evenly.
	    /// </summary>
	    double lastRangeSize;
	    /// <summary>
	    /// Format for tick labels, taken from the step's decimal places. CalculateDimensions
	    /// measures labels with the value from the previous paint, or "F1" on the first.
	    /// </summary>
	    private string numberFormat = defaultNumberFormat;

	    private System.ComponentModel.IContainer components = null;

	    public PolarPlotMapScaleGrid() {
	        InitialiseScaleGrid();
	        InitializeComponent();
	    }

	    /// <summary>
	    /// Assigns the field directly, not through the MapScale setter that moves the ScaleChanged
	    /// subscription.
	    /// </summary>
	    public void InitialiseScaleGrid() {
	        mapScale = new PolarPlotMapScale();
	    }


	    [Browsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    [Bindable(true, BindingDirection.TwoWay)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public PolarPlotMapScale MapScale {
	        get { return mapScale; }
	        set {
	            // The old scale's handler is removed and the new one's added, so only the current
	            // scale triggers repaints; assigning the same instance does nothing.
	            if (mapScale != value) {
	                if (mapScale != null) {
	                    mapScale.ScaleChanged -= ScaleChanged;
	                }
	                if (value != null) {
	                    value.ScaleChanged += ScaleChanged;
	                }
	                mapScale = value;
	                Refresh();
	            }
	        }
	    }

	    protected override void OnPaint(PaintEventArgs e) {
	        base.OnPaint(e);
	        Redraw(e.Graphics);
	    }

	    private void Redraw(Graphics graphics) {
	        using (SolidBrush backgroundBrush = new SolidBrush(BackColor)) {
	            graphics.FillRectangle(backgroundBrush, ClientRectangle);
	        }
	        // With no ranges only the outline is drawn, using gridRectangle from the last layout.
	        if (mapScale != null && mapScale.RangeCount > 0) {
	            // Order matters. CalculateDimensions sets gridRectangle and scaling,
	            // CalculateDisplayRanges uses the grid height to set step, band count and format,
	            // and the later steps read all of these fields.
	            double scaling;
	            CalculateDimensions(graphics, out scaling);

	            CalculateDisplayRanges(gridRectangle.Height);

	            CalculateShadingDimensions(scaling);
	            CalculateLabelRangeDimensions(scaling);
	            ShadeGrid(graphics);
	            DrawGrid(graphics);
	        } else {
	            DrawGridOutline(graphics, new Pen(gridColor));
	        }
	    }

	    /// <summary>
	    /// The scale column is the tick, the gap and the widest label, and the grid takes the
	    /// remaining client width inside Padding. The grid is inset vertically by half a label
	    /// height at top and bottom, so labels centred on the end ticks stay inside the control.
	    /// scaling is pixels per value unit, e.g. a 300 px grid over an extent of 30 gives 10.
	    /// </summary>
	    private void CalculateDimensions(Graphics graphics, out double scaling) {
	        float maxLabelWidth = 0;
	        float maxLabelHeight = 0;
	        int i = 0;
	        foreach (PolarPlotMapRange range in mapScale.Ranges) {
	            GetMaxLabelDimensions(graphics, range.LowerLimit, ref maxLabelWidth, ref maxLabelHeight);
	            // Tick values are each range's lower limit plus the last range's upper limit, so
	            // only those strings are measured.
	            if (i == mapScale.RangeCount - 1) {
	                GetMaxLabelDimensions(graphics, range.UpperLimit, ref maxLabelWidth, ref maxLabelHeight);
	            }
	            i++;
	        }
	        scaleWidth = tickSize + tickLabelSpacing + Convert.ToInt32(Math.Ceiling(maxLabelWidth));

	        gridLeft = ClientRectangle.X + Padding.Left;
	        gridWidth = ClientRectangle.Width - Padding.Horizontal - scaleWidth;
	        scaleLeft = gridLeft + gridWidth;
	        scaleLabelLeft = scaleLeft + tickSize + tickLabelSpacing;
	        gridRectangle = new RectangleF(gridLeft, (ClientRectangle.Y + Padding.Top + maxLabelHeight / 2),
	            gridWidth, ClientRectangle.Height - Padding.Vertical - maxLabelHeight);

	        scaling = gridRectangle.Height / mapScale.TotalRangeExtent;

	    }

	    /// <summary>
	    /// Each band's top sits above the grid bottom by scaling times the distance from the first
	    /// lower limit to the range's upper limit, and its height is the range's extent times
	    /// scaling. Example: ranges 0–10 and 10–30 on a 300 px grid with bottom 300 give scaling
	    /// 10, so the second band has top 0 and height 200.
	    /// </summary>
	    private void CalculateShadingDimensions(double scaling) {
	        limitShadingRectangles = new RectangleF[mapScale.RangeCount];
	        for (int i = 0; i < mapScale.RangeCount; i++) {
	            limitShadingRectangles[i] = new RectangleF(gridRectangle.Left,
	                Convert.ToSingle(gridRectangle.Bottom - scaling * (mapScale.Ranges[i].UpperLimit - mapScale.Ranges[0].LowerLimit)),
	                gridRectangle.Width,
	                Convert.ToSingle(mapScale.Ranges[i].Extent * scaling));
	        }
	    }

	    private void CalculateLabelRangeDimensions(double scaling) {
	        // A scale with no extent gets one band covering the whole grid.
	        if (mapScale.TotalRangeExtent == 0) {
	            labelRangeCount = 1;
	            limitLabelRectangles = new RectangleF[labelRangeCount];

	            limitLabelRectangles[0] = new RectangleF(gridRectangle.Left,
	                                                     gridRectangle.Top,
	                                                     gridRectangle.Width,
	                                                     gridRectangle.Height);
	        } else {
	            // Bands are stacked upward from the grid bottom, each displayRangeSize in value
	            // except the last, which is lastRangeSize. Example: step 5, last 3, scaling 10 and
	            // bottom 250 give a first band of 200–250 and a 30 px fifth band.
	            limitLabelRectangles = new RectangleF[labelRangeCount];
	            double bottom = gridRectangle.Bottom;
	            double rangeSize = displayRangeSize;
	            for (int i = 0; i < labelRangeCount; i++) {
	                if (i == labelRangeCount - 1) rangeSize = lastRangeSize;
	                double height = rangeSize * scaling;
	                limitLabelRectangles[i] = new RectangleF(gridRectangle.Left, Convert.ToSingle(bottom - height), gridRectangle.Width, Convert.ToSingle(height));
	                bottom -= height;
	            }
	        }
	    }

	    /// <summary>
	    /// Calculates and returns the size of the largest number string.
	    /// </summary>
	    private void GetMaxLabelDimensions(Graphics graphics, double limitValue, ref float maxLabelWidth, ref float maxLabelHeight) {
	        string limitString = limitValue.ToString(numberFormat);
	        SizeF size = graphics.MeasureString(limitString, Font);
	        // The values only grow, so callers start both at zero and pass the same variables for
	        // every label.
	        if (size.Width > maxLabelWidth) {
	            maxLabelWidth = size.Width;
	        }
	        if (size.Height > maxLabelHeight) {
	            maxLabelHeight = size.Height;
	        }
	    }

	    private void DrawGrid(Graphics graphics) {
	        StringFormat stringFormat = new StringFormat();
	        stringFormat.Alignment = StringAlignment.Near;
	        stringFormat.LineAlignment = StringAlignment.Center;
	        using (Pen gridPen = new Pen(gridColor)) {
	            DrawGridOutline(graphics, gridPen);
	            using (SolidBrush textBrush = new SolidBrush(ForeColor)) {
	                // Tick values start at the first lower limit and rise by one step per band,
	                // placed at each band's bottom edge.
	                double dispLimitValue = mapScale.Ranges[0].LowerLimit;
	                for (int i = 0; i < labelRangeCount; i++) {
	                    DrawTickAndLabel(graphics, gridPen, textBrush, stringFormat, dispLimitValue, limitLabelRectangles[i].Bottom);
	                    dispLimitValue += displayRangeSize;
	                }
	                if (mapScale.RangeCount > 0 && labelRangeCount > 0) {
	                    double height = limitLabelRectangles[labelRangeCount - 1].Height;
	                    // Example: a last band 30 px tall gets the scale's top value at its top
	                    // edge; an 8 px band does not.
	                    bool canDrawRemainder = (Math.Round(height) >= Math.Round((double)minPixelsPerDisplayRange));
	                    if (canDrawRemainder) {
	                        DrawTickAndLabel(graphics, gridPen, textBrush, stringFormat, mapScale.Ranges[mapScale.RangeCount - 1].UpperLimit, limitLabelRectangles[labelRangeCount - 1].Top);
	                    }
	                }
	            }
	        }
	    }

	    private void DrawGridOutline(Graphics graphics, Pen pen) {
	        graphics.DrawRectangle(pen, gridRectangle.X, gridRectangle.Y, gridRectangle.Width, gridRectangle.Height);
	    }

	    /// <summary>
	    /// The tick runs tickSize px right from the grid's right edge. The label starts after
	    /// tickLabelSpacing and is vertically centred on tickY by the caller's
	    /// LineAlignment.Center.
	    /// </summary>
	    private void DrawTickAndLabel(Graphics graphics, Pen pen, Brush brush, StringFormat stringFormat, double value, float tickY) {
	        string limitString;
	        limitString = value.ToString(numberFormat);
	        graphics.DrawLine(pen,
	            scaleLeft, tickY,
	            scaleLeft + tickSize, tickY);
	        graphics.DrawString(limitString, Font, brush, new PointF(scaleLabelLeft, tickY), stringFormat);
	    }

	    private void ShadeGrid(Graphics graphics) {
	        double fromValue = mapScale.Ranges[0].LowerLimit;
	        double toValue = mapScale.Ranges[mapScale.RangeCount - 1].UpperLimit;
	        // A scale of a single value has no height to grade over, so the whole grid takes that
	        // value's colour.
	        if (fromValue == toValue) {
	            Color fillColor = mapScale.GetColor(fromValue);
	            Brush fill = new SolidBrush(fillColor);
	            graphics.FillRectangle(fill, gridRectangle);
	            return;
	        }

	        for (int i = 0; i < mapScale.RangeCount; i++) {
	            // Ranges with no positive extent are skipped and keep the background colour.
	            if (mapScale.Ranges[i].UpperLimit > mapScale.Ranges[i].LowerLimit) {
	                Color upperColor = mapScale.GetColor(mapScale.Ranges[i].LowerLimit);
	                Color lowerColor = mapScale.GetColor(mapScale.Ranges[i].UpperLimit);

	                // A vertical gradient puts the first colour at the top. The range's
	                // upper-limit colour sits at the top edge and its lower-limit colour at the
	                // bottom, matching values rising upward.
	                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(limitShadingRectangles[i], lowerColor, upperColor, LinearGradientMode.Vertical)) {
	                    graphics.FillRectangle(linearGradientBrush, limitShadingRectangles[i]);
	                }
	            }
	        }
	    }

	    /// <summary>
	    /// Attached by the MapScale setter; any change to the scale triggers an immediate repaint.
	    /// </summary>
	    private void ScaleChanged(PolarPlotMapScale scale) {
	        Refresh();
	    }
	    
        /// <summary>
        /// Example: limits 0 to 23 on a 250 px grid allow 10 steps. The raw step 2.3 rounds up to
        /// 5, giving four whole steps and a remainder of 3, so labelRangeCount is 5 and
        /// lastRangeSize is 3.
        /// </summary>
        private void CalculateDisplayRanges(double gridHeight) {
            double rangeLowerLimit = mapScale.Ranges[0].LowerLimit;
            double rangeUpperLimit = mapScale.Ranges[mapScale.RangeCount - 1].UpperLimit;
            double totalRangeExtent = rangeUpperLimit - rangeLowerLimit;
            maxNumDisplayRanges = Convert.ToInt32(Math.Floor(gridHeight / idealPixelsPerDisplayRange));
            displayRangeSize = CalculateDisplayRangeSize(rangeLowerLimit, rangeUpperLimit, maxNumDisplayRanges);
            // The format follows the chosen step, so labels show as many decimals as the step has.
            numberFormat = CalculateNumberFormat(displayRangeSize);

            // With equal limits there are no bands, and the step computed above is discarded.
            if (rangeLowerLimit == rangeUpperLimit) {
                displayRangeSize = 0;
                labelRangeCount = 0;
                lastRangeSize = 0;
            } else {
                labelRangeCount = Convert.ToInt32(Math.Truncate(totalRangeExtent / displayRangeSize));
                if (totalRangeExtent % displayRangeSize != 0) {
                    lastRangeSize = rangeUpperLimit - (rangeLowerLimit + labelRangeCount * displayRangeSize);
                    labelRangeCount++;
                } else {
                    lastRangeSize = displayRangeSize;
                }
            }
        }

        /// <summary>
        /// Rounds the raw step up to the next 1, 2 or 5 times a power of ten. Example: a span of
        /// 3.75 over 10 ranges gives a raw step of 0.375, formatted "3.75e-01", so the coefficient
        /// is 3.75 and the exponent -1; its insertion index 2 picks 5, giving 0.5. A coefficient
        /// above 5, such as 7.3, falls past the array, so it becomes 1 with the exponent raised,
        /// giving 10.
        /// </summary>
        protected double CalculateDisplayRangeSize(double lowerLimit, double upperLimit, int maxDisplayRanges) {
            // Calculate raw display range size by dividing the range size (the total value to be displayed) into the
            // max number of display ranges.
            double displayRangeUpperLimit = Math.Abs(upperLimit - lowerLimit) / maxDisplayRanges;

            // Format raw display range size into scientific notation with the coefficient formatted to up to 3 decimal places.
            // e.g. 1234.5678 = "1.235e+03" and 0.0012 = "1.2e-03"
            string sUpperLimit = string.Format(CultureInfo.InvariantCulture, "{0:#.###e+00}", displayRangeUpperLimit);
            // Find the coefficient
            Match mCoefficient = Regex.Match(sUpperLimit, @"([0-9][.]?[0-9]*)(e)");
            // Invariant culture on both format and parse keeps '.' as the decimal point, so the
            // regex matches under any current culture.
            double coefficient = Convert.ToDouble(mCoefficient.Groups[1].Value, CultureInfo.InvariantCulture);
            // Find the exponent part
            Match mexponent = Regex.Match(sUpperLimit, @"(e)([+-])(\d+)");
            // Build exponent including sign, as integer
            string cexpon = mexponent.Groups[2].Value + mexponent.Groups[3].Value;
            int exponent = Convert.ToInt32(cexpon); // 2 = positive exponent of 10, -3 = negative exponent of 10

            // Attempt to find exact match of coefficient within displayRangeSteps
            var i = Array.BinarySearch<double>(displayRangeSteps, coefficient);
            // If exact match is not found,
            if (i < 0) {
                // Reverse the bit complement to give the index of the item in the sorted array.
                i = ~i;
                // If the index is at the top of the array,
                if (i >= displayRangeSteps.Length) {
                    // Set coefficient to next smallest value in displayRangeSteps
                    coefficient = displayRangeSteps[0];
                    // Increase order of magnitude by 1; i.e. exponent + 1
                    exponent = exponent + 1;
                } else {
                    // Set coefficient to exact displayRangeSteps value
                    coefficient = displayRangeSteps[i];
                }
            }

            // Assemble the display range size by combining coefficient and exponent
            displayRangeUpperLimit = coefficient * Math.Pow(10, exponent);

            return displayRangeUpperLimit;
        }

        /// <summary>
        /// Counts the digits after '.' in the invariant string of the step, e.g. 0.5 gives "F1" and
        /// 0.25 gives "F2". Whole steps such as 10 have no '.', so they keep "F1".
        /// </summary>
        private string CalculateNumberFormat(double rangeSize) {
            string format = defaultNumberFormat;                        
            string sRangeSize = rangeSize.ToString(CultureInfo.InvariantCulture);
            int decIndex = sRangeSize.IndexOf(".");
            if (decIndex != -1) {                                
                int n = sRangeSize.Length - (decIndex + 1);
                // Use the characters *after* the decimal point to determine # of d.p.
                // e.g. 0.25 and 1.52 both require 2 d.p. and 0.5 requires 1 d.p.
                format = "F" + n.ToString();
            }
            return format;
        }

	    /// <summary>
	    /// Releases the designer-created components, then lets the base control release its own
	    /// resources.
	    /// </summary>
	    protected override void Dispose(bool disposing) {
	        if (disposing && (components != null)) {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }

	    #region Component Designer generated code

	    /// <summary> 
	    /// Required method for Designer support - do not modify 
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent() {
	        this.SuspendLayout();
	        // 
	        // PolarPlotMapScaleGrid
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.DoubleBuffered = true;
	        this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.MinimumSize = new System.Drawing.Size(75, 75);
	        this.Name = "PolarPlotMapScaleGrid";
	        this.Size = new System.Drawing.Size(75, 75);
	        this.ResumeLayout(false);

	    }

	    #endregion

	}
}
