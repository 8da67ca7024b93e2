/*
 * Names the chart interaction modes: zoom, draw, or neither of them.
 */
namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public enum ChartMode
    {
        Zoom,
        Draw,
        None
    }
}
