/*
 * Places a text box on a TeeChart at a point given in data units on a chosen pair of axes, not in
 * pixels. The constructor stores the anchor point, the alignments and the axes, styles the box and
 * hooks the chart's BeforeDrawSeries event. From then on, every property setter and every series
 * draw converts the anchor to pixels and re-lays the box, so it tracks any change in the axis
 * scales between draws. Dispose unhooks the event, and the isDisposed flag stops any later draw
 * from moving the box.
 */
#region

using System;
using System.Drawing;
using System.Reflection;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

#endregion

namespace FENVITEC.IP.Charting.ChartFactory
{
    public class PositionableAnnotation : Annotation
    {
        private double xAxisValue;
        private double yAxisValue;
        private AnnotationHorizontalAlignment hAlignment;
        private AnnotationVerticalAlignment vAlignment;
        private Axis horizontalAxis;
        private Axis verticalAxis;
        private TChart chart;
        private bool isDisposed;

        public PositionableAnnotation(
            TChart chart,
            string text,
            Color bgColor,
            Color fontColor,
            double xAxisValue,
            double yAxisValue,
            AnnotationHorizontalAlignment hAlignment,
            AnnotationVerticalAlignment vAlignment,
            Axis horizontalAxis,
            Axis verticalAxis) : base(chart.Chart)
        {
            // The fields must be assigned before Text is set below, because the Text setter calls
            // UpdateAnnotationPosition, which reads the axes, the anchor values and the
            // alignments.
            this.chart = chart;
            this.xAxisValue = xAxisValue;
            this.yAxisValue = yAxisValue;
            this.hAlignment = hAlignment;
            this.vAlignment = vAlignment;
            this.horizontalAxis = horizontalAxis;
            this.verticalAxis = verticalAxis;

            Text = text;
            Shape.Color = bgColor;
            Shape.Font.Color = fontColor;
            // The border takes the font colour's RGB with the background's alpha, so a translucent
            // background gets an equally translucent border.
            Shape.Pen.Color = Color.FromArgb(bgColor.A, fontColor);
            Active = true;
            AutoSize = true;
            Shape.Shadow.Visible = false; // Boxes look terrible with shadows in 3-D charts
            Shape.Font.Name = "Tahoma";
            Shape.Font.Size = 8;
            Shape.Font.SizeFloat = 8f;
            Shape.TextAlign = StringAlignment.Center;
            TextAlign = StringAlignment.Center;
            // Repositioning on every series draw keeps the pixel position in step with the current
            // axis ranges; Dispose removes this same handler.
            chart.BeforeDrawSeries += OnBeforeDrawSeries;
        }

        public void Dispose()
        {
            isDisposed = true;
            chart.BeforeDrawSeries -= OnBeforeDrawSeries;
            base.Dispose();
        }

        public string Text
        {
            get { return base.Text; }
            set
            {
                // Shape.Lines is replaced with a single line holding the new text, and the box is
                // re-laid because its auto-sized bounds depend on the text.
                base.Text = value;
                Shape.Lines = new string[] { value };
                UpdateAnnotationPosition();
            }
        }

        public Color BgColor
        {
            get { return Shape.Color; }
            set
            {
                // The box is re-laid because UpdateAnnotationPosition also recomputes transparency
                // from the background colour.
                Shape.Color = value;
                UpdateAnnotationPosition();
            }
        }

        public Color FontColor
        {
            get { return Shape.Font.Color; }
            set
            {
                Shape.Font.Color = value;
                UpdateAnnotationPosition();
            }
        }

        public double XAxisValue
        {
            get { return xAxisValue; }
            set
            {
                xAxisValue = value;
                UpdateAnnotationPosition();
            }
        }

        public double YAxisValue
        {
            get { return yAxisValue; }
            set
            {
                yAxisValue = value;
                UpdateAnnotationPosition();
            }
        }

        public AnnotationHorizontalAlignment HAlignment
        {
            get { return hAlignment; }
            set
            {
                hAlignment = value;
                UpdateAnnotationPosition();
            }
        }

        public AnnotationVerticalAlignment VAlignment
        {
            get { return vAlignment; }
            set
            {
                vAlignment = value;
                UpdateAnnotationPosition();
            }
        }

        /// <summary>
        /// Converts the anchor from axis values to pixels, switches the annotation to explicit
        /// pixel placement, refreshes its size and then sets its edges from the alignments; it does
        /// nothing until both axes are set.
        /// </summary>
        private void UpdateAnnotationPosition()
        {
            if (horizontalAxis == null || verticalAxis == null)
            {
                return;
            }
            int xPixel = horizontalAxis.CalcPosValue(xAxisValue);
            int yPixel = verticalAxis.CalcPosValue(yAxisValue);

            PositionUnits = PositionUnits.Pixels;
            Shape.CustomPosition = true;
            Shape.Transparent = (Shape.Color == Color.Empty);
            // Bounds are refreshed first so that Width and Height reflect the current text and
            // font before they are used to place the edges; Color.Empty as background makes the
            // box transparent.
            CalculateBounds();
            PositionAnnotationHorizontally(Shape, Width, xPixel, hAlignment);
            PositionAnnotationVertically(Shape, Height, yPixel, vAlignment);
        }

        /// <summary>
        /// Sets Left and Right so the box ends at, starts at or straddles xPixel. For example,
        /// width 41 and xPixel 100 give 59 to 100 for Left, 100 to 141 for Right, and 80 to 120 for
        /// Center, since integer halving drops the odd pixel; any other value is treated as Center.
        /// </summary>
        internal static void PositionAnnotationHorizontally(TextShapePosition shape, int width, int xPixel, AnnotationHorizontalAlignment hAlignment)
        {
            switch (hAlignment)
            {
                case AnnotationHorizontalAlignment.Left:
                    shape.Left = xPixel - width;
                    shape.Right = xPixel;
                    break;
                case AnnotationHorizontalAlignment.Right:
                    shape.Left = xPixel;
                    shape.Right = xPixel + width;
                    break;
                case AnnotationHorizontalAlignment.Center:
                default:
                    shape.Left = xPixel - width / 2;
                    shape.Right = xPixel + width / 2;
                    break;
            }
        }

        /// <summary>
        /// Above puts the bottom edge on yPixel, and Below puts the top edge there. Center, or any
        /// other value, splits the height with integer halving, so height 15 at yPixel 50 gives Top
        /// 43 and Bottom 57.
        /// </summary>
        internal static void PositionAnnotationVertically(TextShapePosition shape, int height, int yPixel, AnnotationVerticalAlignment vAlignment)
        {
            switch (vAlignment)
            {
                case AnnotationVerticalAlignment.Above:
                    shape.Top = yPixel - height;
                    shape.Bottom = yPixel;
                    break;
                case AnnotationVerticalAlignment.Below:
                    shape.Top = yPixel;
                    shape.Bottom = yPixel + height;
                    break;
                case AnnotationVerticalAlignment.Center:
                default:
                    shape.Top = yPixel - height / 2;
                    shape.Bottom = yPixel + height / 2;
                    break;
            }
        }

        private void CalculateBounds()
        {
            if (Shape == null)
            {
                return;
            }
            // Looks up a non-public, parameterless CalcBounds on the shape's runtime type and
            // calls it through reflection; if the shape is null or the method is not found, the
            // step is skipped and the existing bounds are kept.
            var methodInfo = Shape.GetType().GetMethod("CalcBounds", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[0], null);
            if (methodInfo == null)
            {
                return;
            }
            methodInfo.Invoke(Shape, new object[0]);
        }

        private void OnBeforeDrawSeries(object sender, Steema.TeeChart.Drawing.Graphics3D graphics3D)
        {
            if (!isDisposed)
            {
                UpdateAnnotationPosition();
            }
        }
    }
}
