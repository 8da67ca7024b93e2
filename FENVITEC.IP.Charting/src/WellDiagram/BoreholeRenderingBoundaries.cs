/*
 * Builds the three rectangles used to draw a drilled hole section: the interior, the left casing
 * and the right casing. Each constructor works out a left edge, a width and pixel positions for
 * the top and bottom, then passes them to SetRenderingBoundaries, which rounds the positions and
 * lays out the rectangles. The first constructor measures width in equal segments of holeWidth.
 * The second centres the hole inside the largest diameter at a proportional scale. Casing
 * thickness is zero in both, so the two casing rectangles have no width.
 */
using System.Drawing;

namespace FENVITEC.IP.Charting.WellDiagram {
    internal class BoreholeRenderingBoundaries : ISectionRenderingBoundaries {
        public delegate float ConvertDepthToVerticalPosition(double depth);

        internal const int SegmentsPerPipe = 2;

        /// <summary>
        /// Segment layout. Example: drilledSectionIndex 1, holeWidth 10.4 and casingOffset 3 give
        /// left = round(10.4) + 3 = 13. With cylinderCount 4 and one extra segment, that is 3
        /// larger pipes, so 3*2+1 = 7 segments and pipeWidth = round(72.8) = 73.
        /// </summary>
        public BoreholeRenderingBoundaries(int casingOffset, int cylinderCount, 
            int drilledSectionIndex, double topDepth, double bottomDepth, double holeWidth
            , ConvertDepthToVerticalPosition convertDepthToVerticalPosition, int absoluteTop, int absoluteBottom, int innerMostPipeExtraSegments) {
            // Width relevant variables
            var left = (int) System.Math.Round(drilledSectionIndex*holeWidth, System.MidpointRounding.AwayFromZero) + casingOffset;
            var higherDiameteredPipes = cylinderCount - drilledSectionIndex;
            var pipeSegments = (higherDiameteredPipes*SegmentsPerPipe)+innerMostPipeExtraSegments;
            var pipeWidth = (int) System.Math.Round(pipeSegments*holeWidth, System.MidpointRounding.AwayFromZero);

            // height relevant variables
            var positionForTopDepth = convertDepthToVerticalPosition(topDepth);
            var positionForBottomDepth = convertDepthToVerticalPosition(bottomDepth);
            // Ordered with min and max so that a reversed depth mapping still gives a non-negative
            // height, then clamped to the track.
            var top = System.Math.Max(System.Math.Min(positionForTopDepth, positionForBottomDepth), absoluteTop);
            var bottom = System.Math.Min(System.Math.Max(positionForTopDepth, positionForBottomDepth), absoluteBottom);
            var pipeThickness = 0;

            SetRenderingBoundaries(left, pipeWidth, pipeThickness,
                top, bottom);
        }

        
        /// <summary>
        /// Proportional layout. The hole is centred in the largest diameter. Example: largest 20,
        /// hole 12 and scale 5 give left = round(4*5) = 20 plus leftOffset, and a width of 60.
        /// </summary>
        public BoreholeRenderingBoundaries(double proportionalScale,
            double largestDiameter, double holeDiameter,
            double topDepth, double bottomDepth,
            ConvertDepthToVerticalPosition convertDepthToVerticalPosition, 
            int absoluteTop, int absoluteBottom, int leftOffset = 0) {
            var left = (int)System.Math.Round((largestDiameter - holeDiameter) / 2 *
                proportionalScale, System.MidpointRounding.AwayFromZero) + leftOffset;
            // The cast truncates toward zero, whereas the left edge is rounded away from zero.
            var holeWidth = (int)(holeDiameter*proportionalScale);
            var pipeThickness = 0;

            // Each end is clamped to the track on its own, with no reordering of top and bottom.
            SetRenderingBoundaries(left, holeWidth, pipeThickness, 
                System.Math.Max(convertDepthToVerticalPosition(topDepth), absoluteTop),
                System.Math.Min(convertDepthToVerticalPosition(bottomDepth), absoluteBottom));

        }

        /// <summary>
        /// Both positions are rounded away from zero. Every rectangle gets height + 1, so a section
        /// whose top and bottom round to the same row still covers one pixel. Example: left 20,
        /// width 60 and thickness 0 give an interior at X 21 with width 58 (Right 79), a right
        /// casing at X 80 with width 0, and an ExteriorWidth of 80 - 20 + 1 = 61.
        /// </summary>
        private void SetRenderingBoundaries(int left, int pipeWidth, int pipeThickness, float topPosition, float bottomPosition) {
            const int offset = 1;
            const int extraWidth = 1;
            var top = (int) System.Math.Round(topPosition, System.MidpointRounding.AwayFromZero);
            var bottom = (int) System.Math.Round(bottomPosition, System.MidpointRounding.AwayFromZero);
            var height = bottom - top;

            // setup interior boundary
            InteriorBoundary = new Rectangle(left
                                      + pipeThickness
                                      + offset,
                top,
                pipeWidth - (pipeThickness * 2)
                - offset - offset,
                height + extraWidth);

            LeftCasingBoundary = new Rectangle(left, top, pipeThickness, height + extraWidth);

            // The right casing starts one pixel past the interior, which mirrors the one-pixel
            // offset on the left.
            RightCasingBoundary = new Rectangle(InteriorBoundary.Right + 1, top, pipeThickness, height + extraWidth);
        }

        public Rectangle InteriorBoundary { get; private set; }
        public Rectangle LeftCasingBoundary { get; private set; }
        public Rectangle RightCasingBoundary { get; private set; }

        /// <summary>
        /// This spans from the outer edge of the left casing to the outer edge of the right casing,
        /// inclusive, and is clamped at zero when the rectangles cross.
        /// </summary>
        public int ExteriorWidth {
            get { return System.Math.Max(0, (RightCasingBoundary.Right - LeftCasingBoundary.Left) + 1); }
        }
    }
}
