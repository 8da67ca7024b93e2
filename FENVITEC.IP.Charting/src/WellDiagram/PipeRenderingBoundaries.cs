/*
 * Builds the interior and casing rectangles for a pipe at proportional scale. The pipe is centred
 * within the widest pipe, and its width and wall thickness are scaled and truncated to pixels. The
 * top and bottom are clamped to the track and then ordered before SetRenderingBoundaries rounds
 * them and lays out the left casing, the interior and the right casing side by side.
 */
using System.Drawing;

namespace FENVITEC.IP.Charting.WellDiagram {
    internal class PipeRenderingBoundaries : ISectionRenderingBoundaries {
        public delegate float ConvertDepthToVerticalPosition(double depth);

        internal const int SegmentsPerPipe = 2;

        public PipeRenderingBoundaries(double proportionalScale,
            double widestPipeWidth, double pipeWidth, double pipeThickness,
            double topDepth, double bottomDepth,
            ConvertDepthToVerticalPosition convertDepthToVerticalPosition, int absoluteTop, int absoluteBottom, int leftOffset = 0) {
            // Example: widest 20, pipe 10, thickness 1 and scale 4 give left 20, width 40 and
            // thickness 4. The interior is then X 25 with width 30, the right casing X 56 to 60,
            // and the ExteriorWidth 41.
            var left = (int)System.Math.Round((widestPipeWidth - pipeWidth) / 2d *
                proportionalScale, System.MidpointRounding.AwayFromZero) + leftOffset;
            var pipeBoundaryWidth = (int)(pipeWidth*proportionalScale);
            var thickness = (int) (pipeThickness*proportionalScale);
            var top = System.Math.Max(convertDepthToVerticalPosition(topDepth), absoluteTop);
            var bottom = System.Math.Min(convertDepthToVerticalPosition(bottomDepth), absoluteBottom);

            // Ordering after clamping keeps the height non-negative when the depth mapping runs
            // upward.
            SetRenderingBoundaries(left, pipeBoundaryWidth, thickness,
                System.Math.Min(top, bottom), System.Math.Max(top, bottom));
        }
        
        //Handles zero length pipes
        private void SetRenderingBoundaries(int left, int pipeWidth, int pipeThickness, float topPosition, float bottomPosition) {
            // The one-pixel offsets sit between each casing and the interior, and the extra row
            // keeps zero-height pipes visible.
            const int offset = 1;
            const int extraWidth = 1;
            var top = (int) System.Math.Round(topPosition, System.MidpointRounding.AwayFromZero);
            var bottom = (int) System.Math.Round(bottomPosition, System.MidpointRounding.AwayFromZero);
            var height = bottom - top;

            // interior boundary (where other pipes are rendered)
            InteriorBoundary = new Rectangle(left
                                        + pipeThickness
                                        + offset,
                top,
                pipeWidth - (pipeThickness*2)
                    - offset - offset,
                height + extraWidth);

            // left boundary (pipe)
            LeftCasingBoundary = new Rectangle(left, top, pipeThickness, height + extraWidth);


            // right boundary (pipe)
            RightCasingBoundary = new Rectangle(InteriorBoundary.Right + 1, top, pipeThickness, height + extraWidth);
        }

        public Rectangle InteriorBoundary { get; private set; }
        public Rectangle LeftCasingBoundary { get; private set; }
        public Rectangle RightCasingBoundary { get; private set; }

        public int ExteriorWidth {
            get { return System.Math.Max(0, (RightCasingBoundary.Right - LeftCasingBoundary.Left) + 1); }
        }
    }
}
