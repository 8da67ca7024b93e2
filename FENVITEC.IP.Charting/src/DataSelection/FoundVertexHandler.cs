/*
 * Declares the callback that reports a found vertex by its index and its position.
 */
namespace FENVITEC.IP.Charting.DataSelection
{
    using System.Drawing;

    public delegate void FoundVertexHandler(int index, PointF pt);
}
