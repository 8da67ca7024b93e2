using System;
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Holds one category's preferred units, in display order, and an optional display alias for
    /// some of them.
    /// </summary>
    public class UnitPreferences
    {
        public UnitCategory Category { get; private set; }

        public List<Unit> PreferredUnits { get; private set; }

        public Dictionary<Unit, string> PreferredAliases { get; private set; }

        public UnitPreferences(UnitCategory unitCategory, List<Unit> preferUnits, Dictionary<Unit, string> preferAliases)
        {
            // The exception names "category", not the parameter name unitCategory.
            if (unitCategory == null) { throw new ArgumentNullException("category"); }
            Category = unitCategory;

            // Create preferred units
            if (preferUnits == null)
            {
                PreferredUnits = new List<Unit>();
                PreferredAliases = new Dictionary<Unit, string>();
            }
            else
            {
                // The caller's list and dictionary are stored as given, not copied, so later
                // changes by the caller skip these checks.
                PreferredUnits = preferUnits;
                if (preferAliases == null)
                {
                    PreferredAliases = new Dictionary<Unit, string>();
                }
                else
                {
                    PreferredAliases = preferAliases;
                }
            }


            // Validate preferred units are for matching unit category
            foreach (Unit unit in PreferredUnits)
            {
                // Every preferred unit must belong to this category, else the constructor throws.
                if (unit.Category != Category)
                {
                    throw new ArgumentException(string.Format("Unit '{0}' is not valid for unit category '{1}'",
                        unit.Symbol, Category.Name));
                }
            }

            // Validate preferred alias
            foreach (KeyValuePair<Unit, string> kvp in PreferredAliases)
            {
                // Validate alias is for one of preferred units
                Unit keyUnit = kvp.Key;
                string unitAlias = kvp.Value;

                // An alias is only allowed for a unit that is also in PreferredUnits.
                if (!PreferredUnits.Contains(keyUnit))
                {
                    throw new ArgumentException(string.Format("Alias unit '{0}' does not exist in preferred units list",
                        keyUnit.Symbol));
                }

                Unit testUnit;
                // The alias must parse back to the same unit through the category's own parser, so
                // a stored alias always reads back as its unit.
                if (!keyUnit.Category.TryUnitFromString(unitAlias, out testUnit) || keyUnit != testUnit)
                {
                    throw new ArgumentException(string.Format("Alias '{0}' is not valid for unit '{1}'",
                        unitAlias, keyUnit.Symbol));
                }
            }
        }


        /// <summary>
        /// Returns the preferred alias for a unit
        /// </summary>
        /// <remarks>
        /// If an unit is not included in the preferred aliases, it will use the value in units.Symbol as default
        /// </remarks>
        /// <param name="unit">Unit for which to get Preferred Alias</param>
        /// <returns>Preferred alias for unit</returns>
        public string GetPreferredAlias(Unit unit)
        {
            // A unit with no alias falls back to its Symbol, e.g. "ft/s" for FeetPerSecond.
            if (PreferredAliases.ContainsKey(unit))
            {
                return PreferredAliases[unit];
            }
            else
            {
                return unit.Symbol;
            }
        }


        /// <summary>
        /// Returns list of preferred aliases, according to the order of PreferredUnits list
        /// </summary>
        public List<string> GetPreferredAliasList()
        {
            List<string> preferredAliasList = new List<string>();
            // Output follows PreferredUnits order, one entry per unit, and is empty when there are
            // none.
            foreach (Unit unit in PreferredUnits)
            {
                preferredAliasList.Add(GetPreferredAlias (unit));
            }

            return preferredAliasList;
        }
    }
}
