/*
 * Gives the direction of a chart zoom step: in or out.
 */
namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public enum ZoomDirection
    {
        In,
        Out
    }
}
