/*
 * Maps a parameter enum's members to their attribute metadata and forwards per-zone value lookups
 * to an injected IParameterReader. The enum's members are captured once at construction and used
 * as a positional list. The index-based methods take 1-based positions into that list, while
 * GetIndicesForSubSection returns the members' underlying values. The text, bool and enum getters
 * all go through GetParam, so they rely on the reader returning a parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.Interpretation.Attributes;
using FENVITEC.IP.Interpretation.Interfaces;
using FENVITEC.IP.API;
using PRIRORA.Common.Utils;
using PRIRORA.Common.Utils.Extensions;

namespace FENVITEC.IP.Interpretation
{
    /// <summary>
    /// Class managing interpretation parameters with respect to name, value, etc.
    /// This class is intended to be agnostic of the actual interpretation model instance to which the 
    /// parameters actually belong - at least in order to free interpretation models from many generic setter/getter type methods for
    /// interpretation parameters.
    /// Handles attributes for parameter names etc.
    /// </summary>
    /// <typeparam name="TParamEnum">The type of the parameter enum.</typeparam>
    public class ParameterList<TParamEnum> : IParameterList<TParamEnum>
    {
        private readonly List<TParamEnum> _enumValues;
        private readonly IParameterReader<TParamEnum> parameterReader;

        public ParameterList(IParameterReader<TParamEnum> paramReader)
        {
            // Enum.GetValues orders members by underlying value, so position n in this list is the
            // nth member in that order, not the member whose value is n.
            _enumValues = ((TParamEnum[]) Enum.GetValues(typeof (TParamEnum))).ToList();
            parameterReader = paramReader;
        }

        public IList<TParamEnum> EnumValues
        {
            get
            {
                return _enumValues;
            }
        }

        public int Count
        {
            get { return _enumValues.Count; }
        }

        public ParameterTypeDetailsAttribute GetAttributes(TParamEnum paramType)
        {
            // Callers dereference this result without a null check, so each enum member needs a
            // ParameterTypeDetailsAttribute.
            return (paramType as Enum).GetAttributeOfType<ParameterTypeDetailsAttribute>();
        }

        public InputCurveUnitsAttribute GetUnitAttributes(TParamEnum paramType)
        {
            return (paramType as Enum).GetAttributeOfType<InputCurveUnitsAttribute>();
        }

        public List<int> GetIndicesForSubSection(Enum subSection)
        {
            var matchingIndices = new List<int>();

            foreach (var paramType in EnumValues)
            {
                var paramAttributes = GetAttributes(paramType);
                if (paramAttributes.IsUsedForSubSection(subSection))
                {
                    // Adds the member's underlying value, not its position in EnumValues.
                    matchingIndices.Add(EnumHelper.GetValue(paramType as Enum));
                }
            }

            return matchingIndices;
        }

        public string GetName(int index)
        {
            // The index is 1-based: index 1 reads EnumValues[0], and index 0 or above Count makes
            // the list indexer throw ArgumentOutOfRangeException.
            TParamEnum paramType = EnumValues[index - 1];
            var paramAttributes = GetAttributes(paramType);
            return paramAttributes.Description;
        }

        public bool IsParameterUsedForSubSection(int parameterIndex, Enum subSection)
        {
            // Same 1-based positional lookup as GetName.
            TParamEnum paramType = EnumValues[parameterIndex - 1];
            var paramAttributes = GetAttributes(paramType);
            return paramAttributes.IsUsedForSubSection(subSection);
        }

        public void Validate()
        {
            // Uniqueness is checked on the attribute Name, not on the Description that GetName
            // returns; for example, three members where two share a Name give 2 distinct names
            // against a count of 3, so this throws.
            if (EnumValues.Select(paramType => GetAttributes(paramType).Name).Distinct().Count() !=
                EnumValues.Count)
            {
                throw new ApplicationException("Parameter enum names must be unique");
            }
        }

        #region Parameter Getter methods

        public IParameter GetParam(int zoneIndex, TParamEnum parameterType)
        {
            return parameterReader.GetParameter(zoneIndex, parameterType);
        }

        public bool GetParamBoolValue(int zoneIndex, TParamEnum parameterType)
        {
            return GetParam(zoneIndex, parameterType).BoolValue;
        }

        public TTextParamEnum GetParamEnumValue<TTextParamEnum>(int zoneIdx, TParamEnum parameterType)
        {
            // The enum requirement is checked at run time because the generic parameter carries no
            // constraint; the stored text is then matched against member descriptions by
            // EnumHelper.
            if (!typeof (TTextParamEnum).IsEnum)
            {
                throw new ArgumentException("Parameter type is not a valid enumeration type");
            }

            string paramValue = GetParamTextValue(zoneIdx, parameterType);
            TTextParamEnum enumValue = EnumHelper.GetEnumFromDescriptionString<TTextParamEnum>(paramValue);
            return enumValue;
        }

        public double GetParamNumericValue(int zoneIndex, TParamEnum parameterType)
        {
            return parameterReader.GetParameterNumericValue(zoneIndex, parameterType);
        }

        public double GetParamNumericValue(int zoneIndex, TParamEnum parameterType, bool ignoreCurves)
        {
            return parameterReader.GetParameterNumericValue(zoneIndex, parameterType);
        }

        public string GetParamTextValue(int zoneIndex, TParamEnum parameterType)
        {
            return GetParam(zoneIndex, parameterType).TextValue;
        }

        #endregion
    }
}
