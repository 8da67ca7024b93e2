/*
 * Draws each data point as a solid rectangle of its colour and records the point's raw value for
 * every pixel it covers. The base renderer drives it: UpdateRowState decides when a row may be
 * drawn, and ProcessDataPoint paints one point and marks it finished.
 */
using System.Drawing;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    using FENVITEC.IP.ImageAnalysis.Tools;
    using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;

    public class BlockRenderer : DataPointRenderer
    {
        private double pixelHeightMultiplier = 1;

        public BlockRenderer(PointStream dataStream, Tools.ToolDrawingSettings settings, Tools.Tool tool, double minValue, double maxValue)
            : base(dataStream, settings, tool, minValue, maxValue)
        {
        }

        public double PixelHeightMultiplier
        {
            get { return pixelHeightMultiplier; }
            set { pixelHeightMultiplier = value; }
        }

        /// <summary>
        /// A pending row becomes ready in two cases: once the stream is closed, so short rows are
        /// still drawn, or once the row holds exactly ActualPointsPerRow points. Otherwise it stays
        /// pending for a later pass.
        /// </summary>
        internal override void UpdateRowState(PointRow row)
        {
            if (row.State == PointRowState.Pending)
            {
                if (this.dataStream.State == PointStreamState.Closed)
                {
                    row.State = PointRowState.Ready;
                }
                else if (row.Points.Count == this.dataStream.ActualPointsPerRow)
                {
                    row.State = PointRowState.Ready;
                }
            }
        }

        protected override bool ProcessDataPoint(DataPoint dataPoint)
        {
            // Use area for block, working from top to bottom, left to right
            Rectangle area = dataPoint.Area;
            // The drawn height is the point's height scaled by PixelHeightMultiplier. With Top 10,
            // height 4 and a multiplier of 1.5, rows 10 to 15 are written. Rows below the bitmap's
            // bottom are skipped by the write helpers.
            for (int y = area.Top; y < area.Top + (area.Bottom - area.Top) * pixelHeightMultiplier; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    WritePixel(x, y, dataPoint.Color);
                    WriteRawValue(x, y, dataPoint.RawValue);
                }
                if (this.toolDrawingSettings.ToolSettings.RenderStyle == Tool.RenderStyles.Clear)
                {
                    // The Clear style outlines the block with white columns just left of Left and
                    // at Right, which is exclusive. A block starting at x 0 has its left border
                    // wrapped to the bitmap's last column.
                    WritePixel(area.Left - 1, y, white);
                    WritePixel(area.Right, y, white);
                }
            }

            dataPoint.State = DataPointState.Finished;

            return true;
        }
    }
}
