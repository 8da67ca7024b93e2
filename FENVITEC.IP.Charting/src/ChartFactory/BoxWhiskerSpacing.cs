/*
 * Gives three box-and-whisker spacing levels, with values 60, 70 and 80.
 */
namespace FENVITEC.IP.Charting.ChartFactory
{
    public enum BoxWhiskerSpacing
    {
        Loose= 60,
        Normal = 70,
        Tight = 80
    }
}
