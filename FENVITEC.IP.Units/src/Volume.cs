/*
 * Defines the Volume category and its nine units, with litres as the base unit through which every
 * conversion passes. Each unit's ToBase turns a value into litres and its FromBase turns litres
 * back, so Unit.ToUnit converts between any two of them in two steps. The category constructor
 * registers one instance of each unit. TryUnitFromString maps free text to a unit with an ordered
 * chain of prefix tests, taking the units from UnitCatalogue. GetUnitFromString falls back to
 * cubic centimetres when the text matches nothing.
 */
using System;
using UnitEnum = FENVITEC.IP.Units.UnitCatalogue.UnitTypes;

namespace FENVITEC.IP.Units
{
    /// <summary>
    /// Volume measured in (litres), (millilitres), (cubic metres), (cubic cm), 
    ///  (petroleum barrel(s), (US gallon(s), (Imperial or UK gallon(s), 
    /// (US fluid ounce(s), or (Imperial or UK fluid ounce(s).
    /// </summary>
    [Serializable]
    public class VolumeCategory : UnitCategory
    {
        /// <summary>
        /// Internal, so only code in this assembly can build the category; the units are held in
        /// the order they are added below.
        /// </summary>
        internal VolumeCategory()
        {
            // Every unit added here also needs a branch in TryUnitFromString to be recognised from
            // text.
            type = UnitCatalogue.UnitCategories.Volume;

            // When you add units here, don't forget to handle them properly
            // in TryUnitFromString
            units.Add(new Litres(this));
            units.Add(new Millilitres(this));
            units.Add(new CubicMetres(this));
            units.Add(new CubicCentimetres(this));
            units.Add(new Barrels(this));
            units.Add(new USGallons(this));
            units.Add(new ImperialGallons(this));
            units.Add(new USFluidOunces(this));
            units.Add(new ImperialFluidOunces(this));
        }

        public override string Name
        {
            get { return "Volume"; }
        }

        public override string Description
        {
            get { return "Volume measurements"; }
        }


        public override Unit GetUnitFromString(string unitStr)
        {
            // Input that cannot be recognised is resolved with cubic centimetres as the default.
            return GetUnitFromString(unitStr,
                UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.CubicCentimetres));
        }


        /// <summary>
        /// The input is trimmed and lowercased first, so " ML " is read as "ml". The branches run
        /// in order and the first match wins. Null, empty or unmatched text leaves outUnit null and
        /// returns false.
        /// </summary>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            // Assigned before any test so that every path, including a null input, leaves the out
            // parameter set.
            outUnit = null;
            if (unitStr != null)
            {
                // Clean input string
                unitStr = unitStr.Trim().ToLower();

                // Evaluate first character(s) in string for speed.
                if (unitStr.StartsWith("l"))
                {
                    // Any text beginning with "l" matches here, e.g. "L", "litres" or "liters".
                    outUnit = UnitCatalogue.GetUnit(UnitEnum.Litres);
                }
                else // Perform MilliLite before Metres
                if (unitStr.StartsWith("mi") || unitStr.StartsWith("ml"))
                {
                    // This test must come before the bare "m" test, or "ml" and "millilitres"
                    // would be read as cubic metres.
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Millilitres);
                }
                else 
                // Then, try to get metres
                if (unitStr.StartsWith("m") || unitStr.StartsWith("cubic m"))
                {
                    // "m³" and "m3" land here. Because this test runs before the "c" test, "cubic
                    // metres" is caught by its "cubic m" prefix. "cubic centimetres" fails both
                    // tests and falls through to the next branch.
                    outUnit = UnitCatalogue.GetUnit(UnitEnum.CubicMetres);
                }
                else
                if (unitStr.StartsWith("c"))
                {
                    // For example "cc", "cm³" or "cubic centimetres".
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.CubicCentimetres);
                }
                else
                if (unitStr.StartsWith("b"))
                {
                    // For example "bbl" or "barrels".
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Barrels);
                }
                else
                // Perform US Gallons before UK Gallons
                if ((unitStr.StartsWith("us") && unitStr.Contains("g")) || (unitStr.StartsWith("g") && unitStr.Contains("us")))
                {
                    // This test must come before the gallon test below, because "gal (us)" also
                    // starts with "g". For example "us gal" starts with "us" and contains "g".
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.USGallons);
                }
                else
                if (unitStr.StartsWith("g") || ((unitStr.StartsWith("i") || unitStr.StartsWith("uk")) && unitStr.Contains("g")))
                {
                    // A bare "gal" or "gallons" resolves here to imperial gallons, as do "gal
                    // (imp)", "imperial gallons" and "uk gal".
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.ImperialGallons);
                }
                else
                    // Perform US Fuild Ounces before UK Fluid Ounces
                if ((unitStr.StartsWith("us") && unitStr.Contains("f")) || (unitStr.StartsWith("f") && unitStr.Contains("us")))
                {
                    // "fl oz (us)" starts with "f" and contains "us". "us fl oz" has no "g", so it
                    // skips the gallon tests and lands here.
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.USFluidOunces);
                }
                else
                if (unitStr.StartsWith("f") || ((unitStr.StartsWith("i") || unitStr.StartsWith("uk")) && unitStr.Contains("f")))
                {
                    // "imperial fluid ounces" starts with "i" and has no "g", so it passes the
                    // gallon tests and matches on its "f".
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.ImperialFluidOunces);
                }
            }
            // True only when one of the branches above assigned a unit.
            return (outUnit != null);
        }
    }


    /*****************************************************************************
        Volume Unit Classes
    *****************************************************************************/

    [Serializable]
    public class Litres : Unit
    {
        /// <summary>
        /// Each unit constructor passes its category to the base class and sets the type value that
        /// Type and UnitType report.
        /// </summary>
        internal Litres(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.Litres; }

        public override string Name
        {
            get { return "liters"; }
        }

        public override string Description
        {
            get { return "Volume in Lliters"; }
        }

        public override string Symbol
        {
            // Unit.ToString(value) appends this symbol after the formatted number and a space.
            get { return "L"; }
        }

        /// <summary>
        /// Litres are the base unit, so both conversions return the value unchanged.
        /// </summary>
        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }
    }

    [Serializable]
    public class Millilitres : Unit
    {
        internal Millilitres(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.Millilitres; }

        public override string Name
        {
            get { return "millilitres"; }
        }

        public override string Description
        {
            get { return "Volume in millilitres"; }
        }

        public override string Symbol
        {
            get { return "mL"; }
        }

        /// <summary>
        /// For example 1 L gives 1000 mL.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 1000.0;
        }

        /// <summary>
        /// For example 250 mL gives 0.25 L.
        /// </summary>
        public override double ToBase(double value)
        {
            return value / 1000.0;
        }
    }

    [Serializable]
    public class Barrels : Unit
    {
        internal Barrels(UnitCategory category): base(category)
                    {type = UnitCatalogue.UnitTypes.Barrels;}

        public override string Name
        {
            get { return "petroleum barrels"; }
        }

        public override string Description
        {
            get { return "Volume in petroleum barrels"; }
        }

        public override string Symbol
        {
            get { return "bbl"; }
        }

        public override double FromBase(double value)
        {
            // 1 bbl = 158.987294928 L, and the FromBase factor is its reciprocal, e.g. 1000 L ≈
            // 6.29 bbl.
            return value * 0.006289810770432105;
        }

        /// <summary>
        /// For example 2 bbl gives 317.974589856 L.
        /// </summary>
        public override double ToBase(double value)
        {
            return value * 158.987294928;
        }
    }

    [Serializable]
    public class CubicMetres : Unit
    {
        internal CubicMetres(UnitCategory category): base(category)
                    {type = UnitCatalogue.UnitTypes.CubicMetres;}

        public override string Name
        {
            get { return "cubic metres"; }
        }

        public override string Description
        {
            get { return "Volume in cubic metres"; }
        }

        public override string Symbol
        {
            get { return "m³"; }
        }

        public override double FromBase(double value)
        {
            // 1 m³ = 1000 L.
            return value / 1000.0;
        }

        /// <summary>
        /// For example 2.5 m³ gives 2500 L.
        /// </summary>
        public override double ToBase(double value)
        {
            return value * 1000.0;
        }
    }

    [Serializable]
    public class CubicCentimetres : Unit
    {
        internal CubicCentimetres(UnitCategory category): base(category)
                    {type = UnitCatalogue.UnitTypes.CubicCentimetres;}

        public override string Name
        {
            get { return "cubic centimetres"; }
        }

        public override string Description
        {
            get { return "Volume in cubic centimetres"; }
        }

        public override string Symbol
        {
            get { return "cm³"; }
        }

        public override double FromBase(double value)
        {
            // 1 L = 1000 cm³, the same factor as millilitres.
            return value * 1000.0;
        }

        /// <summary>
        /// For example 500 cm³ gives 0.5 L.
        /// </summary>
        public override double ToBase(double value)
        {
            return value / 1000.0;
        }
    }

    [Serializable]
    public class USGallons : Unit
    {
        internal USGallons(UnitCategory category): base(category)
                    {type = UnitCatalogue.UnitTypes.USGallons;}

        public override string Name
        {
            get { return "US gallons"; }
        }

        public override string Description
        {
            get { return "Volume in US gallons"; }
        }

        public override string Symbol
        {
            get { return "gal (US)"; }
        }

        public override double FromBase(double value)
        {
            // 1 US gal = 3.785411784 L, e.g. 10 L ≈ 2.64 US gal.
            return value * 0.26417205235814845;
        }

        /// <summary>
        /// For example 2 US gal gives 7.570823568 L.
        /// </summary>
        public override double ToBase(double value)
        {
            return value * 3.785411784;
        }
    }

    [Serializable]
    public class ImperialGallons : Unit
    {
        internal ImperialGallons(UnitCategory category): base(category)
                    {type = UnitCatalogue.UnitTypes.ImperialGallons;}

        public override string Name
        {
            get { return "imperial gallons"; }
        }

        public override string Description
        {
            get { return "Volume in imperial gallons"; }
        }

        public override string Symbol
        {
            get { return "gal (imp)"; }
        }

        public override double FromBase(double value)
        {
            // 1 imperial gal = 4.54609 L, e.g. 10 L ≈ 2.20 imp gal.
            return value * 0.2199692482990878;
        }

        /// <summary>
        /// For example 2 imperial gal gives 9.09218 L.
        /// </summary>
        public override double ToBase(double value)
        {
            return value * 4.54609;
        }
    }

    [Serializable]
    public class USFluidOunces : Unit
    {
        internal USFluidOunces(UnitCategory category): base(category)
                    {type = UnitCatalogue.UnitTypes.USFluidOunces;}

        public override string Name
        {
            get { return "US fluid ounces"; }
        }

        public override string Description
        {
            get { return "Volume in US fluid ounces"; }
        }

        public override string Symbol
        {
            get { return "fl oz (US)"; }
        }

        public override double FromBase(double value)
        {
            // 1 US fl oz = 0.0295735295625 L, so 1 L ≈ 33.81 US fl oz.
            return value * 33.814022701843;
        }

        /// <summary>
        /// For example 12 US fl oz gives 0.35488235475 L.
        /// </summary>
        public override double ToBase(double value)
        {
            return value * 0.0295735295625;
        }
    }

    [Serializable]
    public class ImperialFluidOunces : Unit
    {
        internal ImperialFluidOunces(UnitCategory category): base(category)
                    {type = UnitCatalogue.UnitTypes.ImperialFluidOunces;}

        public override string Name
        {
            get { return "imperial fluid ounces"; }
        }

        public override string Description
        {
            get { return "Volume in imperial fluid ounces"; }
        }

        public override string Symbol
        {
            get { return "fl oz (imp)"; }
        }

        public override double FromBase(double value)
        {
            // 1 imperial fl oz = 0.0284130625 L, so 1 L ≈ 35.20 imp fl oz.
            return value * 35.19507972785404;
        }

        /// <summary>
        /// For example 20 imperial fl oz gives 0.56826125 L.
        /// </summary>
        public override double ToBase(double value)
        {
            return value * 0.0284130625;
        }
    }

}
