/*
 * Defines several unit categories, namely scalar, short length, slowness, temperature and time,
 * together with the units each one holds, and a static catalogue that registers every category
 * once. Each unit maps values to and from a base unit shared by its category. For the categories
 * defined here, that base is the unit whose FromBase and ToBase return the value unchanged: the
 * plain number for scalars, μs/ft for slowness, Farenheit for temperature and seconds for time.
 * Categories that override TryUnitFromString turn loosely written unit text into one of their unit
 * instances. UnitCatalogue builds the category list in its static constructor and answers lookups
 * by category class, category enum, unit enum or unit string. Each lookup returns the first match
 * in registration order. The catalogue also resolves the display symbol a caller's unit
 * preferences choose.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.Units
{
    #region Scalar
    /// <summary>
    /// Category for dimensionless numbers. Its parser accepts a missing unit, decimal spellings,
    /// percent spellings and ratios whose two sides are identical.
    /// </summary>
    [System.Serializable]
    public class ScalarCategory : UnitCategory
    {
        /// <summary>
        /// Spellings matched exactly against the trimmed, lower-cased input, so "PCT" matches but
        /// "per cent" does not.
        /// </summary>
        private string[] percentRepresentations = new string[] { "%", "percent", "pct", "pct." };

        /// <summary>
        /// General is added first and Percentage second, so any code that walks Units sees them in
        /// that order.
        /// </summary>
        internal ScalarCategory()
        {
            type = UnitCatalogue.UnitCategories.Scalar;
            units.Add(new General(this));
            units.Add(new Percentage(this));
        }

        public override string Name
        {
            get { return "General"; }
        }
        public override string Description
        {
            get { return "General scalar measurements"; }
        }

        /// <summary>
        /// A balanced ratio is one involving balanced units.  m/m is a balanced ratio, m2/m is not.
        /// </summary>
        /// <param name="candidate">candidate string for balanced ratio</param>
        /// <returns>true/false</returns>
        private bool IsStringABalancedRatio(string candidate)
        {
            // The input must contain exactly one slash. For example, "m/m" splits into "m" and
            // "m", which compare equal and return true. "m2/m" returns false, and "a/a/a" splits
            // into three parts and returns false. A bare "/" splits into two empty strings, which
            // also compare equal, so it returns true.
            bool isRatio = false;
            char[] slashArray = { '/' };
            if (candidate.Contains(slashArray[0].ToString()))
            {
                var bits = candidate.Split(slashArray);
                if (bits.Length == 2)
                {
                    var top = bits[0].Trim();
                    var bottom = bits[1].Trim();
                    // Compares the trimmed sides ignoring case under the current culture, so "Ft /
                    // FT" counts as balanced.
                    if(string.Equals(top,bottom,System.StringComparison.CurrentCultureIgnoreCase))
                        isRatio = true;
                }
            }
            return isRatio;
        }

        /// <summary>
        /// Unlike the slowness parser, a null or empty string succeeds here and yields General. The
        /// checks run in a fixed order: empty text, the decimal words, the percent spellings, then
        /// balanced ratios. Anything else sets outUnit to null and returns false.
        /// </summary>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            if (string.IsNullOrEmpty(unitStr))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.General);
                return true;
            }
            // Lower-casing uses the current culture. Every later comparison in this method runs on
            // this lower-cased copy.
            string testStr = unitStr.Trim().ToLower();
            // A string made only of whitespace becomes empty after trimming, so it is also treated
            // as General.
            if (testStr.Length == 0 || testStr == "dec" || testStr == "decimal")
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.General);
                return true;
            }
            foreach(var s in percentRepresentations)
            {
                if(testStr == s)
                {
                    outUnit = GetUnit(UnitCatalogue.UnitTypes.Percentage);
                    return true;
                }
            }

            // A ratio of identical units cancels to a plain number, so it maps to General rather
            // than to Percentage.
            if (IsStringABalancedRatio(testStr))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.General);
                return true;
            }

            outUnit = null;
            return false;
        }
    }

    /// <summary>
    /// Unit for plain numbers. It is the scalar base, so both conversions return the value
    /// unchanged, and its Symbol is an empty string.
    /// </summary>
    [System.Serializable]
    public class General : Unit
    {
        internal General(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.General;
            unitSpacer = "";
        }

        public override string Name
        {
            get { return "general"; }
        }
        public override string Description
        {
            get { return "General scalar units"; }
        }
        public override string Symbol
        {
            get { return ""; }
        }

        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }
    }

    /// <summary>
    /// Percentage of the scalar base. The base holds fractions, and this unit shows them multiplied
    /// by a hundred.
    /// </summary>
    [System.Serializable]
    public class Percentage : Unit
    {
        internal Percentage(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Percentage;
            unitSpacer = "";
        }

        public override string Name
        {
            get { return "Percentage"; }
        }
        public override string Description
        {
            get { return "Percentage"; }
        }
        public override string Symbol
        {
            get { return "%"; }
        }

        /// <summary>
        /// Example: a base value of 0.25 becomes 25, and ToBase turns 25 back into 0.25.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 100.0;
        }

        public override double ToBase(double value)
        {
            return value / 100.0;
        }
    }
    #endregion

    #region Short Length
    /// <summary>
    /// Holds eight length units and reports the Length category type.
    /// GetCategory(UnitCategories.Length) returns this instance only if no category registered
    /// before it also reports Length. String parsing comes from the inherited TryUnitFromString,
    /// because this class overrides none.
    /// </summary>
    [System.Serializable]

    public class ShortLengthCategory : UnitCategory
    {
        internal ShortLengthCategory()
        {
            type = UnitCatalogue.UnitCategories.Length;
            units.Add(new Metre(this));
            units.Add(new Millimetres(this));
            units.Add(new Centimetres(this));
            units.Add(new Decimetres(this));
            units.Add(new Inches(this));
            units.Add(new DecimalFeet(this));
            units.Add(new FeetInches(this));
            units.Add(new Yards(this));
        }

        public override string Name
        {
            get { return "Length"; }
        }

        public override string Description
        {
            get { return "Length measurements"; }
        }
    }
    #endregion

    #region Slowness
    /// <summary>
    /// Category for acoustic slowness, the time a wave takes per unit of distance. Its base is
    /// microseconds per foot. Strings are parsed as a time part, a "per" part and a distance part,
    /// each drawn from the lists below.
    /// </summary>
    [System.Serializable]
    public class SlownessCategory : UnitCategory
    {
        /// <summary>
        /// Spellings of microseconds, given with both the μ sign and a plain u so that text typed
        /// without the μ character is also recognised.
        /// </summary>
        private string[] microsecondStrings = new string[] { "μs", "μsec", "μsecs", "μsecond", "μseconds", "us", "usec", "usecs", "usecond", "useconds" };
        private string[] footStrings = new string[] { "foot", "ft", "'", "feet", "f"};
        private string[] inchStrings = new string[] { "inch", "in" };
        private string[] metreStrings = new string[] { "meter", "metre", "m" };
        /// <summary>
        /// Separators allowed between the time part and the distance part of a slowness string.
        /// </summary>
        private string[] perStrings = new string[] { "/", "per", " per " };

        internal SlownessCategory()
        {
            type = UnitCatalogue.UnitCategories.Slowness;
            units.Add(new MicrosecondsPerFoot(this));
            units.Add(new MicrosecondsPerMeter(this));
            units.Add(new MicrosecondsPerInch(this));
        }

        public override string Name
        {
            get { return "Slowness"; }
        }

        public override string Description
        {
            get { return "Slowness measurements"; }
        }

        /// <summary>
        /// Null or empty text fails here, unlike in the scalar parser. The text is trimmed but not
        /// lower-cased, so case handling is left to MatchRatioString. Candidates are tried per foot
        /// first, then per metre, then per inch, and the first that matches decides the unit.
        /// </summary>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            if (string.IsNullOrEmpty(unitStr))
            {
                outUnit = null;
                return false;
            }
            string testStr = unitStr.Trim();

            if (MatchRatioString(microsecondStrings, perStrings, footStrings, testStr))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.MicrosecondsPerFoot);
                return true;
            }

            if (MatchRatioString(microsecondStrings, perStrings, metreStrings, testStr))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.MicrosecondsPerMeter);
                return true;
            }

            if (MatchRatioString(microsecondStrings, perStrings, inchStrings, testStr))
            {
                outUnit = GetUnit(UnitCatalogue.UnitTypes.MicrosecondsPerInch);
                return true;
            }

            outUnit = null;
            return false;
        }
    }

    /// <summary>
    /// Base unit of the slowness category, so both conversions return the value unchanged.
    /// </summary>
    [System.Serializable]
    public class MicrosecondsPerFoot : Unit
    {
        internal MicrosecondsPerFoot(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.MicrosecondsPerFoot;
        }

        public override string Name
        {
            get { return "μs per foot"; }
        }
        public override string Description
        {
            get { return "Slowness in microseconds per foot"; }
        }
        public override string Symbol
        {
            get { return "μs/ft"; }
        }
        
        /// <summary>
        /// A new list is built on every read, so callers that change the returned list do not alter
        /// what later reads return.
        /// </summary>
        public override List<string> Aliases
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("us/ft");
                return list;
            }
        }

        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }
    }

    /// <summary>
    /// Slowness per inch. One foot is twelve inches, so a value per inch is a twelfth of the same
    /// value per foot.
    /// </summary>
    [System.Serializable]
    public class MicrosecondsPerInch : Unit
    {
        internal MicrosecondsPerInch(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.MicrosecondsPerInch;
        }

        public override string Name
        {
            get { return "μs per inch"; }
        }
        public override string Description
        {
            get { return "Slowness in microseconds per inch"; }
        }
        public override string Symbol
        {
            get { return "μs/in"; }
        }

        public override List<string> Aliases
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("us/in");
                return list;
            }
        }

        /// <summary>
        /// Example: 120 μs/ft in the base becomes 120 × (1/12) = 10 μs/in, and ToBase gives back 10
        /// × 12 = 120.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 0.08333333333333333333333333333333;
        }

        public override double ToBase(double value)
        {
            return value * 12.0;
        }
    }

    /// <summary>
    /// Slowness per metre. A metre is about 3.28 feet, so the time per metre is that many times the
    /// time per foot.
    /// </summary>
    [System.Serializable]
    public class MicrosecondsPerMeter : Unit
    {
        internal MicrosecondsPerMeter(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.MicrosecondsPerMeter;
        }

        public override string Name
        {
            get { return "μs per meter"; }
        }
        public override string Description
        {
            get { return "Slowness in microseconds per meter"; }
        }
        public override string Symbol
        {
            get { return "μs/m"; }
        }

        public override List<string> Aliases
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("us/m");
                return list;
            }
        }

        /// <summary>
        /// Example: 100 μs/ft becomes 328.08 μs/m. The two factors in this class are reciprocals,
        /// so ToBase returns 328.084 × 0.3048 ≈ 100.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 3.28083990;
        }

        public override double ToBase(double value)
        {
            return value * 0.304799999536704;
        }
    }
    #endregion

    #region Temperature
    /// <summary>
    /// Category for temperatures, holding Farenheit first and Celcius second. Its parser matches on
    /// prefixes only.
    /// </summary>
    [System.Serializable]
    public class TemperatureCategory : UnitCategory
    {
        internal TemperatureCategory()
        {
            type = UnitCatalogue.UnitCategories.Temperature;
            units.Add(new Farenheit(this));
            units.Add(new Celcius(this));
        }

        public override string Name
        {
            get { return "Temperature"; }
        }
        public override string Description
        {
            get { return "Temperature measurements"; }
        }

        /// <summary>
        /// Calls the base two-argument GetUnitFromString with the Farenheit unit from the catalogue
        /// as the second argument.
        /// </summary>
        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Farenheit));
        }

        /// <summary>
        /// Returns true only when one of the prefix tests picks a unit. Null, empty and unmatched
        /// text all leave outUnit null and return false.
        /// </summary>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;
            if (unitStr != null)
            {
                // Trims and lower-cases the text, so "DegF", " F " and "degf" are all tested as
                // lower-case strings.
                unitStr = unitStr.Trim().ToLower();
                // The tests are prefix tests, so any text starting with f, such as "fahrenheit" or
                // "ft", picks Farenheit. Any text starting with c picks Celcius. A bare "deg"
                // matches neither and fails.
                if (unitStr.StartsWith("f") || unitStr.StartsWith("degf"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Farenheit);
                }
                else if (unitStr.StartsWith("c") || unitStr.StartsWith("degc"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Celcius);
                }
            }

            return (outUnit != null);
        }
    }

    /// <summary>
    /// Base unit of the temperature category, so both conversions return the value unchanged.
    /// </summary>
    [System.Serializable]
    public class Farenheit : Unit
    {
        internal Farenheit(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Farenheit;
        }

        public override string Name
        {
            get { return "Farenheit"; }
        }
        public override string Description
        {
            get { return "Temperature in farenheit"; }
        }
        public override string Symbol
        {
            get { return "F"; }
        }

        public override List<string> Aliases
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("degF");
                return list;
            }
        }

        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }
    }

    /// <summary>
    /// Celsius scale, converted from and to the Fahrenheit base.
    /// </summary>
    [System.Serializable]
    public class Celcius : Unit
    {
        internal Celcius(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Celcius;
        }

        public override string Name
        {
            get { return "Celcius"; }
        }
        public override string Description
        {
            get { return "Temperature in celcius"; }
        }
        public override string Symbol
        {
            get { return "C"; }
        }

        public override List<string> Aliases
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("degC");
                return list;
            }
        }

        /// <summary>
        /// Example: a base value of 212 becomes (212 − 32) / 1.8 = 100. ToBase maps 100 back to 100
        /// × 1.8 + 32 = 212.
        /// </summary>
        public override double FromBase(double value)
        {
            return (value - 32.0) / 1.8;
        }

        public override double ToBase(double value)
        {
            return value * 1.8 + 32.0;
        }
    }
    #endregion

    #region Time
    /// <summary>
    /// Category for durations, with seconds as the base. Its constructor registers ten units. Its
    /// parser maps text to a unit by its leading characters.
    /// </summary>
    [System.Serializable]
    public class TimeCategory : UnitCategory
    {
        internal TimeCategory()
        {
            type = UnitCatalogue.UnitCategories.Time;
            units.Add(new Seconds(this));
            units.Add(new Milliseconds(this));
            units.Add(new Microseconds(this));
            units.Add(new Minutes(this));
            units.Add(new Hours(this));
            units.Add(new Days(this));
            units.Add(new Weeks(this));
            units.Add(new Years(this));
            units.Add(new Centuries(this));
            units.Add(new Millenia(this));
        }

        public override string Name
        {
            get { return "Time"; }
        }
        public override string Description
        {
            get { return "Time measurements"; }
        }

        /// <summary>
        /// Calls the base two-argument GetUnitFromString with the Seconds unit from the catalogue
        /// as the second argument.
        /// </summary>
        public override Unit GetUnitFromString(string unitStr)
        {
            return GetUnitFromString(unitStr, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Seconds));
        }

        /// <summary>
        /// Tests prefixes on the trimmed, lower-cased text in a fixed order, and the first match
        /// wins. Null text and text matching no branch leave outUnit null and return false.
        /// </summary>
        public override bool TryUnitFromString(string unitStr, out Unit outUnit)
        {
            outUnit = null;
            if (unitStr != null)
            {
                unitStr = unitStr.Trim().ToLower();
                // Seconds is tested first, so "s", "sec" and "seconds" stop here. The microsecond
                // test runs before the millisecond test, so "us" and "micro…" are taken before any
                // m rule.
                if (unitStr.StartsWith("s"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Seconds);
                }
                else if (unitStr.StartsWith("us") || unitStr.StartsWith("μ") || unitStr.StartsWith("micro"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Microseconds);
                }
                else if (unitStr.StartsWith("ms") || unitStr.StartsWith("millisec") || unitStr.StartsWith("milli-sec"))
                {
                    // "ms", "millisec…" and "milli-sec…" are caught here, before the broader "mil"
                    // prefix below can claim them.
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Milliseconds);
                }
                else if (unitStr.StartsWith("mil"))
                {
                    // Reached by any remaining text starting with "mil", such as "millenia" or
                    // "millennium".
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Millenia);
                }
                else if (unitStr.StartsWith("min") || (unitStr.StartsWith("m") && !unitStr.StartsWith("meter") && !unitStr.StartsWith("metre")))
                {
                    // "min…" and any other text starting with m pick minutes, except text starting
                    // with "meter" or "metre", which falls through and fails.
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Minutes);
                }
                else if (unitStr.StartsWith("h"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Hours);
                }
                else if (unitStr.StartsWith("d"))
                {
                    // Any text starting with d, such as "d", "day" or "days", picks days.
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Days);
                }
                else if (unitStr.StartsWith("w"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Weeks);
                }
                else if (unitStr.StartsWith("y"))
                {
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Years);
                }
                else if (unitStr.StartsWith("c"))
                {
                    // Any text starting with c that got this far picks centuries.
                    outUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Centuries);
                }
            }

            return (outUnit != null);
        }

        /// <summary>
        /// Determines if unit1 and unit2 are equivalent
        /// </summary>
        /// <param name="unit1">unit1 to compare</param>
        /// <param name="unit2">unit2 to compare</param>
        /// <returns>true/false</returns>
        public override bool UnitsAreEquivalent(string unit1, string unit2)
        {
            // The exact comparison runs before lower-casing. It also lets two nulls count as
            // equivalent, while a single null returns false on the next check.
            if (unit1 == unit2)
                return true;

            if (unit1 == null || unit2 == null)
                return false;

            // Lower-casing lets mixed-case input match the lower-case AllowableFormats lists.
            unit1 = unit1.ToLower();
            unit2 = unit2.ToLower();

            // Two strings are equivalent when both appear in the same unit's list. For example,
            // "Min" and "minutes" both fall in the Minutes list. Only the lists from Seconds
            // through Years are consulted, so other strings are equivalent only when they are
            // identical.
            if ((Seconds.AllowableFormats.Contains(unit1) && Seconds.AllowableFormats.Contains(unit2))
                || (Milliseconds.AllowableFormats.Contains(unit1) && Milliseconds.AllowableFormats.Contains(unit2))
                || (Microseconds.AllowableFormats.Contains(unit1) && Microseconds.AllowableFormats.Contains(unit2))
                || (Minutes.AllowableFormats.Contains(unit1) && Minutes.AllowableFormats.Contains(unit2))
                || (Hours.AllowableFormats.Contains(unit1) && Hours.AllowableFormats.Contains(unit2))
                || (Days.AllowableFormats.Contains(unit1) && Days.AllowableFormats.Contains(unit2))
                || (Weeks.AllowableFormats.Contains(unit1) && Weeks.AllowableFormats.Contains(unit2))
                || (Years.AllowableFormats.Contains(unit1) && Years.AllowableFormats.Contains(unit2)))
                return true;

            return false;
        }
    }

    /// <summary>
    /// Base unit of the time category, so both conversions return the value unchanged.
    /// </summary>
    [System.Serializable]
    public class Seconds : Unit
    {
        internal Seconds(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Seconds;
        }

        public override string Name
        {
            get { return "seconds"; }
        }
        public override string Description
        {
            get { return "Time in seconds"; }
        }
        public override string Symbol
        {
            get { return "s"; }
        }

        public override double FromBase(double value)
        {
            return value;
        }

        public override double ToBase(double value)
        {
            return value;
        }

        /// <summary>
        /// Public, static and mutable, so the list is shared by every caller of UnitsAreEquivalent.
        /// Its entries are lower-case, because that method compares against lower-cased input.
        /// </summary>
        public static List<string> AllowableFormats = new List<string>() { "s", "sec", "second", "seconds" };
    }

    [System.Serializable]
    public class Milliseconds : Unit
    {
        internal Milliseconds(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Milliseconds;
        }

        public override string Name
        {
            get { return "milliseconds"; }
        }
        public override string Description
        {
            get { return "Time in milliseconds"; }
        }
        public override string Symbol
        {
            get { return "ms"; }
        }

        /// <summary>
        /// Example: 1.5 s in the base becomes 1500 ms, and ToBase turns 1500 back into 1.5.
        /// </summary>
        public override double FromBase(double value)
        {
            return value * 1000.0;
        }

        public override double ToBase(double value)
        {
            return value / 1000.0;
        }

        public static List<string> AllowableFormats = new List<string>() { "ms", "msec", "msecs", "millisecs", "millisecond", "milliseconds" };
    }

    [System.Serializable]
    public class Microseconds : Unit
    {
        internal Microseconds(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Microseconds;
        }

        public override string Name
        {
            get { return "microseconds"; }
        }
        public override string Description
        {
            get { return "Time in microseconds"; }
        }
        public override string Symbol
        {
            get { return "us"; }
        }

        public override double FromBase(double value)
        {
            return value * 1000000.0;
        }

        public override double ToBase(double value)
        {
            return value / 1000000.0;
        }

        /// <summary>
        /// Includes both μ and u spellings, matching the microsecond strings the slowness category
        /// accepts.
        /// </summary>
        public static List<string> AllowableFormats = new List<string>() { "μs", "μsec", "μsecs", "μsecond", "μseconds", "us", "usec", "usecs", "microsecs", "microsecond", "microseconds" };
    }

    [System.Serializable]
    public class Minutes : Unit
    {
        internal Minutes(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Minutes;
        }

        public override string Name
        {
            get { return "minutes"; }
        }
        public override string Description
        {
            get { return "Time in minutes"; }
        }
        public override string Symbol
        {
            get { return "min"; }
        }

        /// <summary>
        /// Example: 120 s becomes 2 min, and ToBase turns 2 back into 120 s.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / 60.0;
        }

        public override double ToBase(double value)
        {
            return value * 60.0;
        }

        public static List<string> AllowableFormats = new List<string>() { "m", "min", "mins", "minute", "minutes" };
    }

    [System.Serializable]
    public class Hours : Unit
    {
        internal Hours(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Hours;
        }

        public override string Name
        {
            get { return "hours"; }
        }
        public override string Description
        {
            get { return "Time in hours"; }
        }
        public override string Symbol
        {
            get { return "h"; }
        }

        /// <summary>
        /// One hour is 60 × 60 = 3600 seconds, so 7200 s becomes 2 h.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / 3600.0;
        }

        public override double ToBase(double value)
        {
            return value * 3600.0;
        }

        public static List<string> AllowableFormats = new List<string>() { "h", "hr", "hrs", "hour", "hours" };
    }

    [System.Serializable]
    public class Days : Unit
    {
        internal Days(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Days;
        }

        public override string Name
        {
            get { return "days"; }
        }
        public override string Description
        {
            get { return "Time in days"; }
        }
        public override string Symbol
        {
            get { return "d"; }
        }

        /// <summary>
        /// One day is 24 × 3600 = 86400 seconds.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / (86400.0);
        }

        public override double ToBase(double value)
        {
            return value * (86400.0);
        }

        public static List<string> AllowableFormats = new List<string>() { "d", "day", "days" };
    }

    [System.Serializable]
    public class Weeks : Unit
    {
        internal Weeks(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Weeks;
        }

        public override string Name
        {
            get { return "weeks"; }
        }
        public override string Description
        {
            get { return "Time in weeks"; }
        }
        public override string Symbol
        {
            get { return "weeks"; }
        }

        /// <summary>
        /// One week is 7 × 86400 = 604800 seconds.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / (604800.0);
        }

        public override double ToBase(double value)
        {
            return value * (604800.0);
        }

        public static List<string> AllowableFormats = new List<string>() { "w", "wk", "wks", "week", "weeks" };
    }

    [System.Serializable]
    public class Years : Unit
    {
        internal Years(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Years;
        }

        public override string Name
        {
            get { return "years"; }
        }
        public override string Description
        {
            get { return "Time in years"; }
        }
        public override string Symbol
        {
            get { return "years"; }
        }

        /// <summary>
        /// 31556952 seconds is 365.2425 days × 86400, the mean Gregorian year. The 365 × 86400 part
        /// gives 31536000, and the 0.2425 day adds 20952.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / (31556952.0);
        }

        public override double ToBase(double value)
        {
            return value * (31556952);
        }

        public static List<string> AllowableFormats = new List<string>() { "y", "yr", "yrs", "year", "years" };
    }

    [System.Serializable]
    public class Centuries : Unit
    {
        internal Centuries(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Centuries;
        }

        public override string Name
        {
            get { return "centuries"; }
        }
        public override string Description
        {
            get { return "Time in centuries"; }
        }
        public override string Symbol
        {
            get { return "centuries"; }
        }

        /// <summary>
        /// The integer year length is multiplied by a double, so the product is computed in double
        /// and cannot overflow int.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / (31556952 * 100.0);
        }

        public override double ToBase(double value)
        {
            return value * (31556952 * 100.0);
        }

        public static List<string> AllowableFormats = new List<string>() { "centuries", "century" };
    }

    [System.Serializable]
    public class Millenia : Unit
    {
        internal Millenia(UnitCategory category)
            : base(category)
        {
            type = UnitCatalogue.UnitTypes.Millenia;
        }

        public override string Name
        {
            get { return "millenia"; }
        }
        public override string Description
        {
            get { return "Time in millenia"; }
        }
        public override string Symbol
        {
            get { return "millenia"; }
        }

        /// <summary>
        /// A millennium is a thousand of the years used above, computed in double like the
        /// centuries factor.
        /// </summary>
        public override double FromBase(double value)
        {
            return value / (31556952 * 1000.0);
        }

        public override double ToBase(double value)
        {
            return value * (31556952 * 1000.0);
        }
        public static List<string> AllowableFormats = new List<string>() { "millenia", "millenium" };
    }
    #endregion

    #region Catalogue
    /// <summary>
    /// Static registry that owns one instance of every category, and through them of every unit.
    /// All lookups here scan that list in registration order.
    /// </summary>
    public class UnitCatalogue
    {
        #region enumerations
        /// <summary>
        /// Values are implicit, from Scalar = 0 to Compressibility = 21. Each alias below shares
        /// the value of the member it names, so it compares equal to that member. Converting such a
        /// value back to text may yield any of the names sharing it.
        /// </summary>
        public enum UnitCategories
        {
            Scalar,
            Angle,
            Length,
            Mass,
            Time,
            Volume,
            Force,
            Density,
            Area,
            Velocity,
            Resistivity,
            Permeability,
            Temperature,
            Pressure,
            Flowrate,
            Viscosity,
            General,
            Slowness,
            Acceleration,
            PressureGradient,
            AcousticImpedance,
            Compressibility,
            /// <summary>Depths are lengths.</summary>
            Depth = Length,
            /// <summary>Other names the image-analysis parts use for the categories above.</summary>
            Distance = Length,
            Angular = Angle,
            /// <summary>The name the charting part uses.</summary>
            Linear = Length,
            /// <summary>The name the fracture analysis (051) uses.</summary>
            WellboreDepth = Length,
            /// <summary>
            /// The names the synthetic seismic parts (063, 064) use: depths are lengths, sonic
            /// (delta-t) logs are slownesses, log densities are densities, rock impedances are
            /// acoustic impedances, and the times of time-depth curves are times.
            /// </summary>
            TIME = Time,
            DEPTH = Length,
            WellDepth = Length,
            /// <summary>The names the pick import (046) uses.</summary>
            AngularUnits = Angle,
            PhysicalMeasurementLength = Length,
            VELOCITY = Velocity,
            DtC = Slowness,
            LinearDensity = Density,
            Rock = AcousticImpedance,
            WellSonicDTC = Time,
            /// <summary>The name the bore viewer (044) uses for angles.</summary>
            Rotation = Angle,
        }
        /// <summary>
        /// Values are explicit and grouped in numeric blocks per kind of unit. Every alias shares
        /// the value of the unit it names, so GetUnit(UnitTypes.Feet2) finds the same unit as
        /// GetUnit(UnitTypes.Feet).
        /// </summary>
        public enum UnitTypes
        {
            General = 0,
            /// <summary>
            /// Percentage keeps the value 10, between General and the angle block.
            /// </summary>
            Percentage = 10,

            Degrees = 1,
            DegreesMinutesSeconds = 2,
            DegreesMinutes = 3,
            Radians = 4,
            Gradians = 5,

            Metres = 50,
            Millimetres = 51,
            Centimetres = 52,
            Decimetres = 53,
            Kilometres = 54,
            Inches = 55,
            FeetInches = 56,
            Feet = 57,
            /// <summary>The names the charting part uses for feet and inches.</summary>
            EMUnits_Length_FOOT = Feet,
            Feet2 = Feet,
            EMUnits_Length_INCH = Inches,
            Yards = 58,
            Miles = 59,
            DeciInch = 60,

            Kilograms = 100,
            Grams = 101,
            Pounds = 102,
            Ounces = 103,
            Stones = 104,
            MetricTons = 105,
            LongTons = 106,
            ShortTons = 107,

            Seconds = 150,
            Milliseconds = 151,
            Minutes = 152,
            Hours = 153,
            Days = 154,
            Weeks = 155,
            Years = 156,
            Decades = 157,
            Centuries = 158,
            Millenia = 159,
            Microseconds = 160,

            Litres = 200,
            Millilitres = 201,
            Barrels = 202,
            CubicMetres = 203,
            CubicCentimetres = 204,
            USGallons = 205,
            ImperialGallons = 206,
            USFluidOunces = 207,
            ImperialFluidOunces = 208,

            Newtons = 250,
            Dynes = 251,
            KilogramForce = 252,
            Kip = 253,
            PoundForce = 254,
            Poundal = 255,

            KilogramsPerCubicMetre = 300,
            GramsPerCubicCentimetre = 301,
            GramsPerLitre = 302,
            PoundsPerCubicInch = 303,
            PoundsPerCubicFoot = 304,
            PoundsPerUSGallon = 305,
            PoundsPerImperialGallon = 306,

            SquareMetres = 350,
            SquareCentimetres = 351,
            SquareKilometres = 352,
            SquareInches = 353,
            SquareFeet = 354,
            SquareYards = 355,
            SquareMiles = 356,
            Hectares = 357,
            Acres = 358,

            MetresPerSecond = 400,
            KilometresPerHour = 401,
            FeetPerSecond = 402,
            MilesPerHour = 403,
            MetresPerMinute = 404,
            FeetPerMinute = 405,
            OhmMetres = 450,

            Darcies = 500,
            Millidarcies = 501,
            PermSquaredMeters = 502,

            Farenheit = 550,
            Celcius = 551,

            PoundsPerSquareInch = 600,
            Bar = 601,
            Pascal = 602,
            KiloPascal = 603,
            MegaPascal = 604,
            PoundsPerSquareInchAbsolute = 605,
            MegaPoundsPerSquareInchAbsolute = 606,
            GigaPascal = 607,

            CubicCentimetresPerSecond = 630,
            LitresPerSecond = 631,
            LitresPerMinute = 632,
            USGallonsPerMinute = 633,
            CubicMetresPerSecond = 634,

            Centipoise = 650,
            Poise = 651,
            PascalSecond = 652,

            MicrosecondsPerFoot = 653,
            MicrosecondsPerMeter = 654,
            MicrosecondsPerInch = 655,

            MetresPerSecondSquared = 660,
            Gravities = 661,
            FeetPerSecondPerSecond = 662,
            MilliGravities = 663,
            PsiPerFoot = 670,
            SpecificGravity = 671,
            PressureGradientGramsPerCubicCentimetre = 672,
            PressureGradientPoundsPerUSGallon = 673,
            BarPerMetre = 674,

            KilogramsPerCubicMetreByMetresPerSecond = 680,
            GramsPerCubicCentimetreByMetresPerSecond = 681,
            GramsPerCubicCentimetreByKilometresPerSecond = 682,

            MicroSips = 690,
            BarReciprocal = 691,
            PsiReciprocal = 692,
            PascalReciprocal = 693,
            KiloPascalReciprocal = 694,
            MegaPascalReciprocal = 695,
            GigaPascalReciprocal = 696,

            // Other names the geomechanics parts use for the units above.
            AngularDegree = Degrees,
            PoundsPerGallonUSLiquid = PressureGradientPoundsPerUSGallon,
            VolumetricFluidDensity_ppg = PressureGradientPoundsPerUSGallon,
            APIFluidGradient_psi_per_ft = PsiPerFoot,

            // Other names the image-analysis parts use for the units above.
            Degree = Degrees,
            degrees = Degrees,
            AngleDegree = Degrees,
            DegreeAngle = Degrees,
            Angle = Degrees,
            Radian = Radians,
            Angle_rad = Radians,
            Metre = Metres,
            metres = Metres,
            LengthMetre = Metres,
            Length = Metres,
            LengthFoot = Feet,
            Foot = Feet,
            Inch = Inches,
            In = Inches,
            inches = Inches,
            LengthInInches = Inches,
            Millimeter = Millimetres,
            /// <summary>The name the pick import (046) uses.</summary>
            MILLIMETER = Millimetres,
            Area = SquareMetres,
            Volume = Litres,
            Percent = Percentage,
            ElectricalResistivity = OhmMetres,
            Duration = Seconds,
            EngineeringUs = Microseconds,
            Undefined = General,

            // Other names the fracture analysis and the 3-D borehole view (051, 056) use: hole sizes and
            // short lengths are in inches, depths in feet.
            HoleDiameter = Inches,
            ShortLength = Inches,
            INCH = Inches,
            DEGREE = Degrees,
            WellboreDepth = Feet,

            // Other names the bore viewer (044) uses: depths in feet; hole sizes, and the unit it draws
            // them in until another is chosen, in inches.
            Unspecified = Inches,
            Depth = Feet,
            MeasuredDepth = Feet,
            Diameter = Inches,

            // Other names the DLIS reader and its import wizard (028, 029) use for the units above.
            Meter = Metres,
            /// <summary>The length unit taken when an index unit is not recognised: the base unit, metres.</summary>
            Profile_Distance = Metres,
            TimeSecond = Seconds,
            UNIT_MS = Milliseconds,
            uday = Days,
            /// <summary>Date-time indexes, held as days (OLE Automation dates).</summary>
            DayTime = Days,
            TimeDate = Days,

            // Other names the synthetic seismic parts (063, 064) use for the units above.
            SECOND = Seconds,
            Time_in_sec = Seconds,
            Time = Seconds,
            METRE = Metres,
            WellDepth_Metre = Metres,
            METRE_PER_SECOND = MetresPerSecond,
            VelocityMPerSec = MetresPerSecond,
            VerticalVelocity = MetresPerSecond,
            SlownessMetrePerSecond = MetresPerSecond,
            Density_kg_per_m3_x_m_per_sec = KilogramsPerCubicMetreByMetresPerSecond,
            AcousticImpedance_g_over_cm3_by_km_per_sec = GramsPerCubicCentimetreByKilometresPerSecond,

            /// <summary>Barrels an hour, the flow rate of the formation testing part's field units.</summary>
            BarrelsPerHour = 635,

            // Other names the formation testing part (041) uses for the units above; its UT_
            // names are the units its user preferences start with.
            Second = Seconds,
            ShortTime = Seconds,
            Meters = Metres,
            inch = Inches,
            feet = Feet,
            Barrel = Barrels,
            MetreCubed = CubicMetres,
            MilliDarcy = Millidarcies,
            MetreSquared = PermSquaredMeters,
            PoundForcePerSquareInch = PoundsPerSquareInchAbsolute,
            MetreCubedPerSecond = CubicMetresPerSecond,
            BarrelPerHour = BarrelsPerHour,
            UT_PRESSURE = PoundsPerSquareInchAbsolute,
            UT_FTVOLUME = CubicCentimetres,
            UT_RESERVOIRRATE = CubicCentimetresPerSecond,
            UT_PERMEABILITY = Millidarcies,
            UT_OILVISCOSITY = Centipoise,
            UT_DISTANCE = Inches,
        };
       
        #endregion

        #region statics
        /// <summary>
        /// Filled once by the static constructor and never replaced. Every lookup in the class
        /// reads from this list.
        /// </summary>
        private static List<UnitCategory> categories;
        /// <summary>
        /// Registration order decides every lookup: when two categories hold a unit with the same
        /// type or string, or report the same category type, the one added earlier is returned.
        /// LengthCategory is added before ShortLengthCategory for that reason.
        /// </summary>
        static UnitCatalogue()
        {
            categories = new List<UnitCategory>();
            categories.Add(new ScalarCategory());
            categories.Add(new LengthCategory());
            categories.Add(new ShortLengthCategory());
            categories.Add(new AngleCategory());
            categories.Add(new MassCategory());
            categories.Add(new TimeCategory());
            categories.Add(new VolumeCategory());
            categories.Add(new ForceCategory());
            categories.Add(new DensityCategory());
            categories.Add(new AreaCategory());
            categories.Add(new VelocityCategory());
            categories.Add(new ResistivityCategory());
            categories.Add(new PermeabilityCategory());
            categories.Add(new TemperatureCategory());
            categories.Add(new PressureCategory());
            categories.Add(new PressureGradientCategory());
            categories.Add(new FlowrateCategory());
            categories.Add(new ViscosityCategory());
            categories.Add(new SlownessCategory());
            categories.Add(new AccelerationCategory());
            categories.Add(new AcousticImpedanceCategory());
            categories.Add(new Compressibility());
        }

        /// <summary>
        /// Returns a fresh array on each read, so callers cannot reorder or resize the registry.
        /// The array holds the same category instances that the registry holds.
        /// </summary>
        public static UnitCategory[] Categories
        {
            get 
            {
                UnitCategory[] list = new UnitCategory[categories.Count];
                categories.CopyTo(list);
                return list;
            }
        }

        /// <summary>
        /// returns a UnitCategory given its class
        /// </summary>
        /// <param name="categoryClass">unitCategory class</param>
        /// <returns>UnitCategory</returns>
        public static UnitCategory GetCategory(System.Type categoryClass)
        {
            // Matches the exact runtime type, so a class derived from a registered category is not
            // found. A null argument matches nothing and returns null.
            foreach(UnitCategory uc in categories)
            {
                if (uc.GetType() == categoryClass)
                    return uc;
            }
            return null;
        }

        /// <summary>
        /// returns a UnitCategory given the type enum
        /// </summary>
        /// <param name="type">unitCategory type enum</param>
        /// <returns>UnitCategory</returns>
        public static UnitCategory GetCategory(UnitCatalogue.UnitCategories type)
        {
            // Returns the first category whose type field equals the argument. Because enum
            // aliases share values, UnitCategories.Depth finds the same category as
            // UnitCategories.Length.
            foreach (UnitCategory uc in categories)
            {
                if (uc.type == type)
                    return uc;
            }
            return null;
        }

        /// <summary>
        /// returns a Unit given the type enum
        /// </summary>
        /// <param name="type">unitType type enum</param>
        /// <returns>Unit</returns>
        public static Unit GetUnit(UnitCatalogue.UnitTypes type)
        {
            // Scans every unit of every category in registration order and returns the first whose
            // type matches, or null if none matches.
            foreach (UnitCategory uc in categories)
            {
                foreach (Unit u in uc.Units)
                {
                    if (u.type == type)
                        return u;
                }
            }
            return null;
        }

        /// <summary>
        /// returns unit given a unitSymbol
        /// </summary>
        /// <param name="unitSymbol">unitSymbol string</param>
        /// <returns>Unit</returns>
        public static Unit GetUnit(string unitSymbol)
        {
            // Asks each category in turn to resolve the string through its strict parser and
            // returns the first non-null result.
            foreach (UnitCategory uc in categories)
            {
                Unit testUnit = uc.GetUnitFromStringStrict(unitSymbol);
                if(testUnit != null)
                    return testUnit;
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string when the lookup fails. That result cannot be told apart from a
        /// unit whose chosen alias or symbol is itself empty, such as General.
        /// </summary>
        public static string GetPreferredAlias(List<UnitPreferences> preferredUnitList, string unitSymbol)
        {
            string returnString;
            if (GetPreferredAlias(preferredUnitList, unitSymbol, out returnString))
                return returnString;
            return string.Empty;
        }

        /// <summary>
        /// Fails when no preferences are given or the symbol matches no registered unit. Otherwise
        /// the first preference whose category equals the unit's category supplies the alias.
        /// </summary>
        public static bool GetPreferredAlias(List<UnitPreferences> preferredUnitList, string unitSymbol, out string preferredAlias)
        {
            preferredAlias = string.Empty;
            if (preferredUnitList == null || preferredUnitList.Count == 0)
                return false;
            var testSI = GetUnit(unitSymbol);
            if (testSI == null)
                return false;
            foreach (UnitPreferences up in preferredUnitList)
            {
                if (up.Category == testSI.Category)
                {
                    preferredAlias = up.GetPreferredAlias(testSI);
                    return true;
                }
            }
            // No preference covers this category, so the unit's own symbol is used and the method
            // still reports success.
            preferredAlias = testSI.Symbol;
            return true;
        }

        /// <summary>
        /// When a preference covers the unit's category, its alias list is returned. Otherwise the
        /// result lists the symbols of every unit in that category, in registration order.
        /// </summary>
        public static List<string> GetPreferredUnitsSymbolList(List<UnitPreferences> preferredUnitList, string unitSymbol)
        {
            var testSI = GetUnit(unitSymbol);
            if (preferredUnitList != null && preferredUnitList.Count > 0 && testSI != null)
            {
                foreach (UnitPreferences up in preferredUnitList)
                {
                    if (up.Category == testSI.Category)
                    {
                        return up.GetPreferredAliasList();
                    }
                }
            }
            
            // An unrecognised symbol gives an empty list rather than null. For a unit in the
            // scalar category with no preferences, the list is an empty string followed by "%".
            var returnList = new List<string>();
            if (testSI == null)
                return returnList;
            foreach(Unit u in testSI.Category.Units)
            {
                returnList.Add(u.Symbol);
            }
            return returnList;
        }
        #endregion
    }
    #endregion
}
