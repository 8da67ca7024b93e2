namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// The marker of a cross plot's data points. Each Empty style is 4 above its filled style
    /// (see CrossPlotBase.SetupPointStyle).
    /// </summary>
    public enum PointStyle
    {
        Dot,
        Diamond,
        Star,
        Hexagon,
        Triangle,
        EmptyDiamond,
        EmptyStar,
        EmptyHexagon,
        Square,
        EmptySquare,
        EmptyTriangle,
        Cross,
        EmptyCross
    }
}
