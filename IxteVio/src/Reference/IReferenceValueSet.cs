/*
 * The values one catalog holds for one reference definition, with a default value and maps to
 * other sets. GetMap finds the map to a given target set, and GetValue looks up a value by its
 * string.
 */
using System;

namespace IxteVio.Reference
{
    public interface IReferenceValueSet : IComparable<IReferenceValueSet>
    {
        IReferenceCatalog Catalog
        {
            get;
        }

        IReferenceDefinition Definition
        {
            get;
        }

        string Description
        {
            get;
        }

        IReferenceValue DefaultValue
        {
            get;
        }

        IReferenceValue[] Values
        {
            get;
        }

        IReferenceValueMap[] Maps
        {
            get;
        }

        IReferenceValueMap GetMap(IReferenceValueSet targetSet);

        Boolean IsCaseSensitive();

        IReferenceValue GetValue(string strValue);
    }
}
