/*
 * Pixel sizes that a sizing strategy fills in for drawing pipes. The constructor sets four of them
 * to zero, and InnerMostPipeExtraSegments starts at the default of zero.
 */
namespace FENVITEC.IP.Charting.WellDiagram {
    internal class PipeRenderingSizes {
        public PipeRenderingSizes() {
            this.BottomMarkerMargin = 0;
            this.PipeCasingWidth = 0;
            this.PipeSegmentWidth = 0;
            this.RightHandNarrowWidth = 0;
        }

        public int BottomMarkerMargin { get; set; }
        public int PipeCasingWidth { get; set; }
        public double PipeSegmentWidth { get; set; }
        public int RightHandNarrowWidth { get; set; }

        public int InnerMostPipeExtraSegments { get; set; }
    }
}
