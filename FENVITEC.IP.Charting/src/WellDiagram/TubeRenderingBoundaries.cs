/*
 * Works out the pixel rectangles for drawing a tube on the well diagram: its left wall, hollow
 * interior and right wall over one depth range. The constructor scales the tube width and wall
 * thickness and converts both depths to vertical positions through the supplied delegate. It then
 * clamps those positions to the absolute top and bottom before building the three rectangles.
 * ExteriorWidth is derived from the two wall rectangles.
 */
using System;
using System.Drawing;
using FENVITEC.IP.Core.Utilities;

namespace FENVITEC.IP.Charting.WellDiagram
{
    internal class TubeRenderingBoundaries : ISectionRenderingBoundaries
    {
        #region Constructor

        public TubeRenderingBoundaries(double proportionalScale, int tubeLeft, int tubeGapWidth,
            double tubeScalingFactor, double tubeWidth, double tubeThickness, double topDepth,
            double bottomDepth, ConvertDepthToVerticalPosition convertDepthToVerticalPosition,
            int absoluteTop, int absoluteBottom)
        {
            // Split views will chage in scale, so we need to scale our verticals between those projected
            // between arbitrary values. 
            tubeWidth *= tubeScalingFactor;
            tubeThickness *= tubeScalingFactor;

            int interiorLeft = tubeLeft + tubeGapWidth;
            // Wall thickness is truncated to whole pixels, so a scaled thickness under one pixel
            // becomes 0.
            int casingThickness = (int)(tubeThickness * proportionalScale);
            // Despite the name, this is the full tube width in pixels including the gap. For
            // example, width 10 at scale 2 with gap 3 gives floor(20 + 3) = 23.
            int exteriorLeft = (int)Math.Floor(tubeWidth * proportionalScale + tubeGapWidth);
            // Removes both walls and the gap. Continuing the example with thickness 1: 23 - 2 - 3
            // = 18.
            int interiorWidth = exteriorLeft - casingThickness * 2 - tubeGapWidth;

            // Clamping keeps the tube inside the drawable band. The Min/Max in the call below also
            // handles a delegate that maps deeper depths to smaller positions.
            float tubeTopPosition = Math.Max(convertDepthToVerticalPosition(topDepth), absoluteTop);
            float tubeBottomPosition = Math.Min(convertDepthToVerticalPosition(bottomDepth), absoluteBottom);

            // Now we will set the rectangles that we will use to render our casing sides & our hollow.
            SetCasingBoundaries(interiorLeft, casingThickness, interiorWidth,
                Math.Min(tubeTopPosition, tubeBottomPosition), Math.Max(tubeTopPosition, tubeBottomPosition));
        }

        
        #endregion
        #region Methods
        private void SetCasingBoundaries(int left, int thickness, int interiorWidth, float topPosition, float bottomPosition)
        {
            // Rounding away from zero makes a .5 position round to the larger pixel row.
            int curveRangeTop = (int) Math.Round(topPosition, MidpointRounding.AwayFromZero);
            int curveRangeBottom = (int) Math.Round(bottomPosition, MidpointRounding.AwayFromZero);

            int curveRange = curveRangeBottom - curveRangeTop;
            // The interior starts one pixel past the left wall and is two pixels narrower. Height
            // is range + 1 so both the top and bottom rows are included.
            InteriorBoundary = new Rectangle(left + thickness + 1,
                curveRangeTop,
                interiorWidth - 2,
                curveRange + 1);
            LeftCasingBoundary = new Rectangle(left,
                curveRangeTop,
                thickness,
                curveRange + 1);
            // Continuing the example with left 5: the interior is at x = 7 with width 16, so the
            // right wall starts at 23 and ends at 24.
            RightCasingBoundary = new Rectangle(InteriorBoundary.Right,
                curveRangeTop,
                thickness,
                curveRange + 1);
        }
        #endregion
        #region Properties
        public Rectangle InteriorBoundary { get; private set; }
        public Rectangle LeftCasingBoundary { get; private set; }
        public Rectangle RightCasingBoundary { get; private set; }

        public int ExteriorWidth
        {
            // In the example this is 24 - 5 + 1 = 20. Clamping to 0 keeps an inverted layout from
            // giving a negative width.
            get { return Math.Max(0, (RightCasingBoundary.Right - LeftCasingBoundary.Left + 1)); }
        }
        #endregion
        /// <summary>
        /// Maps a depth to a vertical pixel position on the current view.
        /// </summary>
        public delegate float ConvertDepthToVerticalPosition(double depth);
    }
}
