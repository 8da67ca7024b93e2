/*
 * Proportional sizing strategy. It takes the pipe casing width and bottom marker margin from the
 * track width, then decides whether the tubes must shrink to fit the narrowest pipe bore or hole.
 */
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.Charting.WellDiagram {
    internal class ProportionalScalingStrategy : WellDiagramHorizontalSizesStrategy {
        
        /// <summary>
        /// Example: a narrowest bore of 6 and tubes totalling 8 give a scaling factor of 0.75 and
        /// no gap. With no tubes, or with no bore found, the scaling factor is 1 and the normal gap
        /// is used.
        /// </summary>
        internal override void CalculateHorizontalSizes() {
            pipeRenderingSizes.PipeSegmentWidth = 0;
            pipeRenderingSizes.PipeCasingWidth = PipeCasingWidth(boundaries);
            pipeRenderingSizes.BottomMarkerMargin = pipeRenderingSizes.PipeCasingWidth + CasingMargin;


            var tubeCount = tubesToRender.Count;
            var narrowestPipeInside = GetNarrowestPipeInsideDiameter(pipesToRender);
            var narrowestHole = GetNarrowestHoleDiameter(boreholesToRender);
            // Any comparison with NaN is false, so when there are no pipes a hole diameter does
            // not replace the NaN bore.
            if (!double.IsNaN(narrowestHole) && narrowestHole < narrowestPipeInside)
            {
                narrowestPipeInside = narrowestHole;
            }
            if (tubeCount > 0 && !double.IsNaN(narrowestPipeInside)) {
                int numStrings;
                var allTubesWidth = this.AllTubesWidth(out numStrings);


                if (narrowestPipeInside < allTubesWidth) { // we would not fit them all in,
                    tubeRenderingSizes.TubeScalingFactor = narrowestPipeInside / allTubesWidth;
                    tubeRenderingSizes.TubeGapWidth = 0;
                } else {
                    tubeRenderingSizes.TubeScalingFactor = 1;
                    tubeRenderingSizes.TubeGapWidth = TubeGapWidth(boundaries);
                }
            } else {
                tubeRenderingSizes.TubeScalingFactor = 1;
                tubeRenderingSizes.TubeGapWidth = TubeGapWidth(boundaries);
            }
        }


        /// <summary>
        /// Each tube whose top differs from the previous tube's bottom adds its outside diameter
        /// and counts as a new string. Example: tubes 0–100 OD 3, 100–200 OD 2.5 and 0–150 OD 2
        /// give a total of 5 and 2 strings.
        /// </summary>
        private double AllTubesWidth(out int numStrings) {
            var result = 0d;

            var topDepth = -1d; // assume we will not have one at -1
            numStrings = 0;
            foreach (var tube in this.tubesToRender) { // add up all of our tube widths
                if (tube.TopDepth != topDepth) {
                    result += tube.OutsideDiameter;
                    numStrings++;
                }
                topDepth = tube.BottomDepth;
            }
            return result;
        }

    }
}
