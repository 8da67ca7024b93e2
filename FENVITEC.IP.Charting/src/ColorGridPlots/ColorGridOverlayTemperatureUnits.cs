/*
 * Lists the two temperature units, F and C, offered for a color grid overlay.
 */
namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public enum ColorGridOverlayTemperatureUnits
    {
        F,
        C,
    }
}
