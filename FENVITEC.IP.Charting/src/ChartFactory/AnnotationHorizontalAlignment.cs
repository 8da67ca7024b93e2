/*
 * Lists the three horizontal placements for a chart annotation, numbered 0 to 2.
 */
namespace FENVITEC.IP.Charting.ChartFactory
{
    public enum AnnotationHorizontalAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
