/*
 * Selects which axes a zoom acts on: both, X only, or Y only.
 */
namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public enum ZoomAxis
    {
        Both,
        XAxis,
        YAxis
    }
}
