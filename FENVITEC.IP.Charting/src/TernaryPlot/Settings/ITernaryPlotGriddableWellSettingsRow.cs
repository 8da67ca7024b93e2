/*
 * Read-only row in a ternary plot well grid. It holds the well, whether its data is shown, the
 * zone set, and the name, minimum and maximum text for curves A, B, C and Z.
 */
namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
    /// <summary>
    /// Interface for row of our Griddable well settings.
    /// </summary>
    public interface ITernaryPlotGriddableWellSettingsRow
    {
        string WellIdentity { get; }
        bool   ShowData     { get; }

        string ACurveName   { get; }
        string ACurveMin    { get; }
        string ACurveMax    { get; }

        string BCurveName   { get; }
        string BCurveMin    { get; }
        string BCurveMax    { get; }

        string CCurveName   { get; }
        string CCurveMin    { get; }
        string CCurveMax    { get; }

        string ZCurveName   { get; }
        string ZCurveMin    { get; }
        string ZCurveMax    { get; }

        string ZoneSetName { get; }
    }
}
