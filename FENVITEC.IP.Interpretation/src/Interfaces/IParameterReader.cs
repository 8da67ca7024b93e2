/*
 * Declares per-zone parameter lookups that ParameterList forwards its getters to, returning either
 * a whole parameter or only its numeric value.
 */
using FENVITEC.IP.API;

namespace FENVITEC.IP.Interpretation.Interfaces
{
    public interface IParameterReader<TParamEnum>
    {
        IParameter GetParameter(int zoneIndex, TParamEnum parameterType);
        double GetParameterNumericValue(int zoneIndex, TParamEnum parameterType);
        double GetParameterNumericValue(int zoneIndex, TParamEnum parameterType, bool ignoreCurves);
    }
}
