/*
 * A named, versioned catalog of reference value sets. GetSet fetches one set by the name of its
 * reference definition.
 */
using System;

namespace IxteVio.Reference
{
    public interface IReferenceCatalog : IComparable<IReferenceCatalog>
    {
        string Name
        {
            get;
        }

        IReferenceValueSet[] Sets
        {
            get;
        }

        IReferenceValueSet GetSet(string refDefinitionName);

        string Version
        {
            get;
        }

        string Description
        {
            get;
        }
    }
}
