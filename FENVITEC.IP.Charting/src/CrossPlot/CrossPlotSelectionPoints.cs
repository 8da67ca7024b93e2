using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FENVITEC.IP.API.UI.CrossPlot.Internal;
using FENVITEC.IP.Services.Interfaces.Drawing;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// Cross-Plot Selection Points.
    /// </summary>
    public class CrossPlotSelectionPoints : List<CrossPlotHighlight>, IXplotRenderable, ICrossPlotRenderable, ICloneable
    {
        /// <summary>
        /// Size of the selection point.
        /// </summary>
        public int SelectionSize { get; set; }

        /// <summary>
        /// Gets or sets the selection color.
        /// </summary>
        /// <value>
        /// The color of the selection.
        /// </value>
        public Color SelectionColor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [visible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [visible]; otherwise, <c>false</c>.
        /// </value>
        public bool Visible { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossPlotSelectionPoints"/> class.
        /// </summary>
        public CrossPlotSelectionPoints()
        {
            // Selection markers are drawn by default; Render returns at once while Visible is
            // false.
            Visible = true;
        }

        /// <summary>
        /// Starts rendering of information.
        /// </summary>
        public void BeginRender(CrossPlotBase Xplot)
        {
        }

        /// <summary>
        /// Renders the cross plot SelectionMarkers.
        /// </summary>
        /// <param name="Xplot">
        /// The cross plot object.
        /// </param>
        public void Render(CrossPlotBase Xplot)
        {
            if (!Visible)
                return;
            // The dark outline pen and the translucent fill colours are made once and shared by
            // every marker in this pass.
            using (Pen p = new Pen(Color.FromArgb(220, Color.Black), 2F))
            {
                // This starting colour is replaced for each marker by that marker's own
                // PointColour, so SelectionColor does not decide the fill here.
                Color ItemColor = Color.FromArgb(180, SelectionColor);
                Color borderColor = Color.FromArgb(130, Color.White);

                Xplot.MetaCanvas.SmoothingMode = SmoothingMode.AntiAlias; 
                // The markers are read from the owning plot's SelectionPoints, not from the items
                // held in this list.
                for (int i = 0; i <= Xplot.SelectionPoints.Count - 1; i++)
                {
                    ItemColor = Color.FromArgb(180, Xplot.SelectionPoints[i].PointColour);
                    System.Drawing.Point pixelP = Xplot.ChartToPixel (Xplot.SelectionPoints[i].Point.X,Xplot.SelectionPoints[i].Point.Y, true);

                    // The marker is centred on the pixel position by moving back half its size.
                    // For example, a size of 8 at pixel x 100 gives left 96.
                    int left = Convert.ToInt32(pixelP.X - (Xplot.SelectionPoints[i].PointSize/2.0));
                    int top = Convert.ToInt32(pixelP.Y - (Xplot.SelectionPoints[i].PointSize/2.0));

                    Rectangle rect = new Rectangle(left, top, Convert.ToInt32(Xplot.SelectionPoints[i].PointSize), Convert.ToInt32(Xplot.SelectionPoints[i].PointSize));
                    // A zero-sized rectangle is skipped, since LinearGradientBrush cannot be built
                    // on an empty rectangle.
                    if (rect.Width != 0 && rect.Height != 0)
                    {
                        using (LinearGradientBrush lgb = new LinearGradientBrush(rect, borderColor, ItemColor, LinearGradientMode.ForwardDiagonal))
                        {
                            // The outline is drawn before the fill, so the gradient fill covers
                            // the inner half of the two-pixel border.
                            Xplot.MetaCanvas.DrawEllipse(p, rect);
                            Xplot.MetaCanvas.FillEllipse(lgb, rect);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Ends the rendering of information.
        /// </summary>
        public void EndRender(CrossPlotBase Xplot)
        {
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return null;
        }
    }
}
