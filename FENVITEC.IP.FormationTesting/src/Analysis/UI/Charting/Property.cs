/*
 * Callback that takes a single double value and returns nothing.
 */
namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public delegate void Property(double value);
}
