/*
 * One string value within a reference value set, with a description. GetMappedValue takes a target
 * set and a retDefaultTargetValue flag, the same flag that IReferenceValueMap.GetMappedValue
 * takes.
 */
using System;

namespace IxteVio.Reference
{
    public interface IReferenceValue : IComparable<IReferenceValue>
    {
        IReferenceValueSet Set
        {
            get;
        }

        string Value
        {
            get;
        }

        string Description
        {
            get;
        }

        IReferenceValue GetMappedValue(IReferenceValueSet refValueSet, 
                                       bool retDefaultTargetValue);
    }
}
