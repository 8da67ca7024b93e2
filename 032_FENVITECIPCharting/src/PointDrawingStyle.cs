namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// Marker shapes for plotted points; the numbering starts at 1, not 0.
    /// </summary>
    public enum PointDrawingStyle
    {
        Circle = 1,
        Triangle = 2,
        Square = 3,
        Diamond = 4,
        Fracpole = 5,
        Propeller = 6,
        Breakout = 7,
        DITF = 8,
        Starhead = 9,
        Circle_hollow = 10,
        Diamond_hollow = 11,
        Triangle_hollow = 12,
        Umbrella = 13
    }
}
