namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// Marker shapes for plotted points; the numbering starts at 1, not 0 (None draws no marker).
    /// </summary>
    public enum PointDrawingStyle
    {
        None = 0,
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
        Umbrella = 13,
        Star = 14,
        X = 15,
        Bullseye = 16,
        Line = 17
    }
}
