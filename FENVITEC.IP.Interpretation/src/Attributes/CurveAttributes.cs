using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.Units;
using PRIRORA.Common.Utils;

namespace FENVITEC.IP.Interpretation.Attributes
{
    /// <summary>
    /// What an enum member of an interpretation stands for: its name, description and the
    /// sections (Sections, a flags value of the interpretation's section enum; none means all)
    /// that use it.
    /// </summary>
    public abstract class DetailsAttributeBase : Attribute
    {
        protected DetailsAttributeBase(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; private set; }

        public string Description { get; private set; }

        /// <summary>The sections as declared: a value of the interpretation's section enum.</summary>
        public object Sections { get; set; }

        public Enum SubSections
        {
            get { return Sections as Enum; }
        }

        /// <summary>True for every section when the member names none, or when asked for all (null).</summary>
        public bool IsUsedForSubSection(Enum subSection)
        {
            return subSection == null || SubSections == null || EnumHelper.HaveCommonFlag(subSection, SubSections);
        }
    }

    /// <summary>A curve slot of an interpretation: its default curve name and type, and its size when it is an array curve.</summary>
    public abstract class CurveTypeDetailsAttribute : DetailsAttributeBase
    {
        protected CurveTypeDetailsAttribute(string name, string description, string defaultValue, string curveType)
            : base(name, description)
        {
            DefaultValue = defaultValue ?? "";
            CurveType = curveType ?? "";
            XDimension = 1;
            YDimension = 1;
        }

        public string DefaultValue { get; private set; }

        public string CurveType { get; private set; }

        public bool IsArray { get; set; }

        public int XDimension { get; set; }

        public int YDimension { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class InputCurveTypeDetailsAttribute : CurveTypeDetailsAttribute
    {
        public InputCurveTypeDetailsAttribute(string name, string description, string defaultValue, string curveType)
            : base(name, description, defaultValue, curveType)
        {
        }

        /// <summary>The description, marked when the curve may be left out.</summary>
        public string GetDescription(bool isOptional)
        {
            return isOptional ? Description + " (optional)" : Description;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class OutputCurveTypeDetailsAttribute : CurveTypeDetailsAttribute
    {
        public OutputCurveTypeDetailsAttribute(string name, string description, string defaultValue, string curveType)
            : base(name, description, defaultValue, curveType)
        {
            UseCurve = true;
            CurveUnits = "";
        }

        /// <summary>Whether the curve is made unless the user switches it off.</summary>
        public bool UseCurve { get; set; }

        public UnitsOrigin UnitsOrigin { get; set; }

        /// <summary>The units written with the curve when UnitsOrigin is SpecifiedHardcoded.</summary>
        public string CurveUnits { get; set; }

        /// <summary>The input curve (a member of the interpretation's input enum) whose units the curve takes.</summary>
        public object UnitsInputCurve { get; set; }

        /// <summary>A pressure gradient curve: it is given the depth curve its values refer to.</summary>
        public bool IsGradientOutput { get; set; }
    }

    /// <summary>An input curve that may be left out, in some sections or in all, or replaced by others.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class InputCurveOptionalityAttribute : Attribute
    {
        /// <summary>Optional in every section.</summary>
        public bool Optional { get; set; }

        /// <summary>The sections (a flags value of the section enum) where the curve is optional.</summary>
        public object OptionalSections { get; set; }

        public Enum OptionalSubSections
        {
            get { return OptionalSections as Enum; }
        }

        /// <summary>Members of the input enum tried in turn when the curve is missing.</summary>
        public object[] Alternatives { get; set; }

        public List<Enum> AlternativeInputCurves
        {
            get { return (Alternatives ?? new object[0]).Cast<Enum>().ToList(); }
        }

        public bool HasAlternatives
        {
            get { return AlternativeInputCurves.Count > 0; }
        }

        public bool IsOptional(Enum subSection)
        {
            return Optional || (subSection != null && OptionalSubSections != null && EnumHelper.HaveCommonFlag(subSection, OptionalSubSections));
        }
    }

    /// <summary>The units a curve or parameter is calculated in, and the kinds of unit its values may come in.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class InputCurveUnitsAttribute : Attribute
    {
        public InputCurveUnitsAttribute(UnitCatalogue.UnitTypes calculationUnit, params UnitCatalogue.UnitCategories[] expectedCategories)
        {
            CalculationUnit = UnitCatalogue.GetUnit(calculationUnit);
            ExpectedCategories = expectedCategories.Select(UnitCatalogue.GetCategory).ToList();
        }

        public Unit CalculationUnit { get; private set; }

        public List<UnitCategory> ExpectedCategories { get; private set; }
    }

    /// <summary>A curve slot no longer used: its name is neither saved nor loaded.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class UnusedCurveAttribute : Attribute
    {
    }

    /// <summary>
    /// A parameter of an interpretation: its default (a float, bool or string), the values a
    /// text parameter may take, its limits (NaN for none) and its default unit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ParameterDetailsAttribute : DetailsAttributeBase
    {
        private readonly object defaultValue;

        public ParameterDetailsAttribute(string name, string description, object defaultValue)
            : base(name, description)
        {
            this.defaultValue = defaultValue;
            MinValue = float.NaN;
            MaxValue = float.NaN;
            DefaultUnit = "";
        }

        /// <summary>The name the parameter is stored under.</summary>
        public string RawName
        {
            get { return Name; }
        }

        public object DefaultValue()
        {
            return defaultValue is double ? (float)(double)defaultValue : defaultValue is int ? (float)(int)defaultValue : defaultValue;
        }

        public string[] AllowedStringValues { get; set; }

        /// <summary>The parameter may name a curve read at each depth instead of a value.</summary>
        public bool AllowCurves { get; set; }

        public float MinValue { get; set; }

        public float MaxValue { get; set; }

        /// <summary>The unit of a value typed in, by symbol.</summary>
        public string DefaultUnit { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ParameterTypeDetailsAttribute : ParameterDetailsAttribute
    {
        public ParameterTypeDetailsAttribute(string name, string description, object defaultValue)
            : base(name, description, defaultValue)
        {
        }
    }
}
