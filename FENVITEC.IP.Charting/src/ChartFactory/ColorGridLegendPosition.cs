/*
 * Names where a color grid legend goes: nowhere, left or right.
 */
namespace FENVITEC.IP.Charting.ChartFactory
{
    public enum ColorGridLegendPosition
    {
        None,
        Left,
        Right
    }
}
