/*
 * Sets whether a point marker is filled then outlined, outlined then filled, or only outlined.
 */
namespace FENVITEC.IP.Charting
{
    public enum PointDrawingOrder
    {
        FillOutline = 0,
        OutlineFill = 1,
        OutlineOnly = 2
    }
}
