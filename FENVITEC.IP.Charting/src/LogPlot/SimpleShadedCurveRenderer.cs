using FENVITEC.IP.API;
using System.Drawing;

namespace FENVITEC.IP.Charting.LogPlot
{
    /// <summary>
    /// A class for plotting simple shaded curve renderings.
    /// </summary>
    public class SimpleShadedCurveRenderer : TrackElementPlotter
    {
        private SimpleShadedCurveRendererSettings settings;

        public SimpleShadedCurveRenderer(TrackElementPlotterSettings trackSettings, SimpleShadedCurveRendererSettings settings)
            : base(trackSettings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Render the simple shaded curve plot.
        /// </summary>
        public override void Draw()
        {
            // A missing palette file falls back to greyscale through the cache, so palette is
            // never null.
            int[] palette = settings.PaletteCache.GetPaletteValuesFromFile(settings.Palette);

            double topCurveDepth = this.settings.RenderCurve.CurveSet.DepthCurve.TopDepth;
            double bottomCurveDepth = this.settings.RenderCurve.CurveSet.DepthCurve.BottomDepth;

            double previousDepth = double.NaN;
            double value = 0;

            // Draw along the height of the rectangle specified
            for (int depthY = this.settings.BoundaryToFill.Top; depthY < this.settings.BoundaryToFill.Bottom; depthY++)
            {
                // Calculate depth for the specified y position
                double depth = base.CalculateDepthForYPosition(depthY);

                bool isVisible = depth >= topCurveDepth && depth <= bottomCurveDepth;

                if (!isVisible)
                {
                    continue;
                }

                // Adjacent rows that map to the same depth reuse the last value instead of looking
                // it up again.
                if (previousDepth != depth)
                {
                    // If this depth is different from the last, get the value at that depth.
                    int curveIndex = this.settings.RenderCurve.CurveSet.DepthCurve.GetIndex(depth);
                    // The dimension argument selects which column of the curve to sample.
                    value = this.settings.RenderCurve.Value(curveIndex, this.settings.CurveXDimension, 1, this.settings.RenderCurve.CurveSet.ID);
                }

                // -999 is treated as "no value", so those rows are left unpainted.
                if (value != -999)
                {
                    // Get a color from the palette specified for the amplitude
                    Color color = PaletteHelper.GetColorFromPalette(palette, value, this.settings.PaletteMinimum, this.settings.PaletteMaximum);

                    // Fill the rectangle in with that color.
                    using (Brush brush = new SolidBrush(color))
                    {
                        //to prevent the thin line, we are using a big rectangle,
                        Rectangle rect = new Rectangle(
                                            settings.BoundaryToFill.X - 1,
                                            depthY, settings.BoundaryToFill.Width + 1,
                                            1);
                        this.canvas.FillRectangle(brush, rect);

                    }
                }

                // Updated even for -999 rows so the next row can reuse the lookup; rows skipped as
                // not visible do not update it.
                previousDepth = depth;
            }
        }
    }

    /// <summary>
    /// A class to represent the settings required to render a <see cref="SimpleShadedCurveRenderer"/> plot.
    /// </summary>
    public class SimpleShadedCurveRendererSettings
    {
        /// <summary>
        /// The curve to render.
        /// </summary>
        public ICurve RenderCurve { get; set; }

        /// <summary>
        /// The curve midpoint values dimension to render.
        /// </summary>
        public int CurveXDimension { get; set; }

        /// <summary>
        /// The rectangle that specifies the allowable render area.
        /// </summary>
        public Rectangle BoundaryToFill { get; set; }

        /// <summary>
        /// The name of the color palette to use.
        /// </summary>
        public string Palette { get; set; }

        /// <summary>
        /// The minimum value for the palette.
        /// </summary>
        public double PaletteMinimum { get; set; }

        /// <summary>
        /// The maximum value for the palette.
        /// </summary>
        public double PaletteMaximum { get; set; }

        /// <summary>
        /// The cache for loading color palettes.
        /// </summary>
        public PaletteCache PaletteCache { get; set; }
    }
}
