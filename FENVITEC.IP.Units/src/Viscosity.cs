/*
 * Defines the viscosity category and three units with poise as the base. Each unit converts to
 * poise with ToBase and from poise with FromBase. The category's constructor registers the units,
 * and TryUnitFromString maps text to a unit by leading letters alone, fetching the instance
 * through UnitCatalogue.GetUnit rather than this category's own lookup.
 */
using System;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Viscosity measured in poise (P), centipoise (cP), pascal-second or Pa.s
    /// </summary>
    [Serializable]
    public class ViscosityCategory : UnitCategory
    {
        /// <summary>
        /// Registers poise, centipoise and pascal-second, each owned by this category.
        /// </summary>
        internal ViscosityCategory()
        {
            type = UnitCatalogue.UnitCategories.Viscosity;

            // When you add units here, don't forget to handle them properly
            // in TryUnitFromString
            units.Add(new Poise(this));
            units.Add(new Centipoise(this));
            units.Add(new PascalSecond(this));
        }

        public override string Name
        {
            get { return "Viscosity"; }
        }

        public override string Description
        {
            get { return "Viscosity measurements"; }
        }


        /// <summary>
        /// Delegates to the base two-argument overload, passing the catalogue's Centipoise unit as
        /// the second argument.
        /// </summary>
        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr,
                UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Centipoise));
        }


        /// <summary>
        /// Only the start of the string is checked, so "cp", "centipoise" or any other text
        /// beginning with 'c' gives centipoise. Null input returns false.
        /// </summary>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;
            if (unitStr != null)
            {
                // Clean input string
                unitStr = unitStr.Trim().ToLower();

                // Evaluate first character(s) in string for speed.
                if (unitStr.StartsWith("c"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Centipoise);
                }
                else if (unitStr.StartsWith("pa"))
                {
                    // This test must come before the plain "p" test, because "pa.s" also starts
                    // with 'p' and would otherwise resolve to poise.
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PascalSecond);
                }
                else if (unitStr.StartsWith("p"))
                {
                    // Catches "p", "poise" and any remaining text that starts with 'p' but not
                    // "pa".
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Poise);
                }
            }
            return (outUnit != null);
        }

    }

    [Serializable]
    public class Poise : Unit
    {
        internal Poise(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.Poise; }

        public override string Name
        {
            get { return "poise"; }
        }

        public override string Description
        {
            get { return "viscosity in poise"; }
        }

        public override string Symbol
        {
            get { return "P"; }
        }

        public override double FromBase(double value)
        {
            // Poise is the base unit, so the value is returned unchanged.
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }
    }

    [Serializable]
    public class Centipoise : Unit
    {
        internal Centipoise(UnitCategory category)
            : base(category)
        { type = UnitCatalogue.UnitTypes.Centipoise; }

        public override string Name
        {
            get { return "centipoise"; }
        }

        public override string Description
        {
            get { return "Viscosity in centipoise"; }
        }

        public override string Symbol
        {
            get { return "cP"; }
        }

        public override double FromBase(double value)
        {
            // 1 P gives 100 cP; ToBase maps 250 cP to 2.5 P.
            return value * 100.0;
        }

        public override double ToBase(double value)
        {
            return value / 100.0;
        }
    }

    [Serializable]
    public class PascalSecond : Unit
    {
        internal PascalSecond(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.PascalSecond; }

        public override string Name
        {
            get { return "pascal-second"; }
        }

        public override string Description
        {
            get { return "viscosity in pascal-second"; }
        }

        public override string Symbol
        {
            get { return "Pa.s"; }
        }

        public override double FromBase(double value)
        {
            // 10 P gives 1 Pa.s; ToBase maps 1 Pa.s back to 10 P.
            return value / 10;
        }

        public override double ToBase(double value)
        {
            return value * 10;
        }
    }
}
