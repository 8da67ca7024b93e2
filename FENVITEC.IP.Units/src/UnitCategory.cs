using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Base class for a group of interconvertible units. Each category converts through its first
    /// registered unit, so subclasses must add the base unit to units before any other.
    /// </summary>
    [Serializable]
    public abstract class UnitCategory
    {
        internal UnitCatalogue.UnitCategories type;
        
        /// <summary>
        /// List of units contained within this category.
        /// </summary>
        protected List<Unit> units = new List<Unit>();

        /// <summary>
        /// The base unit of this category.
        /// </summary>
        public Unit BaseUnit
        {
            get 
            {
                // An empty category has no base unit, so callers must handle null here.
                if (units.Count > 0)
                {
                    // Constructors add the base unit first, so index 0 is the pivot every
                    // conversion in the category passes through.
                    return units[0];
                }

                return null;
            }
        }

        public UnitCatalogue.UnitCategories Type 
        {
            get { return type; }
        }

        public UnitCatalogue.UnitCategories CategoryType 
        {
            get { return type; }
        }

        public IList<Unit> Units 
        { 
            // A read-only wrapper over the live list, so callers see later additions but cannot
            // add or remove units themselves.
            get { return units.AsReadOnly(); }
        }

        /// <summary>
        /// Returns the title string of this unit category.
        /// </summary>
        public abstract String Name { get; }

        /// <summary>
        /// Returns a description of this unit category (can often be the plural of Name).
        /// </summary>
        public abstract String Description { get; }


        /// <summary>
        /// Linear scan in registration order; the first unit with a matching type wins and null is
        /// returned when none matches.
        /// </summary>
        public Unit GetUnit(UnitCatalogue.UnitTypes type)
        {
            foreach (Unit unit in units)
            {
                if (unit.type == type)
                {
                    return unit;
                }
            }

            return null;
        }

        public override String ToString()
        {
            return Name;
        }

        /// <summary>
        /// This function requires a unit string that matches the name, symbol or an alias exactly (regardless of case).
        /// If you wish to match units a little more loosly, (e.g. matching any string beginning with "in"), you should
        /// override GetUnitFromString.
        /// </summary>
        /// <param name="unitString"></param>
        /// <returns></returns>
        public virtual Unit GetUnitFromStringStrict(string unitString)
        {
            // The symbol is checked before the aliases of the same unit, and units are tried in
            // list order, so an alias shared by two units resolves to the one registered earlier.
            // A null unitString throws here rather than returning null.
            foreach (Unit unit in Units)
            {
                if (unitString.Equals(unit.Symbol, StringComparison.CurrentCultureIgnoreCase)
                    || unitString.Equals(unit.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return unit;
                }
                else
                {
                    foreach (string alias in unit.Aliases)
                    {
                        if (unitString.Equals(alias, StringComparison.CurrentCultureIgnoreCase))
                        {
                            return unit;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a unit from the category by looking for a match to the string passed in.
        /// This function returns null if unit is not matched.
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public virtual Unit GetUnitFromString(String unit)
        {
            // Passing null as the default makes an unmatched string return null.
            return GetUnitFromString(unit, null);
        }

        /// <summary>
        /// Returns a unit from the category by looking for a match to the string passed in.
        /// This function returns the unit defaultUnit if unitStr is not matched.
        /// </summary>
        /// <param name="unitStr"></param>
        /// <returns></returns>
        public Unit GetUnitFromString(String unitStr, Unit defaultUnit)
        {
            Unit outUnit;
            // Matching rules come from the category's TryUnitFromString override; the base version
            // never matches, so a category without an override always falls back to defaultUnit.
            if (TryUnitFromString(unitStr, out outUnit))
            {
                return outUnit;
            }

            return defaultUnit;
        }

        /// <summary>
        /// Returns a unit from the category by looking for a match to the string passed in.
        /// Returns true if a match is found, and outputs the unit found
        /// </summary>
        /// <param name="unitStr"></param>
        /// <param name="outUnit"></param>
        /// <returns></returns>
        public virtual Boolean TryUnitFromString(String unitStr, out Unit outUnit)
        {
            // Default is "no match"; categories that accept typed unit strings must override this.
            outUnit = null;
            return false;
        }

        public Double ToUnit(Unit toUnit, Double value)
        {
            // Treats value as measured in the base unit. It throws a NullReferenceException when
            // the category has no units.
            return BaseUnit.ToUnit(toUnit, value);
        }

        /// <summary>
        /// Builds every numerator, operator, denominator combination and compares each to the
        /// candidate ignoring case, e.g. "m", "/", "s2" gives "m/s2". Cost grows with the product
        /// of the three list sizes.
        /// </summary>
        protected Boolean MatchRatioString(IList<string> numeratorPossibilities, IList<string> operatorPossiblities, IList<string> denominatorPossibilities, String candidateString)
        {
            foreach (string numString in numeratorPossibilities)
            {
                foreach (string divString in operatorPossiblities)
                {
                    foreach (string denString in denominatorPossibilities)
                    {
                        String candidate = String.Format("{0}{1}{2}", numString, divString, denString);
                        if (String.Equals(candidate, candidateString, StringComparison.CurrentCultureIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Two unit strings are equivalent if they will convert from one to the other with a factor of 1.0 between the units.
        /// e.g. "psig" and "psia" yield True here but "C" and "F" will yield False
        /// </summary>
        /// <param name="unitStr1"></param>
        /// <param name="unitStr2"></param>
        /// <returns></returns>
        public virtual Boolean UnitsAreEquivalent(string unitStr1, string unitStr2)
        {
            // Reference or value equality, including both null, counts as equivalent before any
            // parsing.
            if (unitStr1 == unitStr2)
            {
                return true;
            }

            if (unitStr1 == null || unitStr2 == null)
            {
                return false;
            }

            Unit outUnit1;
            Unit outUnit2;
            // Both strings must parse. Units are compared by Name, so two strings that resolve to
            // the same unit object are equivalent.
            return TryUnitFromString(unitStr1, out outUnit1)
                && TryUnitFromString(unitStr2, out outUnit2)
                && outUnit1.Name == outUnit2.Name;
        }
    }
}
