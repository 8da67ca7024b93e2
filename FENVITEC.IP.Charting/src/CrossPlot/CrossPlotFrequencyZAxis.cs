/*
 * Draws the frequency legend: a strip of MaxFrequency colored swatches across the target
 * rectangle, number labels under them, and a "Frequency (1 - N)" caption. Swatch i stands for
 * count i + 1 and is colored with a palette scaling like the cell coloring in
 * CrossPlotFrequency.Draw.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    using System;
    using Borland.Vcl;
    using FENVITEC.IP.Kernel.GDITCanvas;
    using FENVITEC.IP.Services.Interfaces.Drawing;

    public class CrossPlotFrequencyZAxis : CrossPlotAxis
    {
        public override void Render(CrossPlotBase Xplot, IPCanvas TargetCanvas, TRect TargetRect)
        {
            TargetCanvas.Font.Color = TColor.BLACK;
            TargetCanvas.Pen.Style = TPenStyle.Solid;
            TargetCanvas.Pen.Width = 1;
            TargetCanvas.Font.Size = Xplot.DefaultFontSize - 2;

            // The strip is inset 20 pixels from each side. For example, a 240-pixel-wide rectangle
            // leaves a 200-pixel strip, and MaxFrequency 8 then makes each swatch 25 pixels wide.
            int origin = 20;

            int startPos = TargetRect.Left + origin;
            int endPos = TargetRect.Right - origin;

            float axislen = endPos - startPos;

            int labelMax = startPos;

            float firstmarkerPos = axislen / Xplot.FrequencyPlot.MaxFrequency;

            int axisTextPosTop = TargetRect.Top + 20;
            int axisTextPosBot = axisTextPosTop + 12;

            float tempLength = 0;
            // tempLength plays the role of n in the cell drawing: swatch i takes palette index
            // round(i * tempLength). With MaxFrequency 1 only swatch 0 exists, and it takes index
            // 0.
            if (Xplot.FrequencyPlot.MaxFrequency == 1)
            {
                tempLength = Xplot.FrequencyPlot.Colors.Length + 1;
            }
            else
            {
                tempLength = (float)(Xplot.FrequencyPlot.Colors.Length - 1) / (Xplot.FrequencyPlot.MaxFrequency - 1);
            }

            TargetCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.Solid;

            for (int i = 0; i < Xplot.FrequencyPlot.MaxFrequency; i++)
            {
                if (i * tempLength >= Xplot.FrequencyPlot.Colors.Length)
                {
                    TargetCanvas.Pen.Color = Xplot.FrequencyPlot.Colors.GetWin32Color(Xplot.FrequencyPlot.Colors.Length - 1);
                }
                else
                {
                    TargetCanvas.Pen.Color = Xplot.FrequencyPlot.Colors.GetWin32Color(Convert.ToInt32(i * tempLength));
                }

                TargetCanvas.Brush.Color = TargetCanvas.Pen.Color;
                // Swatch i spans from startPos + round(i * w) to startPos + round((i + 1) * w), so
                // edges meet exactly and widths do not drift; in the example above every swatch is
                // 25 pixels.
                int temp2_1 = startPos + (int)Math.Round(i * firstmarkerPos);
                int temp3_1 = startPos + (int)Math.Round((i + 1) * firstmarkerPos);
                ((ICanvas)TargetCanvas).Rectangle(temp2_1, axisTextPosTop, temp3_1, axisTextPosBot);
            }

            TargetCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.Clear;

            float textPos = axislen / Xplot.FrequencyPlot.MaxFrequency;
            string textString;

            for (int i = 1; i <= Xplot.FrequencyPlot.MaxFrequency; i++)
            {
                // Label i is centered at the middle of swatch i - 1.
                int tempPos = startPos + (int)Math.Round((i - 0.5) * textPos);
                textString = i.ToString();
                int tempPos2 = tempPos - ((ICanvas)TargetCanvas).TextWidth(textString) / 2;

                // labelMax holds the right edge of the last drawn label. A label whose left edge
                // does not clear it by more than a pixel is skipped, so dense legends show only
                // some numbers; the first label is always drawn.
                if (i == 1 || tempPos2 > labelMax + 1)
                {
                    MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas, tempPos, axisTextPosBot + 3, "Center", "Top", textString);
                    labelMax = tempPos + ((ICanvas)TargetCanvas).TextWidth(textString) / 2;
                }
            }

            // Labeling
            textString = "Frequency";

            textString = textString + " (1 - " + Xplot.FrequencyPlot.MaxFrequency.ToString() + ")";

            // The caption goes one default font size plus 6 pixels below the swatch strip,
            // centered on the strip.
            axisTextPosBot = axisTextPosBot + Xplot.DefaultFontSize + 6;

            MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(TargetCanvas, (endPos + startPos) / 2, axisTextPosBot, "Center", "Top", textString);
            return;
        }
    }
}
