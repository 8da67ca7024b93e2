/*
 * Creates IKingdomDataLink instances; each is IDisposable, so the caller must dispose it.
 */
namespace PRIRORA.IP.Kingdom.DataLink.Interfaces
{
    internal interface IKingdomDataLinkFactory
    {
        IKingdomDataLink CreateDataLink();
    }
}
