// Interim copy of 032's PointDrawingStyle (FENVITEC.IP.Charting), which is not in the build yet, with the
// styles that 032 and 045 name beyond 032's copy (None, Star, X, Bullseye, Line). Once 032 builds, these
// members move into its enum and this file goes.
namespace FENVITEC.IP.Charting
{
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
