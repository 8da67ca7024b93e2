/*
 * A named reference definition together with its value sets. GetSet picks the set that belongs to
 * one catalog, by catalog name.
 */
using System;

namespace IxteVio.Reference
{      
    public interface IReferenceDefinition : IComparable<IReferenceDefinition>
    {
        string Name
        {
            get;
        }

        string Description
        {
            get;
        }

        IReferenceValueSet[] Sets
        {
            get;
        }

        IReferenceValueSet GetSet(string catalogName);
    }
}
