/*
 * Describes one curve in a group input: its id and its array sizes in X and Y.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    public interface IGroupCurveInput
    {
        int CurveId { get; }

        int MaxX { get; }

        int MaxY { get; }
    }
}
