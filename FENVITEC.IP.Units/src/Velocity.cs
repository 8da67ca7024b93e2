/*
 * Defines the velocity category and its six units, with metres per second as the base: each unit's
 * ToBase turns a value into m/s and FromBase turns an m/s value into that unit. VelocityCategory's
 * constructor registers the units. TryUnitFromString maps free text to one of them by prefix and
 * separator checks. UnitsAreEquivalent instead compares two strings against each unit's static
 * AllowableFormats list, so the two lookups follow different rules.
 */
using System;
using System.Collections.Generic;
using UnitEnum = FENVITEC.IP.Units.UnitCatalogue.UnitTypes;

namespace FENVITEC.IP.Units
{
    /// <summary>
    ///  Velocity measured in (metres per second, mps), (kilometres per hour, kph), (mile(s) 
    ///  per hour mph), (feet per second, fps), (feet per minute, fpm), or (m/min)
    /// </summary>
    [Serializable]
    public class VelocityCategory : UnitCategory
    {
        /// <summary>
        /// Registers all six velocity units, each built with this category as its owner; the
        /// constructor is internal, so only code in this assembly can create the category.
        /// </summary>
        internal VelocityCategory()
        {
            type = UnitCatalogue.UnitCategories.Velocity;

            // When you add units here, don't forget to handle them properly
            // in TryUnitFromString
            units.Add(new MetresPerSecond(this));
            units.Add(new KilometresPerHour(this));
            units.Add(new FeetPerSecond(this));
            units.Add(new MilesPerHour(this));
            units.Add(new MetresPerMinute(this));
            units.Add(new FeetPerMinute(this));

        }

        public override string Name
        {
            get { return "Velocity"; }
        }

        public override string Description
        {
            get { return "Velocity measurements"; }
        }


        /// <summary>
        /// Delegates to the two-argument base overload, passing this category's FeetPerMinute unit
        /// as the second argument.
        /// </summary>
        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr,
                GetUnit(UnitCatalogue.UnitTypes.FeetPerMinute));
        }

        /// <summary>
        /// Branch order and operator precedence matter here: each condition reads as (prefix
        /// &amp;&amp; separator) || shorthand, because &amp;&amp; binds tighter than ||, so a
        /// shorthand such as "fps" matches whatever follows it.
        /// </summary>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;
            // Null input gives false; input is trimmed and lower-cased, and " per " read as "/",
            // before the prefix checks.
            if (unitStr != null)
            {
                // Clean input string
                unitStr = unitStr.Trim().ToLower().Replace(" per ", "/");

                // Evaluate first character(s) in string for speed.
                // First, try to get feet per second and feet per minute
                if ((unitStr.StartsWith("f") || unitStr.StartsWith("'")) &&
                    unitStr.Contains("/s") || unitStr.StartsWith("fps"))
                {
                    // A leading apostrophe counts as feet, so "'/s" matches here too; "feet per
                    // second" becomes "feet/second" after cleaning and lands here.
                    outUnit = GetUnit(UnitEnum.FeetPerSecond);
                }
                else if ((unitStr.StartsWith("f") || unitStr.StartsWith("'")) &&
                    (unitStr.Contains("/m")) || unitStr.StartsWith("fpm"))
                {
                    // Trace: "Feet per Minute" is cleaned to "feet/minute", fails the "/s" and
                    // "fps" tests above, then matches 'f' plus "/m" here.
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.FeetPerMinute);
                }
                else 
                // Then, try to get metres per second and metres per minute
                if (unitStr.StartsWith("m") && unitStr.Contains("/s") || unitStr.StartsWith("mps"))
                {
                    // "mps" is accepted on its own because its shorthand test sits on the right of
                    // ||; "m/sec" matches via 'm' plus "/s".
                    outUnit = GetUnit(UnitEnum.MetresPerSecond);
                }
                else if (unitStr.StartsWith("m") && unitStr.Contains("/m"))
                {
                    // "m/min" reaches this branch because it holds no "/s" and does not start with
                    // "mps".
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.MetresPerMinute);
                }
                else
                // Then, try to get km/h distances
                if (unitStr.StartsWith("k") && unitStr.Contains("/h") ||
                    unitStr.StartsWith("kph"))
                {
                    // "kph" has no "/h", so it needs the shorthand test; "km/h" and "kilometres
                    // per hour" (cleaned to "kilometres/hour") match via 'k' plus "/h".
                    outUnit = GetUnit(UnitEnum.KilometresPerHour);
                }
                // Then miles per hour (mph)
                else if (unitStr.StartsWith("m") && unitStr.Contains("/h") ||
                    unitStr.StartsWith("mph"))
                {
                    // "mph" starts with 'm' but has neither "/s" nor "/m", so it falls past both
                    // metre branches to here; "mi/h" and "miles/hour" match via 'm' plus "/h".
                    outUnit = GetUnit(UnitEnum.MilesPerHour);
                }

             
            }
            // Unmatched input leaves outUnit null, so it returns false; for example "knots" starts
            // with 'k' but has no "/h" and is not "kph".
            return (outUnit != null);
        }

        /// <summary>
        /// Determines whether two unit strings are equivalent or not
        /// </summary>
        /// <returns>TRUE if the two strings refer to same unit. FALSE otherwise</returns>
        public override bool UnitsAreEquivalent(string unit1, string unit2)
        {
            // Covers both strings being null or identical before any other work, so two nulls
            // count as equivalent.
            if (unit1 == unit2) { return true; }
            else if (unit1 == null || unit2 == null) { return false; }

            // Only case is normalised: no trimming and no " per " rewriting happen here, so "m/s "
            // with a trailing space matches no list.
            unit1 = unit1.ToLower();
            unit2 = unit2.ToLower();

            // Both strings must appear in the same unit's list; "M/S" and "m/sec" lower-case to
            // "m/s" and "m/sec", both in this list, so the result is true.
            if (MetresPerSecond.AllowableFormats.Contains(unit1) &&
                MetresPerSecond.AllowableFormats.Contains(unit2))
            {
                return true;
            }

            if (FeetPerSecond.AllowableFormats.Contains(unit1) &&
                FeetPerSecond.AllowableFormats.Contains(unit2))
            {
                return true;
            }

            if (MetresPerMinute.AllowableFormats.Contains(unit1) &&
                MetresPerMinute.AllowableFormats.Contains(unit2))
            {
                return true;
            }

            if (FeetPerMinute.AllowableFormats.Contains(unit1) &&
                FeetPerMinute.AllowableFormats.Contains(unit2))
            {
                return true;
            }

            if (MilesPerHour.AllowableFormats.Contains(unit1) &&
                MilesPerHour.AllowableFormats.Contains(unit2))
            {
                return true;
            }

            if (KilometresPerHour.AllowableFormats.Contains(unit1) &&
                KilometresPerHour.AllowableFormats.Contains(unit2))
            {
                return true;
            }

            // Strings from different lists, or unknown to every list, end here; "mph" versus
            // "km/h" is false, and so is "m/s" versus "mps" because "mps" is in no list.
            return false;
        }
    }

    /*****************************************************************************
        Velocity Unit Classes
    *****************************************************************************/

    [Serializable]
    public class MetresPerSecond : Unit
    {
        internal MetresPerSecond(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.MetresPerSecond; }

        public override string Name
        {
            get { return "metres per second"; }
        }

        public override string Description
        {
            get { return "Velocity in metres per second"; }
        }

        public override string Symbol
        {
            get { return "m/s"; }
        }

        /// <summary>
        /// Metres per second is the base unit, so both conversions return the value unchanged.
        /// </summary>
        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }

        /// <summary>
        /// Entries must stay lower-case, because UnitsAreEquivalent lower-cases its inputs before
        /// checking Contains.
        /// </summary>
        public static List<string> AllowableFormats = new List<string> { "m/s", "m/sec", "metres/second",
            "metres/sec", "meters/second", "meters/sec", "metres per second", "meters per second"};
    }

    [Serializable]
    public class KilometresPerHour : Unit
    {
        internal KilometresPerHour(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.KilometresPerHour; }

        public override string Name
        {
            get { return "kilometres per hour"; }
        }

        public override string Description
        {
            get { return "Velocity in kilometres per hour"; }
        }

        public override string Symbol
        {
            get { return "km/h"; }
        }

        public override double FromBase(double value)
        {
            // 10 m/s gives 36 km/h, and ToBase maps 36 km/h back to 10 m/s.
            return value * 3.6;
        }

        public override double ToBase(double value)
        {
            return value * 0.2777777777777778;
        }

        public static List<string> AllowableFormats = new List<string> { "kph", "km/h", "km/hour", "km/hr",
            "km per hour", "km per hr", "kilometres per hour", "kilometres/hour", "kilometers per hour", 
            "kilometers/hour"};
    }

    [Serializable]
    public class FeetPerSecond : Unit
    {
        internal FeetPerSecond(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.FeetPerSecond; }

        public override string Name
        {
            get { return "feet per second"; }
        }

        public override string Description
        {
            get { return "Velocity in feet per second"; }
        }

        public override string Symbol
        {
            get { return "ft/s"; }
        }

        public override double FromBase(double value)
        {
            // 1 m/s gives about 3.2808 ft/s; ToBase maps 1 ft/s to 0.3048 m/s.
            return value * 3.28083989501312;
        }

        public override double ToBase(double value)
        {
            return value * 0.3048;
        }

        public static List<string> AllowableFormats = new List<string> { "fps", "f/s", "f/sec", "ft/s", "ft/sec",  
            "ft/second", "ft per sec", "feet/second", "feet per second"};
    }

    [Serializable]
    public class MilesPerHour : Unit
    {
        internal MilesPerHour(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.MilesPerHour; }

        public override string Name
        {
            get { return "miles per hour"; }
        }

        public override string Description
        {
            get { return "Velocity in miles per hour"; }
        }

        public override string Symbol
        {
            get { return "mi/h"; }
        }

        public override double FromBase(double value)
        {
            // 1 m/s gives about 2.2369 mph; ToBase maps 1 mph to about 0.44704 m/s.
            return value * 2.236936292054;
        }

        public override double ToBase(double value)
        {
            return value * 0.4470400000000804;
        }

        public static List<string> AllowableFormats = new List<string> { "mph", "mi/h", "miles/hour", "miles/hr",  
            "miles per hour", "miles per hr", "mi/hr", "mi/hour"};
    }

    [Serializable]
    public class MetresPerMinute : Unit
    {
        internal MetresPerMinute(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.MetresPerMinute; }

        public override string Name
        {
            get { return "metres per minute"; }
        }

        public override string Description
        {
            get { return "Velocity in metres per minute"; }
        }

        public override string Symbol
        {
            get { return "m/min"; }
        }

        public override double FromBase(double value)
        {
            // 1 m/s gives 60 m/min, and ToBase divides by 60 to go back.
            return value * 60.0;
        }

        public override double ToBase(double value)
        {
            return value / 60.0;
        }

        public static List<string> AllowableFormats = new List<string> { "m/min", "metres/minute", 
            "metres/min", "meters/minute", "meters/min", "metres per minute", "meters per minute"};
    }


    [Serializable]
    public class FeetPerMinute : Unit
    {
        internal FeetPerMinute(UnitCategory category) : base(category)
        { type = UnitCatalogue.UnitTypes.FeetPerMinute; }

        public override string Name
        {
            get { return "feet per minute"; }
        }

        public override string Description
        {
            get { return "Velocity in feet per minute"; }
        }

        public override string Symbol
        {
            get { return "ft/min"; }
        }

        public override double FromBase(double value)
        {
            // Feet per second multiplied by 60: 1 m/s gives about 196.85 ft/min.
            return value * 3.280839895 * 60.0;
        }

        public override double ToBase(double value)
        {
            // Example: 100 ft/min gives 100 × 0.3048 / 60 = 0.508 m/s.
            return value * 0.3048 / 60.0;
        }

        public static List<string> AllowableFormats = new List<string> { "fpm", "f/min", "ft/min", 
            "ft/minute", "ft per min", "feet/min", "feet/minute", "feet per minute"};
    }
}
