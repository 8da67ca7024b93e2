/*
 * Builds a Callemex entity of type T from a string through a caller-supplied populate callback.
 */
using Callemex.Data.Objects;

namespace PRIRORA.IP.Kingdom.DataLink.Interfaces
{
    public interface IKingdomEntityPopulator
    {
        T Populate<T>(string value, System.Action<T, string> populateHandler) where T : class, ICallemexEntity;
    }
}
