/*
 * An error-bar series that draws a range for each point: Add turns each minimum and maximum pair
 * into a centre value and a half-range, and the DrawBar override draws two end caps at the centre
 * plus and minus the pixel size of that half-range. The pixel distances are worked out per axis
 * orientation, with separate up and down sizes on logarithmic axes and swapped sizes on inverted
 * axes.
 */
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class MinMaxSeries : Error
    {
        public void Add(MinMaxValues[] values)
        {
            // Points are placed at X 0, 1, 2 and so on by array index; a minimum of 2 and a
            // maximum of 6 give a centre of 4 and an error of 2. If the minimum exceeds the
            // maximum the error is negative, which DrawBar turns positive with Math.Abs.
            for (var i = 0; i < values.Length; i++)
            {
                var yPosition = (values[i].Minimum + values[i].Maximum) / 2;
                var errorValue = (values[i].Maximum - values[i].Minimum) / 2;
                Add(i, yPosition, errorValue);
            }
        }

        /// <summary>
        /// Based on the Error series drawing; the error ends are drawn through the base DrawError method,
        /// which is not public and is therefore called by reflection.
        /// </summary>
        public override void DrawBar(int BarIndex, int StartPos, int EndPos)
        {
            if (bDrawBar)
            {
                base.DrawBar(BarIndex,StartPos,EndPos);
            }

            // With the error pen hidden, nothing beyond the optional bar is drawn.
            if (!ErrorPen.Visible)
            {
                return;
            }
            var value = System.Math.Abs(ErrorValues[BarIndex]);

            // A zero half-range draws no caps.
            if (value != 0.0)
            {
                int barWidth;
                // Cap width: 0 means the full bar width, percent units scale the bar width (50 on
                // a 20-pixel bar gives 10), and otherwise the value is in pixels.
                if (ErrorWidth == 0)
                {
                    barWidth = BarBounds.Width;
                }
                else if (ErrorWidthUnits == ErrorWidthUnits.Percent)
                {
                    barWidth = Steema.TeeChart.Utils.Round(ErrorWidth*BarBounds.Width*0.01);
                }
                else
                {
                    barWidth = ErrorWidth;
                }

                var customPositionStart = vyValues[BarIndex];

                int drawingDistanceToEndEndSegment,drawingDistanceToStartEndSegment;

                // Left, None and Right styles measure the half-range on the horizontal axis; all
                // other styles measure it on the vertical axis.
                switch (iErrorStyle)
                {
                    case ErrorStyles.Left:
                    case ErrorStyles.None:
                    case ErrorStyles.Right:
                    {
                        drawingDistanceToEndEndSegment = CalcXSizeValue(customPositionStart) - CalcXSizeValue(customPositionStart - value);
                        // On a logarithmic axis equal value steps differ in pixels, so each
                        // direction is measured separately; otherwise one size serves both.
                        if (GetHorizAxis.Logarithmic)
                        {
                            drawingDistanceToStartEndSegment = CalcXSizeValue(value + customPositionStart) - CalcXSizeValue(customPositionStart);
                        }
                        else
                        {
                            drawingDistanceToStartEndSegment = drawingDistanceToEndEndSegment;
                        }
                        // Inversion flips which pixel direction is which, so the two distances are
                        // swapped.
                        if (GetHorizAxis.Inverted)
                        {
                            Steema.TeeChart.Utils.SwapInteger(ref drawingDistanceToEndEndSegment, ref drawingDistanceToStartEndSegment);
                        }
                        break;
                    }
                    default:
                    {
                        drawingDistanceToEndEndSegment = CalcYSizeValue(value + customPositionStart) - CalcYSizeValue(customPositionStart);
                        if (GetVertAxis.Logarithmic)
                        {
                            drawingDistanceToStartEndSegment = CalcYSizeValue(customPositionStart) - CalcYSizeValue(customPositionStart - value);
                        }
                        else
                        {
                            drawingDistanceToStartEndSegment = drawingDistanceToEndEndSegment;
                        }
                        if (GetVertAxis.Inverted)
                        {
                            Steema.TeeChart.Utils.SwapInteger(ref drawingDistanceToEndEndSegment, ref drawingDistanceToStartEndSegment);
                        }
                        break;
                    }
                }

                // When a bar is drawn and the point lies below the origin, the end distance is
                // negated, changing which side of the centre the lower cap lands on.
                if (bDrawBar && (vyValues[BarIndex] < Origin))
                {
                    drawingDistanceToEndEndSegment = -drawingDistanceToEndEndSegment;
                }

                Chart.Graphics3D.Pen = ErrorPen;

                // Without a bar, the caps take the point's own colour instead of the error pen
                // colour.
                if ((BarIndex != -1) && (!bDrawBar))
                {
                    Chart.Graphics3D.Pen.Color = ValueColor(BarIndex);
                }
                
                var drawError = typeof(CustomError).GetMethod("DrawError", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy);
                // If the method is not found, no caps are drawn.
                if (drawError != null)
                {
                    // Caps are centred on the bar's horizontal middle and drawn at depth 0, once
                    // above and once below the centre pixel.
                    var px = (BarBounds.Right + BarBounds.Left)/2;

                    var cy = CalcYPosValue(customPositionStart);

                    var yTop = cy + drawingDistanceToStartEndSegment;
                    var yBottom = cy - drawingDistanceToEndEndSegment;

                    var zPosition = 0;
                    drawError.Invoke(this, new object[] { Chart.Graphics3D, px, yTop, barWidth, zPosition, zPosition, Chart.Aspect.View3D});
                    drawError.Invoke(this, new object[] { Chart.Graphics3D, px, yBottom, barWidth, zPosition, zPosition, Chart.Aspect.View3D});
                }
            }
        }
    }

    public class MinMaxValues
    {
        /// <summary>
        /// No rule ties Minimum to Maximum; Add accepts either order.
        /// </summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }
    }
}
