/*
 * A named byte buffer with a separate Size value; IDatabaseAccess.SetCurrentUserObjects takes a
 * sequence of these.
 */
namespace FENVITEC.IP.Database
{
    public interface IBinaryObject
    {
        string Name { get; }
        long Size { get; }
        byte[] Buffer { get; }
    }
}
