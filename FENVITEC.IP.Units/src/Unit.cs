using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Base class for a single unit. Each unit converts through its category's base unit by
    /// implementing ToBase and FromBase.
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeDescriptionProvider(typeof(UnitTypeDescriptionProvider))]
    public abstract class Unit
    {
        internal UnitCatalogue.UnitTypes type;

        /// <summary>
        /// The category that this unit is a part of.
        /// </summary>
        protected UnitCategory category;

        /// <summary>
        /// The symbol used when spacing between the formatted value and the units string.
        /// </summary>
        protected string unitSpacer = " ";

        /// <summary>
        /// Leaves category null. CanConvert then accepts such a unit as a target from any category.
        /// </summary>
        internal Unit()
        {
        }

        internal Unit(UnitCategory category)
        {
            this.category = category;
        }

        /// <summary>
        /// The friendly name of the unit that can be used on user interfaces (e.g. millimetres, KG)
        /// </summary>
        public abstract String Name { get; }

        /// <summary>
        /// A short description of this unit (e.g. "length in millimetres")
        /// </summary>
        public abstract String Description { get; }

        /// <summary>
        /// The string that is used to symbolise this unit.
        /// </summary>
        /// <remarks>This is typically used when writing files, while the name is used for user interactions.</remarks>
        public abstract String Symbol { get; }


        /// <summary>
        /// The unit category that this unit is a part of.
        /// </summary>
        public UnitCategory Category { get { return category; } }

        public UnitCatalogue.UnitTypes Type { get { return type; } }

        public UnitCatalogue.UnitTypes UnitType { get { return type; } }

        /// <summary>
        /// Returns whether or not this unit can be set as an input unit for input variables.
        /// Some units (like the degrees dm unit), can't be applied to input variables.
        /// </summary>
        public virtual Boolean IsInputUnit { get { return true; } }

        /// <summary>
        /// Gets a list of alternate strings that can be used to refer to this unit.
        /// Note - this does not need to include the type of bracketed basic Symbol.
        /// </summary>
        public virtual List<string> Aliases
        {
            // A new list is built on every read, so adding to the result does not register a new
            // alias.
            get {return new List<string>();}
        }

        /// <summary>
        /// Returns true when the provided unit can be converted to or from this unit.
        /// </summary>
        /// <param name="toUnit"></param>
        /// <returns></returns>
        public Boolean CanConvert(Unit toUnit)
        {
            // A target without a category, or a source in the Scalar category, converts to
            // anything. Otherwise both units must share a category type. A null toUnit throws.
            return toUnit.Category == null ||
                toUnit.Category.type == category.type ||
                category.type == UnitCatalogue.UnitCategories.Scalar;
        }

        /// <summary>
        /// Converts this unit to the unit provided.
        /// </summary>
        /// <param name="toUnit">The unit that the value is to be converted into.</param>
        /// <param name="value">The value as measured by this unit.</param>
        /// <returns>The value expressed in terms of the "to" unit.</returns>
        /// <exception cref="System.Exception">Thrown when the units cannot be converted (due to belonging to different unit types).</exception>
        public Double ToUnit(Unit toUnit, Double value)
        {
            // Reference equality short-circuits, so a unit converted to itself skips the round
            // trip through the base unit and any floating-point drift.
            if (this == toUnit)
            {
                return value;
            }

            if (CanConvert(toUnit))
            {
                // Two steps through the base unit. For example, 1 rad gives about 57.2958° and
                // then about 63.662 gon.
                return toUnit.FromBase(ToBase(value));
            }

            // The message reads both categories, so a null category on either unit throws a
            // NullReferenceException instead of this exception.
            throw new Exception("Cannot convert from " + Name + " to " + toUnit.Name + " value. The two unit types are from different unit categories (" + Name + " is from " + this.Category.Name + " and " + toUnit.Name + " is from " + toUnit.Category.Name + ").");
        }

        /// <summary>
        /// Converts the input value in the input units to the base units.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public abstract Double ToBase(Double value);

        /// <summary>
        /// Converts the input valeu in the base units to the input units.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public abstract Double FromBase(Double value);

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Formats a value to be in this unit
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual String ToString(Double value)
        {
            return NumericFormatter.Format(value) + unitSpacer + Symbol;
        }

        public virtual String ToString(Double value, NumericFormat format)
        {
            String str = NumericFormatter.Format(value, format);
            // Only the symbol depends on IncludeSymbols; the number is formatted the same way
            // either way.
            if (format.IncludeSymbols)
            {
                str = str + unitSpacer + Symbol;
            }

            return str;
        }

        public static double ConvertUnit(double inputValue, string inputUnitName, UnitCategory unitType, Unit defaultInputUnit, Unit outputUnit)
        {
            // An unrecognised inputUnitName falls back to defaultInputUnit. If that is also null,
            // the next line throws.
            Unit inputUnit = unitType.GetUnitFromString(inputUnitName, defaultInputUnit);
            return inputUnit.ToUnit(outputUnit, inputValue);
        }
    }
}
