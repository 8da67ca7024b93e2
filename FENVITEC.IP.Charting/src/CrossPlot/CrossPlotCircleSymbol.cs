/*
 * Draws a circle symbol on a cross plot from a center and one rim point, both held in chart units.
 * Moving either point recomputes 37 rim points: the work is done in pixels and the results are
 * converted back to chart values, so the circle stays round whatever the axis scales. Hit testing
 * tells a grab of the center ("start") from a grab of the rim ("stop"), and rendering joins the
 * rim points into a closed ring.
 */
namespace FENVITEC.IP.Charting.CrossPlot {

    using System;
    using System.Drawing;

    public class CrossPlotCircleSymbol : CrossPlotLineSymbol
    {
        
        public CrossPlotCircleSymbol(CrossPlotBase xplot)
            : base(xplot)
        {
            // Slot 0 holds the center and slots 1–37 hold the rim points at 0, 10, ..., 360
            // degrees; 360 repeats 0, which closes the ring.
            Array.Resize(ref FPlotValues, 38);
            UserLineType = "Circle";
        }
        // Methods
        public override void SetStartPos(PointF p)
        {
            var lastStart = FPlotValues[0];
            FPlotValues[0] = p;
            // The rim point is shifted by the same delta as the center so the radius survives a
            // drag: moving the center from (1,1) to (2,3) moves a rim point at (4,1) to (5,3).
            double xChange = p.X - lastStart.X;
            double yChange = p.Y - lastStart.Y;
            FPlotValues[1].X += (float)xChange;
            FPlotValues[1].Y += (float)yChange;
            CalculatePoints();
        }

        public override void SetEndPos(PointF p)
        {
            // Only slot 1 is replaced; the radius becomes its distance from the center in slot 0.
            this.FPlotValues[1] = p;
            CalculatePoints();
        }

        public override bool Contains(int X, int Y, ref String LinePos)
        {
            // The center is tested first, against a box of twice the tolerance, so a click there
            // never counts as a rim hit on a small circle.
            int xStart = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[0].X, true);
            int yStart = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[0].Y, true);
            if ((Math.Abs(X - xStart) <= MiscGraphics.Units.MiscGraphics.PixcelSent * 2) && (Math.Abs(Y - yStart) <= MiscGraphics.Units.MiscGraphics.PixcelSent * 2))
            {
                LinePos = "start";
                return true;
            }
            // Computer Pixel Distance
            int x0 = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[0].X);
            int y0 = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[0].Y);
            int x1 = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[1].X);
            int y1 = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[1].Y);
            // lineDist is the radius in pixels, so a click within the tolerance of that distance
            // from the center lies on the rim.
            float lineDist = (float)Math.Sqrt((Math.Pow(x0 - x1, 2d) + Math.Pow(y0 - y1, 2d)));
            double randomPtDistance = Math.Sqrt((Math.Pow(x0 - X, 2d) + Math.Pow(y0 - Y, 2d)));
            if (Math.Abs(randomPtDistance - lineDist) <= MiscGraphics.Units.MiscGraphics.PixcelSent)
            {
                LinePos = "stop";
                return true;
            }
            return false;
        }

        protected void CalculatePoints()
        {
            int x0 = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[0].X);
            int y0 = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[0].Y);
            int x1 = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[1].X);
            int y1 = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[1].Y);
            var center = new PointF(x0, y0);
            // With the center at pixel (100,50) and the rim at (103,54), the radius is 5. Step i=0
            // then writes (105,50) into slot 1, overwriting the dragged point but keeping the
            // radius, and i=9 writes (100,55) into slot 10.
            float radius = (float)Math.Sqrt(Math.Pow(x0 - x1, 2d) + Math.Pow(y0 - y1, 2d));

            int index = 1;
            for (int i = 0; i <= 36; i++)
            {
                float angle = i * 10;
                var pt = PointOnCircle(radius, angle, center);
                FPlotValues[index].X = ownerCrossPlot.XAxis.GetChartValueAt((int)Math.Round(pt.X));
                FPlotValues[index].Y = ownerCrossPlot.YAxis.GetChartValueAt((int)Math.Round(pt.Y));
                index++;
            }
        }
        protected PointF PointOnCircle(double radius, double angleInDegrees, PointF origin)
        {
            // Convert from degrees to radians via multiplication by PI/180        
            double x = radius * Math.Cos(angleInDegrees * Math.PI / 180) + origin.X;
            double y = radius * Math.Sin(angleInDegrees * Math.PI / 180) + origin.Y;
            return new PointF((float)x, (float)y);
        }
        protected override void RenderPlotValues( CrossPlotBase Xplot )
		{
            // The loop starts at 2 because each segment joins slots I-1 and I, which gives 36
            // segments over slots 1–37; the center in slot 0 is never drawn.
            for (int I = 2; I <= FPlotValues.GetUpperBound(0); I++)
            {
                if (FPlotValues[I].X != -999 && FPlotValues[I].Y != -999)
                {
                    int X1 = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[I - 1].X, true);
                    int X2 = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[I].X, true);
                    int Y1 = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[I - 1].Y, true);
                    int Y2 = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[I].Y, true);
                    ownerCrossPlot.DrawLineEx(X1, Y1, X2, Y2, PlotStartPoint, PlotEndPoint, FColor, LineStyle, FLineWid, 255);
                }
            }
        }
    }
}
