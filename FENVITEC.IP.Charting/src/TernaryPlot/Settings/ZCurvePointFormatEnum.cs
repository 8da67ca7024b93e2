/*
 * Chooses whether the Z curve drives point size, transparency or palette color.
 */
namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
    public enum ZCurvePointFormatEnum
    {
        Size,

        Transparency,

        Palette
    }
}
