/*
 * Picks the horizontal sizing strategy for a well diagram and runs it, passing along the boundary,
 * the items to render, the display mode and the pipe and tube size objects.
 */
using System.Collections.Generic;
using System.Drawing;
using FENVITEC.IP.Charting.WellDiagram;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.Charting.WellDiagram
{
    internal static class WellDiagramHorizontalSizesStrategyHelper
    {
        internal static void CalculateHorizontalSizes(Rectangle boundaries, List<IDrilledSection> drilledHolesToRender, List<IPipe> pipesToRender, List<ITube> tubesToRender, HorizontalDisplayMode horizontalDisplay, PipeRenderingSizes pipeRenderingSizes, TubeRenderingSizes tubeRenderingSizes)
        {
            WellDiagramHorizontalSizesStrategy strategyToUse;
            // Proportional scaling is used whenever any pipes, holes or tubes exist; the
            // no-pipes-no-tubes strategy only when all three lists are empty.
            if (pipesToRender.Count > 0 || drilledHolesToRender.Count > 0)
            {
                strategyToUse = new ProportionalScalingStrategy();
            }
            else if (drilledHolesToRender.Count == 0 && tubesToRender.Count == 0)
            {
                strategyToUse = new NoPipesNoTubesStrategy();
            }
            else
            {
                strategyToUse = new ProportionalScalingStrategy();
            }

            strategyToUse.Initialise(boundaries, drilledHolesToRender, pipesToRender, tubesToRender, horizontalDisplay, pipeRenderingSizes, tubeRenderingSizes, 0);
            // Runs after Initialise has given the strategy its inputs.
            strategyToUse.CalculateHorizontalSizes();
        }

       
    }
}
