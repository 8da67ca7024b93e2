/*
 * Lists the pressure units offered for a color grid overlay: psi, bar and MPa.
 */
namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public enum ColorGridOverlayPressureUnits
    {
        psi,
        bar,
        MPa,
    }
}
