/*
 * Maps values from a source set to a target set, carrying a BiDirectional flag. GetMappedValue
 * looks up the result for one value.
 */
using System;

namespace IxteVio.Reference
{
    public interface IReferenceValueMap
    {
        IReferenceValueSet SourceSet
        {
            get;
        }

        IReferenceValueSet TargetSet
        {
            get;
        }

        Boolean BiDirectional
        {
            get;
        }

        IReferenceValue GetMappedValue(IReferenceValue refValue, bool retDefaultTargetValue);
    }
}
