/*
 * A comparable name-and-version pair, returned by the metamodel service, models and entity groups.
 */
using System;

namespace IxteVio.Metamodel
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
