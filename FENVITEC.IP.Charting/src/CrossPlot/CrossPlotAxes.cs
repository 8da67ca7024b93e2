using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using Borland.Vcl;
using FENVITEC.IP.Utils.DelphiCompatibility;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ZoneColors;
using FENVITEC.IP.Services.Interfaces.Drawing;
using AppConstants.CrossPlot;
using static AppConstants.Gdi;

namespace FENVITEC.IP.Charting.CrossPlot
{
    // Required to render the axis that represents Z1 of the crossplot.
    public class CrossPlotZ1Axis : CrossPlotAxis
    {

        public bool Clip { get; set; }

        // get pixel value of the specified chart value
        public override int GetPixelValueAt(float chartValue, bool ForceLinear)
        {
            // Gain and Offset map the (optionally log) value to pixels; ForceLinear skips the log
            // step even on a log axis.
            return (int)Math.Round(
                        DelphiSystemRoutines.Int(
                            (Misc.Units.Misc.IfLog(chartValue, IsLog && (!ForceLinear))) * Gain + Offset
                        )
                    );
        }

        public override void SetAxisType(CrossPlotAxisType Value)
        {
            // The passed value is ignored, so this axis always reports itself as Z1 whatever the
            // caller asks for.
            base.SetAxisType(CrossPlotAxisType.Z1_Axis);
        }

        // renders this axis on the specified TargetCanvas
        public override void Render(CrossPlotBase Xplot, IPCanvas TargetCanvas, TRect TargetRect)
        {
            // The label rectangles are discarded here; callers that must keep Z2 labels clear of
            // Z1 labels call RenderAndGetPlottedLabels directly.
            RenderAndGetPlottedLabels(Xplot, TargetCanvas, TargetRect);
        }

        // Render and return the rectangles into which the scale labels are drawn, so that another
        // axis can avoid these rectangles when it draws its own scale labels.
        public IEnumerable<TRect> RenderAndGetPlottedLabels(CrossPlotBase Xplot, IPCanvas TargetCanvas, TRect TargetRect)
        {
            // Stays empty when no scale labels are drawn, for example when histograms replace them
            // or Intervals is zero.
            var plottedScaleLabelRects = new List<TRect>();

            // Only the first active well is consulted, for both the date format and the Z1 curve,
            // so ActiveWells must hold at least one entry.
            string FormatPattern = Xplot.ActiveWells[0].Well.IPDateTime.GetTODFullFormat();
            int LowX = 0;
            int top, bottom, left, Right;
            int distance, LeftPart, LastRightPos, NewPos;
            int Width, AxisWidth;
            // With no Z1 curve nothing is drawn and the empty rectangle list is returned.
            if (Xplot.ActiveWells[0].Z1Curve != null)
            {
                // do not shift for hc and PDF
                top = TargetRect.Top + 20;
                bottom = top + 12;
                // Here left is a plain 20-pixel margin, not offset by TargetRect.Left; it is moved to
                // LeftPart before the bars below are drawn.
                left = 20;
                LeftPart = TargetRect.Left + left;
                Right = TargetRect.Right - left;
                AxisWidth = Right - LeftPart;

                // Labels must start right of this position to be drawn, which is what keeps
                // neighbouring labels from overlapping.
                LastRightPos = LeftPart;
                Width = TargetRect.Right - TargetRect.Left;

                // The footer histogram takes the place of the axis title, and of the scale labels
                // further down.
                if (Xplot.ShowZ1Histo && Xplot.ShowHistograms)
                {
                    // footer area left
                    if (Xplot.FooterLeftHisto != null)
                    {
                        int footerHistoHeight;

                        // In hardcopy HistoHCheight is in inches and is turned into pixels; on
                        // screen FooterHistoSize is already in pixels.
                        if (Xplot.HardcopyAndSizesAreSet())
                        {
                            var drawingService = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetServiceThrowIfMissing<IDrawingService>();
                            footerHistoHeight = Convert.ToInt32(Math.Round(Xplot.HistoHCheight * drawingService.ScreenPixelsPerInch));
                        }
                        else
                        {
                            footerHistoHeight = Xplot.FooterHistoSize;
                        }

                        Rectangle dest = new Rectangle(TargetRect.Left, bottom - 1, Width, footerHistoHeight);
                        // Canvas state is saved so the PDF translation below is undone before
                        // anything else is drawn.
                        var gstate = TargetCanvas.Save();

                        if (TargetCanvas is PdfCanvas)
                        {
                            // The PDF canvas is shifted down by half the histogram height less the
                            // margin so the histogram sits under the bar.
                            TargetCanvas.TranslateTransform(0, (float)(footerHistoHeight / 2.0 - left));
                        }

                        Xplot.FooterLeftHisto.Plot(dest, TargetCanvas, true, true, false, false, left, left);

                        TargetCanvas.Restore(gstate);

                        // Outside PDF, hardcopy stretches the histogram's metafile over the same
                        // area after the direct plot.
                        if (Xplot.HardCopy && !(TargetCanvas is PdfCanvas))
                        {
                            TRect.Bounds(TargetRect.Left, bottom - 1, Width + 1, footerHistoHeight);

                            // FromLTRB takes a right edge and a bottom edge, so the sizes are
                            // added to the left and top coordinates.
                            TargetCanvas.StretchDraw(Rectangle.FromLTRB(TargetRect.Left, bottom - 1, TargetRect.Left + Width + 1, bottom - 1 + footerHistoHeight), Xplot.FooterLeftHisto.MetafileGraphic);
                        }
                    }
                }
                else
                {
                    TargetCanvas.Brush.Style = BrushStyle.Clear;
                    TargetCanvas.Font.Color = TColor.clNavy;
                    TargetCanvas.Font.Size = Xplot.DefaultFontSize;

                    string displayedAxisTitle;
                    // An explicit Title wins over the curve name; units are appended in both
                    // cases.
                    if (!string.IsNullOrEmpty(Title))
                    {
                        displayedAxisTitle = Title;
                    }
                    else
                    {
                        displayedAxisTitle = Xplot.ActiveWells[0].Z1Curve.Name ?? "";
                    }

                    if (Misc.Units.Misc.NotBlank(Xplot.ActiveWells[0].Z1Curve.Units))
                    {
                        // Screen and hardcopy have separate switches for showing units in the
                        // title.
                        if ((Xplot.AxesDisplayUnits && !Xplot.HardCopy) ||
                            (Xplot.HCAxesDisplayUnits && Xplot.HardCopy)
                            )
                        {
                            displayedAxisTitle = displayedAxisTitle + " - " + Xplot.ActiveWells[0].Z1Curve.Units.TrimEnd();
                        }
                    }
                    // The title goes under the scale labels, about one font height below the bar.
                    int YPos = bottom + TargetCanvas.Font.Size + 4;

                    MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas, (Right + LeftPart) / 2, YPos, "Center", "Top", displayedAxisTitle);
                }

                left = LeftPart;
                TargetCanvas.Font.Color = TColor.clBlack;
                TargetCanvas.Font.Name = CrossPlotBase.DefaultFont;
                TargetCanvas.Font.Size = Xplot.DefaultFontSize - 2;

                // Without Z-axis colour classes the bar is split into Intervals equal cells
                // coloured from the zone colour service.
                if (!Xplot.UseZaxesCol)
                {
                    TargetCanvas.Pen.Style = TPenStyle.psSolid;
                    TargetCanvas.Pen.Width = 1;

                    // check for Int division by 0
                    if (Intervals == 0)
                    {
                        // Returns before any cell is drawn, since the cell width and increment
                        // both divide by Intervals.
                        return plottedScaleLabelRects;
                    }

                    float intervalWidth = (float)((double)AxisWidth / Intervals);
                    float axisIncrement;
                    if (IsLog)
                    {
                        // On a log axis the increment is in decades, e.g. 1 to 1000 over 3
                        // intervals gives 1 per cell.
                        axisIncrement = (float)((Math.Log10(MaxValue) - Math.Log10(MinValue)) / Intervals);
                    }
                    else
                    {
                        axisIncrement = (float)((MaxValue - MinValue) / Intervals);
                    }

                    // Below 0.001 per step the fixed G7 output after rounding to four decimals
                    // would make neighbouring labels look the same, so exponent form is used.
                    bool doExpInAxisVals = (Math.Abs(axisIncrement) < .001); // use exponential if differences too small

                    // Runs Intervals + 1 times: one extra pass for the label at the right end; the
                    // i < Intervals test below keeps it from drawing a cell.
                    for (int i = 0; i <= Intervals; i++)
                    {
                        // The first cell starts at the margin; each later cell starts where the
                        // previous one ended, so cells never leave gaps.
                        if (i == 0)
                            distance = left;
                        else
                            distance = LowX;

                        if (i == Intervals - 1)
                        {
                            // The last cell's right edge is pinned to Right so rounding cannot
                            // leave it short.
                            LowX = Right; // to make sure it's drawn to Right edge (Math.Round may be short of it)
                        }
                        else
                        {
                            // Note! changed to make consistent with CrossPlotZ2Axis, since that impacted header/footer histograms
                            NewPos = Convert.ToInt32(Math.Round(intervalWidth * (i + 1),
                                System.MidpointRounding.AwayFromZero));
                            LowX = left + NewPos;
                        }

                        if (i < Intervals) // "intervals" determines # of colors put in
                        {
                            // Zone colours are 1-based, so cell i takes colour i + 1.
                            TargetCanvas.Brush.Color = (TColor)((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IZoneColors>().GetColor(i + 1);
                            TargetCanvas.Brush.Style = BrushStyle.Solid;
                            TargetCanvas.Pen.Color = TColor.clBlack;
                            TargetCanvas.Rectangle(distance, top, LowX, bottom);
                        }

                        if (!Xplot.ShowZ1Histo || !Xplot.ShowHistograms)
                        {
                            double MyVal;
                            if (IsLog)
                            {
                                // Back in data units, kept to three digits of precision, e.g.
                                // log10(1) + 2 * 1 gives 100.
                                MyVal = Misc.Units.Misc.PrecReal((float)Misc.Units.Misc.Alog10(Math.Log10(MinValue) + i * axisIncrement), 3);
                            }
                            else
                            {
                                MyVal = MinValue + i * axisIncrement;
                            }

                            string myValStr;
                            if (doExpInAxisVals)
                            {
                                // E.g. 0.00012 prints as "1.20E-004" and 12000 as "1.20E+4", since
                                // "E+00" is cut to "E+".
                                myValStr = MyVal.ToString("E2").Replace("E+00", "E+");
                            }
                            else
                            {
                                MyVal = Math.Round(MyVal, 4);
                                myValStr = MyVal.ToString("G7");
                            }

                            if (DisplayScaleValuesAsDateTime)
                            {
                                myValStr = GetDateTimeAxisDisplayValue(MyVal, FormatPattern);
                            }

                            TargetCanvas.Brush.Style = BrushStyle.Clear;

                            int ValLength = TargetCanvas.TextWidth(myValStr);
                            int TextHeight = TargetCanvas.TextHeight(myValStr);
                            // Half the label width, rounded up, so the label centres on the cell
                            // boundary.
                            int AdjValLength = Convert.ToInt32(Math.Ceiling(((double)ValLength) / 2));
                            int NewDist, LeftBound;
                            // Labels are kept within the chart metafile width, not within the
                            // target rectangle.
                            int RightBound = Xplot.XplotMetafile.Width;

                            NewDist = distance - AdjValLength;
                            LeftBound = 0;
                            if (NewDist < LeftBound)
                            {
                                NewDist = LeftBound;
                            }

                            if ((NewDist + ValLength) > RightBound)
                            {
                                NewDist = RightBound - ValLength;
                            }

                            // The first label is always drawn; any later one must start at least 2
                            // pixels past the end of the last drawn label, or it is skipped.
                            if (i == 0 || NewDist > LastRightPos + 1)
                            {
                                MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas, NewDist + AdjValLength, bottom + 3, "Center", "Top", myValStr);
                                LastRightPos = NewDist + ValLength;
                                // Records the drawn box so the Z2 axis can keep its labels clear
                                // of this one.
                                plottedScaleLabelRects.Add(TRect.Create(NewDist, bottom + 3, NewDist + ValLength, bottom + 3 + TextHeight));
                            }
                        }
                    }
                }
                else
                { // use UseZaxesCol
                    TargetCanvas.Brush.Style = BrushStyle.Clear;
                    TargetCanvas.Pen.Color = TColor.clBlack;
                    // The outline spans the whole axis; class cells are then drawn over it.
                    TargetCanvas.Rectangle(left, top, left + AxisWidth, bottom);

                    // A reversed axis (Max below Min) mirrors the class positions from the right
                    // end.
                    bool axisReversed = MaxValue < MinValue;

                    // Pixel positions scale over the full range of all colour classes, not over
                    // this axis's MinValue and MaxValue.
                    float valueAxisMin = Misc.Units.Misc.IfLog(Xplot.ZAxisColors.MinAllClasses, IsLog);
                    float valueAxisMax = Misc.Units.Misc.IfLog(Xplot.ZAxisColors.MaxAllClasses, IsLog);
                    float valueAxisSpan = valueAxisMax - valueAxisMin;

                    for (int z = 0; z <= Xplot.ZAxisColors.Count - 1; z++)
                    {
                        float classMin = Misc.Units.Misc.IfLog(Xplot.ZAxisColors[z].MinVal, IsLog);
                        float classMax = Misc.Units.Misc.IfLog(Xplot.ZAxisColors[z].MaxVal, IsLog);

                        // draw the filled class rect iff it at least partially overlaps the value axis' range
                        if ((classMin >= valueAxisMin && classMin <= valueAxisMax) ||
                            (classMax >= valueAxisMin && classMax <= valueAxisMax))
                        {
                            // With all classes sharing one value the span would be zero, so every
                            // class fills the whole bar.
                            if (Xplot.ZAxisColors.MaxAllClasses - Xplot.ZAxisColors.MinAllClasses == 0f)
                            {
                                distance = left;
                                LowX = left + AxisWidth;
                            }
                            else
                            {
                                if (axisReversed)
                                {
                                    // E.g. span 0 to 100, width 200, class 20 to 40 reversed: the
                                    // cell runs from 20 + 200 - 80 = 140 to 20 + 200 - 40 = 180.
                                    distance = left + AxisWidth - (int)Math.Round((Math.Max(classMin, classMax) - valueAxisMin) * (AxisWidth / valueAxisSpan));
                                    LowX = left + AxisWidth - (int)Math.Round((Math.Min(classMin, classMax) - valueAxisMin) * (AxisWidth / valueAxisSpan));
                                }
                                else
                                {
                                    distance = left + (int)Math.Round((Math.Min(classMin, classMax) - valueAxisMin) * (AxisWidth / valueAxisSpan));
                                    LowX = left + (int)Math.Round((Math.Max(classMin, classMax) - valueAxisMin) * (AxisWidth / valueAxisSpan));
                                }

                                // clip in X to the actual axis left and right endpoints
                                if (distance < left)
                                {
                                    distance = left;
                                }

                                if (LowX > left + AxisWidth)
                                {
                                    LowX = left + AxisWidth;
                                }
                            }

                            TargetCanvas.Brush.Color = Xplot.ZAxisColors[z].Color;
                            TargetCanvas.Brush.Style = BrushStyle.Solid;
                            TargetCanvas.Pen.Color = TColor.clBlack;
                            TargetCanvas.Rectangle(distance, top, LowX, bottom);

                            TargetCanvas.Brush.Style = BrushStyle.Clear;

                            if (!Xplot.ShowZ1Histo || !Xplot.ShowHistograms)
                            {
                                // Note, don't worry the above clipping makes this label potentially misaligned w/rt the class rect.
                                string myValStr = Xplot.ZAxisColors[z].Label;
                                // Class labels centre on the clipped cell and are not checked for
                                // overlap, nor returned to the caller.
                                int center = (distance + LowX) / 2;

                                MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas, center, bottom + 3, "Center", "Top", myValStr);
                            }
                        }
                    }
                }
            }

            return plottedScaleLabelRects;
        }

        // clone this object
        public override object Clone()
        {
            // A shallow copy: reference-type members are shared with the original.
            return this.MemberwiseClone() as CrossPlotZ1Axis;
        }
    }

    // Required to render the axis that represents Z2 of the crossplot.
    public class CrossPlotZ2Axis : CrossPlotAxis  // Copy of Z1 Axes, but need to classify into new class

    {
        public bool Clip { get; set; }

        // can be used to specify whether to display intervals as letters, numbers, or color blobs
        public XplotZ2IntervalDisplayStyles IntervalDisplayStyle { get; set; }

        // get pixel value of the specified chart value
        public override int GetPixelValueAt(float chartValue, bool ForceLinear)
        {
            // Same pixel mapping as the Z1 axis.
            return (int)Math.Round(DelphiSystemRoutines.Int((Misc.Units.Misc.IfLog(chartValue, IsLog && (!ForceLinear)))
                * Gain + Offset));
        }

        public override void SetAxisType(CrossPlotAxisType Value)
        {
            // The passed value is ignored; this axis always reports itself as Z2.
            base.SetAxisType(CrossPlotAxisType.Z2_Axis);
        }

        public override void Render(CrossPlotBase Xplot, IPCanvas TargetCanvas, TRect TargetRect)
        {
            // No rectangles to avoid, so labels here are only checked against each other.
            Render(Xplot, TargetCanvas, TargetRect, null);
        }

        // renders this axis on the specified TargetCanvas
        public void Render(CrossPlotBase Xplot, IPCanvas TargetCanvas, TRect TargetRect, IEnumerable<TRect> labelsToAvoid)
        {
            // Only the first active well supplies the format and the Z2 curve, so ActiveWells must
            // not be empty.
            string FormatPattern = Xplot.ActiveWells[0].Well.IPDateTime.GetTODFullFormat();
            int LowX = 0;
            int top, bottom, left, Right;
            int distance, LeftPart, LastRightPos, NewPos;
            int Width, AxisWidth;
            float intervalWidth, AxisIncrement;
            string myValStr;

            if (Xplot.ActiveWells[0].Z2Curve != null)
            {
                // do not shift for hc and PDF
                if (Intervals == 0)
                {
                    // Checked before the cell width and increment are worked out, since both
                    // divide by Intervals.
                    return;
                }

                top = TargetRect.Top + 20;
                bottom = top + 12;
                // Unlike the Z1 axis, cells here start from LeftPart, which includes
                // TargetRect.Left.
                left = 20;
                LeftPart = TargetRect.Left + left;
                Right = TargetRect.Right - left;
                AxisWidth = Right - LeftPart;
                intervalWidth = (float)((double)AxisWidth / Intervals);

                LastRightPos = LeftPart;
                Width = TargetRect.Right - TargetRect.Left;

                if (IsLog)
                {
                    AxisIncrement = (float)((Math.Log10(MaxValue) - Math.Log10(MinValue)) / Intervals);
                }
                else
                {
                    AxisIncrement = (float)((MaxValue - MinValue) / Intervals);
                }

                // Same cut-off as the Z1 axis, so both axes switch to exponent labels under the
                // same rule.
                bool doExpInAxisVals = (Math.Abs(AxisIncrement) < 1e-3); // use exponential if differences too small

                TargetCanvas.Font.Size = Xplot.DefaultFontSize;
                // Marker size passed to PlotAPoint for colour-blob cells.
                int IntervalSize = 2;

                if (Xplot.ShowZ2Histo && Xplot.ShowHistograms)
                {
                    // footer area right
                    if (Xplot.FooterRightHisto != null)
                    {
                        int footerHistoHeight;
                        if (Xplot.HardcopyAndSizesAreSet())
                        {
                            var drawingService = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetServiceThrowIfMissing<IDrawingService>();
                            footerHistoHeight = Convert.ToInt32(Math.Round(Xplot.HistoHCheight * drawingService.ScreenPixelsPerInch));
                        }
                        else
                        {
                            footerHistoHeight = Xplot.FooterHistoSize;
                        }

                        var gstate = TargetCanvas.Save();

                        if (TargetCanvas is PdfCanvas)
                        {
                            // Unlike Z1, the PDF shift also moves right by TargetRect.Left.
                            TargetCanvas.TranslateTransform(TargetRect.Left, (float)(footerHistoHeight / 2.0 - left));
                        }

                        // draw onscreen which is to metafile
                        Rectangle dest = new Rectangle(TargetRect.Left, bottom - 1, Width, footerHistoHeight);
                        Xplot.FooterRightHisto.Plot(dest, TargetCanvas, true, true, false, false, left, left);

                        TargetCanvas.Restore(gstate);

                        // stretch metafile to HC
                        if (Xplot.HardCopy && !(TargetCanvas is PdfCanvas))
                        {
                            TRect.Bounds(TargetRect.Left, bottom - 1, Width + 1, footerHistoHeight);
                            // The right and bottom edges add the width and height to the left and
                            // top coordinates.
                            TargetCanvas.StretchDraw(Rectangle.FromLTRB(TargetRect.Left, bottom - 1, TargetRect.Left + Width + 1, bottom - 1 + footerHistoHeight), Xplot.FooterRightHisto.MetafileGraphic);
                        }
                    }
                }
                else
                {
                    TargetCanvas.Font.Name = CrossPlotBase.DefaultFont;
                    TargetCanvas.Brush.Style = BrushStyle.Clear;
                    TargetCanvas.Font.Color = TColor.clNavy;

                    string displayedAxisTitle;
                    if (!string.IsNullOrEmpty(Title))
                    {
                        displayedAxisTitle = Title;
                    }
                    else
                    {
                        displayedAxisTitle = (Xplot.ActiveWells[0].Z2Curve.Name ?? "").TrimEnd();
                    }

                    if (Misc.Units.Misc.NotBlank(Xplot.ActiveWells[0].Z2Curve.Units))
                    {
                        if ((Xplot.AxesDisplayUnits && !Xplot.HardCopy) ||
                            (Xplot.HCAxesDisplayUnits && Xplot.HardCopy)
                            )
                        {
                            displayedAxisTitle = displayedAxisTitle + " - " + Xplot.ActiveWells[0].Z2Curve.Units.TrimEnd();
                        }
                    }

                    int YPos = bottom + TargetCanvas.Font.Size + 4;

                    MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas, (Right + LeftPart) / 2, YPos, "Center", "Top", displayedAxisTitle);
                }

                TargetCanvas.Font.Color = TColor.clBlack;
                TargetCanvas.Font.Name = CrossPlotBase.FixedWidthFont;
                TargetCanvas.Font.Size = Xplot.DefaultFontSize - 2;

                // Half a character's width and height, for a monospaced letter; used to centre
                // single letters and digits in each cell.
                int lettershiftX = -TargetCanvas.TextWidth("T") / 2;
                int lettershiftY = -TargetCanvas.TextHeight("T") / 2 + 1;

                // Runs Intervals + 1 times; the last pass draws only the end label.
                for (int i = 0; i <= Intervals; i++)
                {
                    if (i == 0)
                        distance = LeftPart;
                    else
                        distance = LowX;

                    if (i == Intervals - 1)
                    {
                        LowX = Right; // to make sure it's drawn to Right edge (Math.Round may be short of it)
                    }
                    else
                    {
                        // Math.Round appears to better locate the center -- left aligns more otherwise and needs shifting
                        NewPos = Convert.ToInt32(Math.Round(intervalWidth * (i + 1),
                            System.MidpointRounding.AwayFromZero));
                        LowX = LeftPart + NewPos;
                    }

                    if (i < Intervals) // "intervals" determines # of colors put in
                    {
                        TargetCanvas.Brush.Style = BrushStyle.Solid;
                        TargetCanvas.Brush.Color = TColor.clWhite;
                        TargetCanvas.Pen.Color = TColor.clBlack;
                        TargetCanvas.Rectangle(distance, top, LowX, bottom);

                        switch (IntervalDisplayStyle)
                        {
                            case XplotZ2IntervalDisplayStyles.LettersOntop:
                                // Indices 0 to 26 map to 'A' onward; above 26 the code is 21 + i.
                                if (i > 26)
                                {
                                    char Chr = Convert.ToChar(21 + i);
                                    myValStr = Chr.ToString();
                                }
                                else
                                {
                                    myValStr = Convert.ToChar(65 + i).ToString();
                                }
                                TargetCanvas.Font.Name = CrossPlotBase.FixedWidthFont;
                                TargetCanvas.Brush.Style = BrushStyle.Clear;
                                TargetCanvas.TextOut((distance + LowX) / 2 + lettershiftX,
                                    (top + bottom) / 2 + lettershiftY, myValStr.ToString());
                                break;
                            case XplotZ2IntervalDisplayStyles.NumbersOnTop:
                                myValStr = (i + 1).ToString();
                                TargetCanvas.Brush.Style = BrushStyle.Clear;
                                TargetCanvas.Font.Name = CrossPlotBase.FixedWidthFont;
                                TargetCanvas.TextOut((distance + LowX) / 2 + lettershiftX,
                                    (top + bottom) / 2 + lettershiftY, myValStr);
                                break;
                            case XplotZ2IntervalDisplayStyles.ColorBlobs:
                                TargetCanvas.Brush.Style = BrushStyle.Solid;
                                TargetCanvas.Brush.Color = Xplot.ActiveWells[0].PointColor;
                                TargetCanvas.Pen.Color = Xplot.ActiveWells[0].PointColor;
                                // Opacity rises with the cell index, 0 for the first cell and near
                                // 255 for the last; e.g. 4 intervals give 0, 64, 128, 191.
                                int Trans = ((int)Math.Round((double)i / Intervals * 255));
                                TargetCanvas.Brush.Alpha = Trans;
                                TargetCanvas.Pen.Alpha = Trans;
                                int PointStyle = 0;
                                Xplot.SetupPointStyle(Xplot.ActiveWells[0].PointStyle, ref PointStyle, TargetCanvas.Brush);
                                // The blob is drawn at the cell's left edge, not its centre, at
                                // mid-height of the bar.
                                MiscGraphics.Units.MiscGraphics.PlotAPoint(TargetCanvas, distance, (top + bottom) / 2, IntervalSize,
                                    PointStyle, Xplot.HardCopy);
                                TargetCanvas.Brush.Style = BrushStyle.Clear;
                                break;
                        }
                    }

                    if (!Xplot.ShowZ2Histo || !Xplot.ShowHistograms)
                    {
                        double MyVal;

                        if (IsLog)
                        {
                            MyVal = Misc.Units.Misc.PrecReal((float)Misc.Units.Misc.Alog10(Math.Log10(MinValue) + i * AxisIncrement), 3);
                        }
                        else
                        {
                            MyVal = MinValue + i * AxisIncrement;
                        }

                        if (doExpInAxisVals)
                        {
                            // E.g. 0.00012 prints as "1.20E-004" and 12000 as "1.20E+4", since
                            // "E+00" is cut to "E+".
                            myValStr = MyVal.ToString("E2").Replace("E+00", "E+");
                        }
                        else
                        {
                            MyVal = Math.Round(MyVal, 4);
                            myValStr = MyVal.ToString("G7");
                        }

                        if (DisplayScaleValuesAsDateTime)
                        {
                            myValStr = GetDateTimeAxisDisplayValue(MyVal, FormatPattern);
                        }

                        // Figure out where we want the text to be. We want it centered under
                        // each interval starting point with these exceptions.
                        // 1) The leftmost part of the text should not be off to the left of
                        //    where we start drawing our charting area.
                        // 2) The rightmost part of the text should not be off to the right
                        //    of where we ended drawing our charting area.
                        // 3) Text that would overlay existing text should not overlay it
                        //    (i.e. text consolidation).
                        TargetCanvas.Font.Name = CrossPlotBase.DefaultFont;
                        int ValLength = TargetCanvas.TextWidth(myValStr);
                        int TextHeight = TargetCanvas.TextHeight(myValStr);
                        int AdjValLength = Convert.ToInt32(Math.Ceiling(((double)ValLength) / 2));
                        int NewDist, LeftBound, RightBound;

                        NewDist = distance - AdjValLength;
                        LeftBound = 0;
                        if (NewDist < LeftBound)
                        {
                            NewDist = LeftBound;
                        }

                        RightBound = Xplot.XplotMetafile.Width;
                        if ((NewDist + ValLength) > RightBound)
                        {
                            NewDist = RightBound - ValLength;
                        }

                        // A label that touches any rectangle to avoid is left out, so Z1 labels
                        // take precedence.
                        bool doAvoidLabels = false;
                        if (labelsToAvoid != null)
                        {
                            TRect potentialRect = TRect.Create(NewDist, bottom + 3, NewDist + ValLength, bottom + 3 + TextHeight);

                            foreach (var r in labelsToAvoid)
                            {
                                if (r.Intersects(potentialRect))
                                {
                                    doAvoidLabels = true;
                                    break;
                                }
                            }
                        }

                        // A label skipped for overlap leaves LastRightPos unchanged, so the next
                        // label is tested against the last one actually drawn.
                        if (i == 0 || NewDist > LastRightPos + 1)
                        {
                            if (!doAvoidLabels)
                            {
                                MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas, NewDist + AdjValLength, bottom + 3, "Center", "Top", myValStr);
                                LastRightPos = NewDist + ValLength;
                            }
                        }
                    }
                }
            }
        }

        // clone this object
        public override object Clone()
        {
            // A shallow copy, as for the Z1 axis.
            return this.MemberwiseClone() as CrossPlotZ2Axis;
        }
    }

    // Defines properties for Z Axis Color configuration.
    // Indicates the color to use for the "Label" whenever the plotted z-variable is in the interval
    // ("MinVal", "MaxVal") when using Z axes colors
    public class CrossPlotZaxisColor : ICloneable
    {
        private float minVal;
        private float maxVal;

        // Initializes a new instance of the Xplot Z-axes color dats structure.
        public CrossPlotZaxisColor(CrossPlotZaxisColorsBase parent)
        {
            // -999 stands for no value set; SetAxisMinMax does not let it widen the parent range.
            minVal = -999;
            maxVal = -999;
            Label = "";
            Parent = parent;
        }

        // Updates the minimum and maximum Z-axis color class cutoffs setting
        // <param name="Value">The cutoff used to update the axes</param>
        internal void SetAxisMinMax(float Value)
        {
            // Each boundary set only ever widens the parent's all-classes range; clearing or
            // narrowing a class never shrinks it.
            if (Value != -999)
            {
                if (Value > Parent.MaxAllClasses)
                {
                    Parent.MaxAllClasses = Value;
                }

                if (Value < Parent.MinAllClasses)
                {
                    Parent.MinAllClasses = Value;
                }
            }
        }

        // collection of color classes this class belongs to
        public CrossPlotZaxisColorsBase Parent { get; set; }

        // Color to use to display "Label".
        public TColor Color { get; set; }

        // string to use to display the "Label"
        public string Label { get; set; }

        // Defines the low-valued boundary of the color class
        public float MinVal
        {
            get { return minVal; }
            set
            {
                minVal = value;
                SetAxisMinMax(value);
            }
        }
        // Defines the high-valued boundary of the color class
        public float MaxVal
        {
            get { return maxVal; }
            set
            {
                maxVal = value;
                SetAxisMinMax(value);
            }
        }

        // Delivers a copy of this Z-axis color class.
        // <returns>A copy of this Z-axis color class sharing the same parent.</returns>
        public object Clone()
        {
            // Goes through the setters, so cloning also widens the shared parent's range.
            CrossPlotZaxisColor ret = new CrossPlotZaxisColor(Parent);
            ret.MinVal = MinVal;
            ret.MaxVal = MaxVal;
            ret.Color = Color;
            ret.Label = Label;
            return ret;
        }

        // Writes all the instance properties to an XML file.
        // <param name="writer">
        // The writer used to store these properties to an XML file. The writer begins
        // its work where the writer currently is at.
        // </param>
        public void Serialize(XmlTextWriter writer)
        {
            writer.WriteStartElement("ZaxesColor");

            // Written with a point as decimal separator, four decimals, whatever the culture.
            writer.WriteElementString("MinValue", MinVal.ToString("0.0000", CultureInfo.InvariantCulture));
            writer.WriteElementString("MaxValue", MaxVal.ToString("0.0000", CultureInfo.InvariantCulture));
            writer.WriteElementString("Color", FENVITEC.Utils.Units.Misc.TColToCol(Color));
            writer.WriteElementString("Label", Label);

            writer.WriteEndElement();
        }

        // Reads a text representation of this instance stored in an XML file and restores its values.
        // <param name="reader">The came XML file that at some point stored the text that will be restored. 
        // Its current position points at the beginning of this instance text serialize.</param>
        public void Deserialize(XmlTextReader reader)
        {
            if (reader.Name == "ZaxesColor" && reader.IsStartElement())
            {
                // Reads children until the closing ZaxesColor tag or the end of input; unknown
                // elements are skipped.
                do
                {
                    if (!reader.Read())
                    {
                        break;
                    }
                    if (reader.Name == "MinValue")
                    {
                        // Text that fails to parse gives 0, which also widens the parent range. A comma
                        // is read as the decimal separator, as files written under a comma culture hold.
                        float buf; float.TryParse(reader.ReadElementString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out buf); MinVal = buf;
                    }
                    if (reader.Name == "MaxValue")
                    {
                        float buf; float.TryParse(reader.ReadElementString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out buf); MaxVal = buf;
                    }
                    if (reader.Name == "Color")
                    {
                        Color = FENVITEC.Utils.Units.Misc.ColToTCol(reader.ReadElementString());
                    }
                    if (reader.Name == "Label")
                    {
                        Label = reader.ReadElementString();
                    }
                } while (!(reader.Name == "ZaxesColor"));
            }
        }


    }
}
