/*
 * Turns a unit name such as "ft" or "m/min" into multiplication factors to and from SI for one
 * UnitType. Each supported type has parallel tables indexed alike: accepted names, the
 * StandardUnit each name denotes, a unit factor and a value factor. The constructor picks the
 * tables for its type, and GetConversionFactor stores the factors of the first name that matches,
 * ignoring case and spaces. ToSi, FromSi and FromSiToNativeUnits then only multiply by those
 * factors. The static AreUnitsValid and GetUnits check a name against the same tables without
 * building an instance, and hand Angle names to the unit catalogue instead.
 */
using System;
using System.Linq;
using FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.Exceptions;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public class DataConverter
    {
        /// <summary>
        /// Size of one g in m/s2 for the acceleration tables; "g", "Gs" and "G's" convert with this
        /// factor.
        /// </summary>
        private const double g = 9.81; //Acceleration due to gravity
        public const double feet_to_m = 0.3048; //ft
        public const double m_to_feet = 3.280839895013123; //ft
        public const double inches_to_m = 0.0254; //in
        public const double m_to_inches = 39.37007874015748; //in
        public const double s_to_ms = 1000.0; //ms
        public const double s_to_cs = 100.0; //cs
        public const double cs_to_s = 0.01;
        public const double ms_to_s = 0.001;
        /// <summary>
        /// In the time tables only the name "MS10" uses this factor, while "10ms" uses cs_to_s.
        /// </summary>
        public const double ms10_to_s = 0.0001; // 10ms.  Note the different ratio compared with cs and ms
        public const double mins_to_s = 60.0; //mins
        public const double s_to_mins = 1.0 / 60.0; //mins
        public const double hours_to_s = 3600.0; //hours
        public const double s_to_hours = 1.0 / 3600.0; //hours
        /// <summary>
        /// 0.3048 m / 60 s = 0.00508 m/s; the hourly factor below is 0.3048 / 3600.
        /// </summary>
        public const double feetPmin_to_mPs = 0.00508; //feet/min
        public const double feetPhour_to_mPs = 8.466666666666667E-05; //feet/hr
        public const double mPs_to_feetPMin = 196.85039370078738; //feet/min
        /// <summary>
        /// A metre per minute is 1/60 m/s, so the reverse m/s to m/min factor is 60.
        /// </summary>
        public const double mPmin_to_mPs = s_to_mins; //m/min
        public const double mPs_to_mPmin = mins_to_s; //m/min
        public const double mPhour_to_mPs = 1.0 / hours_to_s; //m/hour
        public const double mPs_to_mPhour = hours_to_s; //m/hr
        public const double ftPs2_to_mPs2 = feet_to_m; //ft/s^2
        public const double mPs2_to_ftPs2 = m_to_feet; //ft/s^2
        /// <summary>
        /// 0.001 * 9.81 = 0.00981 m/s2 for one mG.
        /// </summary>
        public const double mg_to_g = 0.001*g; //mG



        #region Fields

        private UnitType _UnitType;
        private string _UnitsName;
        private StandardUnit _Units;
        /// <summary>
        /// _ToSiFactor is the product of the matched unit and value factors, and _FromSiFactor is
        /// its reciprocal.
        /// </summary>
        private double _ToSiFactor; // Convert native unit to SI unit
        private double _FromSiFactor; // Convert SI unit to native unit
        /// <summary>
        /// Inverts only the unit factor, so it differs from _FromSiFactor only where the value
        /// factor is not 1, which in these tables means the 8.3 time names.
        /// </summary>
        private double _FromSiUnitFactor; // Convert SI unit to native unit

        #endregion



        #region Properties

        public UnitType UnitType
        {
            get { return _UnitType; }
        }

        public string UnitsName
        {
            get { return _UnitsName; }
        }

        public StandardUnit Units
        {
            get { return _Units; }
        }

        public double ToSiFactor
        {
            get { return _ToSiFactor; }
        }

        public double FromSiFactor
        {
            get { return _FromSiFactor; }
        }

        public double FromSiUnitFactor
        {
            get { return _FromSiUnitFactor; }
        }


        #endregion



        #region Constructors

        /// <summary>
        /// Selects the tables for unitType and resolves name at once, so a bad name throws
        /// UnitConversionException here and no instance is created. A null name throws when
        /// GetConversionFactor calls Replace. For Angle or any other type without a case, nothing
        /// is resolved, the factors keep their default 0, and every conversion method returns 0.
        /// </summary>
        public DataConverter(UnitType unitType, string name)
        {
            _UnitType = unitType;
            _UnitsName = name;
            switch (unitType)
            {
                case UnitType.Length: GetConversionFactor(name, lengthUnitNames, lengthUnitConversions, lengthValueConversions, lengthUnits); break;
                case UnitType.Time: GetConversionFactor(name, timeUnitNames, timeUnitConversions, timeValueConversions, timeUnits); break;
                case UnitType.Velocity: GetConversionFactor(name, velocityUnitNames, velocityUnitConversions, velocityValueConversions, velocityUnits); break;
                case UnitType.Acceleration: GetConversionFactor(name, accelUnitNames, accelUnitConversions, accelValueConversions, accelUnits); break;
            }
        }

        #endregion



        /// <summary>
        /// Names and the arrays after them are matched by index: entry i of each table describes
        /// the name at i. Adding a name therefore means adding one entry at the same position in
        /// every table of that type.
        /// </summary>
        private static string[] lengthUnitNames = {"m", "metre", "metres", "ft", "feet", "in", "inches" };
        private static StandardUnit[] lengthUnits = {
                StandardUnit.Metres,
                StandardUnit.Metres,
                StandardUnit.Metres,
                StandardUnit.Feet,
                StandardUnit.Feet,
                StandardUnit.Inches,
                StandardUnit.Inches
        };
        private static double[] lengthUnitConversions = { 1.0, 1.0, 1.0, feet_to_m, feet_to_m, inches_to_m, inches_to_m };
        private static double[] lengthValueConversions = { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };

        /// <summary>
        /// Throws ArgumentException when the tables of a type differ in length, before any lookup.
        /// Spaces are removed from the input only, so the table entry "10 ms" is never the match
        /// here. Input "10 ms" becomes "10ms" and hits the earlier "10ms" entry, which has the same
        /// factors and unit.
        /// </summary>
        private void GetConversionFactor(string unitsName, string[] unitNames, double[] toSiUnitConvFactors, double[] toSiValueConvFactors, StandardUnit[] units)
        {
            if (unitNames.Length != toSiUnitConvFactors.Length || unitNames.Length != units.Length || unitNames.Length != toSiValueConvFactors.Length)
            {
                throw new ArgumentException(string.Format("Conversion factors or standard units do not match unit names for unit type '{0}'", _UnitType));
            }

            string trimmedUnitsName = unitsName.Replace(" ", ""); // Remove spaces from string because ordinarily we separate units and values by a space and some keywords have been formatted to accommodate this
            for (int i = 0; i < unitNames.Length; i++)
            {
                // Case insensitive comparison
                if (string.Compare(trimmedUnitsName, unitNames[i], true) == 0)
                {
                    // Example: "x8.3ms" gives 8.3 * 0.001 = 0.0083, so ToSi(100) = 0.83 s,
                    // FromSi(0.83) = 100 and FromSiToNativeUnits(0.83) = 830. For "ft" the three
                    // factors are 0.3048, about 3.2808 and about 3.2808.
                    _ToSiFactor = toSiValueConvFactors[i] * toSiUnitConvFactors[i];
                    _FromSiFactor = 1.0 / _ToSiFactor;
                    _FromSiUnitFactor = 1.0 / toSiUnitConvFactors[i];
                    _Units = units[i];
                    return;
                }
            }

            // Reached only when no name matches, so the stored factors are left untouched; the
            // message shows the name as given, spaces included.
            throw new UnitConversionException(_UnitType, "Invalid units '{0}' for unit type {1}", unitsName, _UnitType);
        }

        /// <summary>
        /// Centisecond names use cs_to_s and "MS10" uses ms10_to_s; the eight 8.3 names pair
        /// ms_to_s here with a value factor of 8.3 in timeValueConversions.
        /// </summary>
        private static double[] timeUnitConversions = { 1.0, 1.0, 1.0, 1.0, 1.0, cs_to_s, cs_to_s, cs_to_s, cs_to_s, cs_to_s, cs_to_s, cs_to_s, ms_to_s, ms_to_s, ms10_to_s, ms_to_s, ms_to_s, ms_to_s, ms_to_s, ms_to_s, ms_to_s, ms_to_s, ms_to_s, mins_to_s, mins_to_s, mins_to_s, mins_to_s, mins_to_s, hours_to_s, hours_to_s, hours_to_s, hours_to_s };
        private static double[] timeValueConversions = { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 8.3, 8.3, 8.3, 8.3, 8.3, 8.3, 8.3, 8.3, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };
        private static string[] timeUnitNames = {"s", "sec", "secs", "second", "seconds", "cs", "csec", "centisec", "centisecond", "centiseconds", "10ms", "10 ms", "ms", "milliseconds", "MS10",
"8.3", "08.3", "x8.3", "x08.3", "8.3ms", "08.3ms", "x8.3ms", "x08.3ms", "mn", "min", "mins", "minute", "minutes", "h", "hr", "hour", "hours" };

        private static StandardUnit[] timeUnits = {
                StandardUnit.Seconds,
                StandardUnit.Seconds,
                StandardUnit.Seconds,
                StandardUnit.Seconds,
                StandardUnit.Seconds,
                StandardUnit.Centiseconds,
                StandardUnit.Centiseconds,
                StandardUnit.Centiseconds,
                StandardUnit.Centiseconds,
                StandardUnit.Centiseconds,
                StandardUnit.Centiseconds,
                StandardUnit.Centiseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds10,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Milliseconds,
                StandardUnit.Minutes,
                StandardUnit.Minutes,
                StandardUnit.Minutes,
                StandardUnit.Minutes,
                StandardUnit.Minutes,
                StandardUnit.Hours,
                StandardUnit.Hours,
                StandardUnit.Hours,
                StandardUnit.Hours
        };
        /// <summary>
        /// The names come in blocks: ten m/s, thirteen m/min, nine m/h, ten ft/s, eleven ft/min and
        /// nine ft/h. velocityUnits and both factor tables follow the same blocks.
        /// </summary>
        private static string[] velocityUnitNames = {"m/s", "m/sec", "m/second", "mps", "metre/s", "metre/sec", "metre/second", "metres/s", "metres/sec", "metres/second",
                "m/m", "m/mn", "m/min", "m/minute", "mpm", "metre/m", "metre/mn", "metre/min", "metre/minute", "metres/m", "metres/mn", "metres/min", "metres/minute",
                "m/h", "m/hr", "m/hour", "metre/h", "metre/hr", "metre/hour", "metres/h", "metres/hr", "metres/hour",
                "f/s", "f/sec", "f/second", "fps", "ft/s", "ft/sec", "ft/second", "feet/s", "feet/sec", "feet/second",
                "fpm", "f/m", "f/min", "f/minute", "ft/m", "ft/min", "ft/minute", "F/MN", "feet/m", "feet/min", "feet/minute",
                "f/h", "f/hr", "f/hour", "ft/h", "ft/hr", "ft/hour", "feet/h", "feet/hr", "feet/hour" };
        private static StandardUnit[] velocityUnits = {
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerSecond,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerMinute,
                StandardUnit.MetresPerHour,
                StandardUnit.MetresPerHour,
                StandardUnit.MetresPerHour,
                StandardUnit.MetresPerHour,
                StandardUnit.MetresPerHour,
                StandardUnit.MetresPerHour,
                StandardUnit.MetresPerHour,
                StandardUnit.MetresPerHour,
                StandardUnit.MetresPerHour,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerSecond,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute2,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerMinute,
                StandardUnit.FeetPerHour,
                StandardUnit.FeetPerHour,
                StandardUnit.FeetPerHour,
                StandardUnit.FeetPerHour,
                StandardUnit.FeetPerHour,
                StandardUnit.FeetPerHour,
                StandardUnit.FeetPerHour,
                StandardUnit.FeetPerHour,
                StandardUnit.FeetPerHour
        };

        /// <summary>
        /// Example: "fpm" maps to feetPmin_to_mPs, so 100 ft/min becomes 0.508 m/s; "m/h" maps to
        /// 1/3600, so 3600 m/h becomes 1 m/s.
        /// </summary>
        private static double[] velocityUnitConversions = {
                1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, //m/sec units, conversion factor = 1.0
                mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, mPmin_to_mPs, //m/min units
                mPhour_to_mPs, mPhour_to_mPs, mPhour_to_mPs, mPhour_to_mPs, mPhour_to_mPs, mPhour_to_mPs, mPhour_to_mPs, mPhour_to_mPs, mPhour_to_mPs,  //m/hour units
                feet_to_m, feet_to_m, feet_to_m, feet_to_m, feet_to_m, feet_to_m, feet_to_m, feet_to_m, feet_to_m, feet_to_m, //ft/sec units
                feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, feetPmin_to_mPs, //ft/min units
                feetPhour_to_mPs, feetPhour_to_mPs, feetPhour_to_mPs, feetPhour_to_mPs, feetPhour_to_mPs, feetPhour_to_mPs, feetPhour_to_mPs, feetPhour_to_mPs, feetPhour_to_mPs //ft/hr units
        };

        /// <summary>
        /// Every velocity value factor is 1, so for velocities FromSi and FromSiToNativeUnits give
        /// the same result.
        /// </summary>
        private static double[] velocityValueConversions = {
                1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, //m/sec commands         
                1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0,//m/min command
                1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, //m/hr
                1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, //f/sec
                1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, //ft/min
                1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0  //ft/hr
        };

        /// <summary>
        /// Checks a name against the same tables as the constructor, ignoring case but without
        /// removing spaces, so "m / s" is accepted by the constructor yet rejected here. On success
        /// outStandardUnit is the StandardUnit at the matched index; on failure it stays Unknown.
        /// </summary>
        public static bool AreUnitsValid(UnitType unitType, string unitName, out StandardUnit outStandardUnit)
        {
            string[] unitNames = null;
            StandardUnit[] unitNameStandardUnits = null;

            outStandardUnit = StandardUnit.Unknown;

            switch (unitType)
            {
                case UnitType.Length: unitNames = lengthUnitNames; unitNameStandardUnits = lengthUnits; break;
                case UnitType.Time: unitNames = timeUnitNames; unitNameStandardUnits = timeUnits; break;
                case UnitType.Velocity: unitNames = velocityUnitNames; unitNameStandardUnits = velocityUnits; break;
                case UnitType.Acceleration: unitNames=accelUnitNames; unitNameStandardUnits=accelUnits; break;
                // Angle names are validated by the unit catalogue rather than a table here, and
                // they report StandardUnit.Unknown even when valid.
                case UnitType.Angle: 
                    {
                        FENVITEC.IP.Units.Unit retUnit;
                        if (FENVITEC.IP.Units.UnitCatalogue.GetCategory(FENVITEC.IP.Units.UnitCatalogue.UnitCategories.Angle).TryUnitFromString(unitName, out retUnit))
                        {
                            outStandardUnit = StandardUnit.Unknown;
                            return true;
                        }
                        else
                            return false;
                    }
            }

            // case insensitive comparison
            for (int i = 0; i < unitNames.Length; i++)
            {
                // A null unitName matches no entry, so the method returns false. Any UnitType
                // without a case above leaves unitNames null, and this loop then throws
                // NullReferenceException.
                if (string.Compare(unitName, unitNames[i], true) == 0)
                {
                    outStandardUnit = unitNameStandardUnits[i];
                    return true;
                }
            }
            return false;
        }


        public static bool AreUnitsValid(UnitType unitType, string unitName)
        {
            StandardUnit outStandardUnit;
            return AreUnitsValid(unitType, unitName, out outStandardUnit);
        }

        /// <summary>
        /// Returns StandardUnit.Unknown both for an invalid name and for a valid Angle name, so
        /// Unknown alone does not tell the caller the name was rejected.
        /// </summary>
        public static StandardUnit GetUnits(UnitType unitType, string unitName)
        {
            StandardUnit standardUnit;
            if (AreUnitsValid(unitType, unitName, out standardUnit))
                return standardUnit;

            return StandardUnit.Unknown;
        }

        #region Conversion Functions

        /// <summary>
        /// Multiplies by the factor resolved in the constructor; with "ft", ToSi(10) = 3.048.
        /// </summary>
        public double ToSi(double value)
        {
            return value * _ToSiFactor;
        }



        /// <summary>
        /// Inverse of ToSi, value factor included.
        /// </summary>
        public double FromSi(double siValue)
        {
            return siValue * _FromSiFactor;
        }

        /// <summary>
        /// Converts to the plain unit and ignores the value factor: with "x8.3ms",
        /// FromSiToNativeUnits(0.0083) = 8.3 while FromSi(0.0083) = 1.
        /// </summary>
        public double FromSiToNativeUnits(double siValue)
        {
            return siValue * _FromSiUnitFactor;
        }

        #endregion

        /// <summary>
        /// Matching ignores case, so "mG" also matches "mg" or "MG", and "g" also matches "G";
        /// these resolve to 0.00981 and 9.81 m/s2 per unit.
        /// </summary>
        private static string[] accelUnitNames = { "m/s2", "mps2", "g", "Gs", "G's", "mG", "ft/s2", "ft/second2", "feet/s2", "feet/second2", "ft/s/s", "feet/s/s", "ft/second/second", "feet/second/second", "f/s2" };
        private static StandardUnit[] accelUnits = { StandardUnit.MetresPerSecond2, StandardUnit.MetresPerSecond2,
                                                     StandardUnit.G, StandardUnit.G, StandardUnit.G,StandardUnit.mG,
                                                     StandardUnit.FeetPerSecond2, StandardUnit.FeetPerSecond2, StandardUnit.FeetPerSecond2, StandardUnit.FeetPerSecond2, StandardUnit.FeetPerSecond2, StandardUnit.FeetPerSecond2, StandardUnit.FeetPerSecond2, StandardUnit.FeetPerSecond2, StandardUnit.FeetPerSecond2};

        /// <summary>
        /// Example: 2 g becomes 19.62 m/s2, and 10 ft/s2 becomes 3.048 m/s2.
        /// </summary>
        private static double[] accelUnitConversions = {  1.0, 1.0,  
                                                          g, g, g, mg_to_g,
                                                          ftPs2_to_mPs2, ftPs2_to_mPs2, ftPs2_to_mPs2, ftPs2_to_mPs2, ftPs2_to_mPs2, ftPs2_to_mPs2, ftPs2_to_mPs2, ftPs2_to_mPs2, ftPs2_to_mPs2};
        private static double[] accelValueConversions = { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0 };

    }
}
