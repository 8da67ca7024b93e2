/*
 * Abstract base for the horizontal sizing strategies. Initialise stores the track rectangle, the
 * lists to draw and the two size objects shared with the caller. CalculateHorizontalSizes in a
 * subclass then writes into those objects, so Initialise must run first. Static helpers derive the
 * casing and gap widths from the track width and find the narrowest bore or hole.
 */
using System.Collections.Generic;
using System.Drawing;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.Charting.WellDiagram {
    internal abstract class WellDiagramHorizontalSizesStrategy {
        protected const int MaximumInnerMostPipeExtraSegmentsToAdd = 3;
        protected const int Unused = 0;
        protected const int CasingMargin = 2;
        /// <summary>
        /// Example for a track 400 pixels wide: pipe casing ceil(14) = 14, tube casing ceil(9) = 9,
        /// tube gap floor(10) = 10.
        /// </summary>
        protected const double PipeCasingWidthFactor = 0.035;
        protected const double TubeCasingWidthFactor = 0.0225;
        protected const double TubeGapWidthFactor = 0.025;
        protected Rectangle boundaries;
        protected List<IDrilledSection> boreholesToRender;
        protected List<IPipe> pipesToRender;
        protected List<ITube> tubesToRender;
        protected HorizontalDisplayMode horizontalDisplay;
        protected PipeRenderingSizes pipeRenderingSizes;
        protected TubeRenderingSizes tubeRenderingSizes;
        protected double trackWidthScale;
        internal abstract void CalculateHorizontalSizes();


        internal void Initialise(Rectangle boundaries,
            List<IDrilledSection> drilledHolesToRender, List<IPipe> pipesToRender,
            List<ITube> tubesToRender, HorizontalDisplayMode horizontalDisplay,
            PipeRenderingSizes pipeRenderingSizes, TubeRenderingSizes tubeRenderingSizes,
            double scale) {
            this.boundaries = boundaries;
            boreholesToRender = drilledHolesToRender;
            this.pipesToRender = pipesToRender;
            this.tubesToRender = tubesToRender;
            this.horizontalDisplay = horizontalDisplay;
            // The size objects are held by reference, so the subclass writes its results straight
            // into the caller's instances.
            this.pipeRenderingSizes = pipeRenderingSizes;
            this.tubeRenderingSizes = tubeRenderingSizes;
            trackWidthScale = scale;
        }

        protected static int PipeCasingWidth(Rectangle boundaries) {
            return (int) System.Math.Ceiling(boundaries.Width*PipeCasingWidthFactor);
        }

        protected static int TubeCasingWidth(Rectangle boundaries) {
            return (int) System.Math.Ceiling(boundaries.Width*TubeCasingWidthFactor);
        }

        protected static int TubeGapWidth(Rectangle boundaries) {
            return (int) System.Math.Floor(boundaries.Width*TubeGapWidthFactor);
        }

        /// <summary>
        /// Returns NaN for an empty sequence, otherwise the smallest inside diameter.
        /// </summary>
        protected static double GetNarrowestPipeInsideDiameter(IEnumerable<IPipe> pipes) {
            double result = double.NaN;
            foreach (var pipe in pipes) {
                if (double.IsNaN(result) || pipe.InsideDiameter < result) {
                    result = pipe.InsideDiameter;
                }
            }
            return result;
        }


        /// <summary>
        /// Returns NaN when there are no sections, otherwise the smallest outside diameter.
        /// </summary>
        protected static double GetNarrowestHoleDiameter(IEnumerable<IDrilledSection> drilledSections) {
            double result = double.NaN;
            foreach (var drilledSection in drilledSections) {
                if (double.IsNaN(result) || drilledSection.OutsideDiameter < result) {
                    result = drilledSection.OutsideDiameter;
                }
            }
            return result;
        }
    }
}
