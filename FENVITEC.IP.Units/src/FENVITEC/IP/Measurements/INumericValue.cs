/*
 * Extends IValue with getting, resetting and applying a NumericFormat.
 */
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Measurements
{
    public interface INumericValue : IValue
    {
        NumericFormat GetNumericFormat();
        void ResetNumericFormat();
        string ToString(NumericFormat format);
    }
}
