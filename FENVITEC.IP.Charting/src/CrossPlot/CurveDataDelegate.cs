namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>Supplies the value of a cross plot axis at a sample of a well (in place of the axis curve).</summary>
    public delegate float CurveDataDelegate(int depthIndex);
}
