/*
 * Turns an output parameter's cutoff type into the matching per-cutoff result object, one concrete
 * class per type. The result is named with the parameter's LongName, not its ShortName. Only the
 * six listed types are handled. Any other type value throws ApplicationException, so adding a new
 * type to the enumeration without a case here makes every new cutoff for that parameter fail in
 * CutoffOutputParameter.GetCutoffOutputParameterValue.
 */
using System;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;

namespace FENVITEC.IP.CutoffSensitivity
{
    class CutoffOutputParameterValueFactory
    {
        internal static CutoffOutputParameterValue GetCutoffOutputParameterValue(ICutoffOutputParameter outputParam, float cutoffValue)
        {
            switch (outputParam.CutoffParamType)
            {
                case AppConstants.Cutoff.CutoffParameterType.CurveHeightAverage:
                    return new AverageCutoffOutputParameterValue(outputParam.LongName, cutoffValue);
                case AppConstants.Cutoff.CutoffParameterType.CurveHeightStandardWidth:
                    return new SWAverageCutoffOutputParameterValue(outputParam.LongName, cutoffValue);
                case AppConstants.Cutoff.CutoffParameterType.CurveHeightThickness:
                    return new ThicknessCutoffOutputParameterValue(outputParam.LongName, cutoffValue);
                case AppConstants.Cutoff.CutoffParameterType.CurveHeightThicknessStandardWidth:
                    return new SWThicknessCutoffOutputParameterValue(outputParam.LongName, cutoffValue);
                case AppConstants.Cutoff.CutoffParameterType.NetCurveHeightAverage:
                    return new NetAverageCutoffOutputParameterValue(outputParam.LongName, cutoffValue);
                case AppConstants.Cutoff.CutoffParameterType.NetGrossCurveHeightAverage:
                    return new NetGrossAverageCutoffOutputParameterValue(outputParam.LongName, cutoffValue);
                default:
                    throw new System.ApplicationException("CutoffParameterType Unrecognized");
            }
        }
    }
}
