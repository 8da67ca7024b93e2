/*
 * A comparable name-and-version pair, returned by IUnitService.CatalogIdentities.
 */
using System;

namespace IxteVio.Unit
{
    public interface IIdentity : IComparable<IIdentity>
    {
        string Name
        {
            get;
        }

        string Version
        {
            get;
        }
    }
}
