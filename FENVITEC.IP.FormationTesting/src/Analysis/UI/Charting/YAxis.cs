/*
 * Enumerates three Y axis identifiers for charting: Y1, Y2 and Y3.
 */
namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public enum YAxis
    {
        Y1,
        Y2,
        Y3
    }
}
