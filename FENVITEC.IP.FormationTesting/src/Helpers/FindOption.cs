/*
 * Options for locating a value: the nearest one, the next smallest, or the next largest.
 */
namespace FENVITEC.IP.FormationTesting.Helpers
{
    public enum FindOption
    {
        Nearest,
        NextSmallest,
        NextLargest
    }
}
