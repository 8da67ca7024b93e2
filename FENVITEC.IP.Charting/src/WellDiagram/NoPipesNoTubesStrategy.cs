/*
 * Sizing strategy that leaves the pipe segment width and tube scaling factor at zero, taking only
 * the casing and tube gap widths from the track width.
 */
namespace FENVITEC.IP.Charting.WellDiagram {
    internal class NoPipesNoTubesStrategy : WellDiagramHorizontalSizesStrategy {
        internal override void CalculateHorizontalSizes() {
            pipeRenderingSizes.BottomMarkerMargin = Unused;
            pipeRenderingSizes.PipeCasingWidth = PipeCasingWidth(boundaries);
            pipeRenderingSizes.PipeSegmentWidth = 0;
            tubeRenderingSizes.TubeGapWidth = TubeGapWidth(boundaries);
            tubeRenderingSizes.TubeScalingFactor = 0;
        }
    }
}
