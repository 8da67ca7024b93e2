namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>Points of array curves that a cross plot picks one by one (a window's selection).</summary>
    public class ArrayPointCollection
    {
    }
}
