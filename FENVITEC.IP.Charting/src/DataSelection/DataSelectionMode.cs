/*
 * Tracks which edit a data selection is in: none, moving a vertex, adding a vertex, or moving the
 * area.
 */
namespace FENVITEC.IP.Charting.DataSelection
{
    public enum DataSelectionMode
    {
        None = 0,
        MovingVertex,
        AddingVertex,
        MovingArea
    }
}
