/*
 * A name and version pair that implements the non-generic IComparable, unlike the generic
 * IComparable used by the other IIdentity interfaces.
 */
using System;

namespace IxteVio.Reference
{
    public interface IIdentity : IComparable
    {
        String Name
        {
            get;
        }

        String Version
        {
            get;
        }
    }
}
