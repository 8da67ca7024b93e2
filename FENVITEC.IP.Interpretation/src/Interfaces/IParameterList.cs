using System;
using System.Collections.Generic;
using FENVITEC.IP.Interpretation.Attributes;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Interpretation.Interfaces
{
    /// <summary>
    /// Class managing interpretation parameters with respect to name, value, etc.
    /// This class is intended to be agnostic of the actual interpretation model instance to which the 
    /// parameters actually belong - at least in order to free interpretation models from many generic setter/getter type methods for
    /// interpretation parameters.
    /// Handles attributes for parameter names etc.
    /// </summary>
    /// <typeparam name="TParamEnum">The type of the parameter enum.</typeparam>
    public interface IParameterList<TParamEnum>
    {
        IList<TParamEnum> EnumValues { get; }
        int Count { get; }

        /// <summary>
        /// Returns null when the enum value has no details attribute.
        /// </summary>
        ParameterTypeDetailsAttribute GetAttributes(TParamEnum paramType);
        InputCurveUnitsAttribute GetUnitAttributes(TParamEnum paramType);
        List<int> GetIndicesForSubSection(Enum subSection);
        /// <summary>
        /// The index is 1-based.
        /// </summary>
        string GetName(int index);
        /// <summary>
        /// The parameter index is 1-based.
        /// </summary>
        bool IsParameterUsedForSubSection(int parameterIndex, Enum subSection);
        /// <summary>
        /// Throws ApplicationException when two parameters share a name.
        /// </summary>
        void Validate();

        #region Parameter Getter methods

        IParameter GetParam(int zoneIndex, TParamEnum parameterType);
        bool GetParamBoolValue(int zoneIndex, TParamEnum parameterType);
        TTextParamEnum GetParamEnumValue<TTextParamEnum>(int zoneIdx, TParamEnum parameterType);
        /// <summary>
        /// This returns the number for the given zone.
        /// </summary>
        double GetParamNumericValue(int zoneIndex, TParamEnum parameterType);
        double GetParamNumericValue(int zoneIndex, TParamEnum parameterType, bool ignoreCurves);
        string GetParamTextValue(int zoneIndex, TParamEnum parameterType);

        #endregion
    }
}
