/*
 * Lists the three vertical placements for a chart annotation, numbered 0 to 2.
 */
namespace FENVITEC.IP.Charting.ChartFactory
{
    public enum AnnotationVerticalAlignment
    {
        Above = 0,
        Center = 1,
        Below = 2
    }
}
