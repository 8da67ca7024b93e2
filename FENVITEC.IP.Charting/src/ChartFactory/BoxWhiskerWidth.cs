/*
 * Gives three box-and-whisker widths, 60, 120 and 240, each double the last.
 */
namespace FENVITEC.IP.Charting.ChartFactory
{
    public enum BoxWhiskerWidth
    {
        Narrow = 60,
        Normal = 120,
        Wide = 240
    }
}
