/*
 * Enumerates a two-valued direction, Up or Down, in the events namespace.
 */
namespace FENVITEC.IP.FormationTesting.Events
{
    public enum Direction
    {
        Up,
        Down
    }
}
