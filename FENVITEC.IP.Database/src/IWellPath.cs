/*
 * One well path point as X and Y offsets.
 */
namespace FENVITEC.IP.Database
{
    public interface IWellPath
    {
        double OffsetX { get; }
        double OffsetY { get; }
    }
}
