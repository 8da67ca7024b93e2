using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Modeling;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.FormationTesting.UI;
using FENVITEC.IP.Utils;
using System;
using Unit = FENVITEC.IP.Units.Unit;
using UnitCatalogue = FENVITEC.IP.Units.UnitCatalogue;
using UnitCategory = FENVITEC.IP.Units.UnitCategory;

namespace FENVITEC.IP.FormationTesting.Analysis.UI
{
    /// <summary>
    /// This class contains constants and methods that are needed by Analysis namespace classes.
    /// </summary>
    public static class AnalysisHelper
    {
        #region public enumerations

        /// <summary>
        /// Specifies flag for viewing, hiding or not using
        ///  the slope dependent crossplot for a graph in analysis sets.
        /// </summary>
        public enum CrossplotVisibility : int
        {
            /// <summary>
            /// Disabled. This graph, if exist, will not be a crossplot.
            /// </summary>
            Hidden = 0,

            /// <summary>
            /// Enabled. This graph will be initialized as a crossplot.
            /// </summary>
            Visible = 1,

            /// <summary>
            /// Prohibited. This graph will not be converted to a crossplot.
            /// </summary>
            DontUse = 2
        };

        /// <summary>
        /// Specifies the type of buildup chart that will be used for Permeability estimation.
        /// </summary>
        public enum BuildUpChartType
        {
            /// <summary>
            /// No buildup data in the current AnalysisSet (type info not available).
            /// </summary>
            None,

            /// <summary>
            /// The BuildUp data in the current AnalysisSet is of Spherical type
            /// </summary>
            SphericalBuildUpChart,

            /// <summary>
            /// The BuildUp data in the current AnalysisSet is of Radial type
            /// </summary>
            RadialBuildUpChart
        };

        #endregion public enumerations

        #region internal const parameter keys

        /// <summary>
        /// These strings are the keys under which analysis values are stored and looked up.
        /// Changing a value changes the key, so a value stored under the old key is no longer
        /// found.
        /// </summary>
        internal const String HydrostaticBefore = "HydrostaticBefore";
        internal const String HydrostaticAfter = "HydrostaticAfter";
        internal const String DrawdownStart = "DrawdownStart";
        internal const String DrawdownEnd = "DrawdownEnd";
        internal const String SecondDrawdownEnd = "SecondDrawdownEnd";
        /// <summary>
        /// The constant name differs from its key value, "FinalBuildUpPressure".
        /// </summary>
        internal const String FinalBuildUp = "FinalBuildUpPressure";
        internal const String FlowingPressure = "FlowingPressure";
        internal const String DeltaTime = "DeltaTime";
        internal const String DrawdownPressure = "DrawdownPressure";
        internal const String Volume = "Volume";
        internal const String Flowrate = "Flowrate";
        internal const String ShapeFactor = "ShapeFactor";
        internal const String DrawdownViscosity = "DrawdownViscosity";
        internal const String ProbeRadiusMultiplier = "ProbeRadiusMultiplier";
        internal const String EffectiveProbeRadius = "EffectiveProbeRadius";
        internal const String ProbeRadius = "ProbeRadius";
        internal const String DrawdownMobility = "DrawdownMobility";
        internal const String DrawdownPermeability = "DrawdownPermeability";
        internal const String SphericalPressure = "SphericalPressure";
        internal const String SphericalBuildupGradient = "SphericalBuildupGradient";
        internal const String SphericalPermeability = "SphericalPermeability";
        internal const String SphericalMobility = "SphericalMobility";
        internal const String SphericalViscosity = "SphericalViscosity";
        internal const String Compressibility = "Compressibility";
        internal const String Porosity = "Porosity";
        internal const String RadialPressure = "RadialPressure";
        internal const String RadialBuildupGradient = "RadialBuildupGradient";
        internal const String RadialPermeability = "RadialPermeability";
        internal const String RadialMobility = "RadialMobility";
        internal const String RadialViscosity = "RadialViscosity";
        internal const String Thickness = "Thickness";
        internal const String FinalPressure = "FinalPressure";
        internal const String Comments = "Comments";
        /// <summary>
        /// The stored key for the crossplot flag is the shorter "XplotFlag", not the constant name.
        /// </summary>
        internal const String CrossplotVisibilityFlag = "XplotFlag";
        internal const String CrossplotRegressionFlag = "XplotRegressionFlag";
        /// <summary>
        /// The filter keys contain spaces, unlike the value keys above.
        /// </summary>
        internal const String DrawdownNumberFilter = "Drawdown Number";
        internal const String TestStatusFilter = "Test Status";
        internal const String AnalysisStatusFilter = "Analysis Status";

        #endregion internal const parameter keys

        #region public static fields

        /// <summary>
        /// Length unit category
        /// </summary>
        public static UnitCategory LengthCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);

        /// <summary>
        /// Pressure unit category
        /// </summary>
        public static UnitCategory PressureCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Pressure);

        /// <summary>
        /// Volume unit category
        /// </summary>
        public static UnitCategory VolumeCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Volume);

        /// <summary>
        /// Flow Rate unit category
        /// </summary>
        public static UnitCategory FlowrateCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Flowrate);

        /// <summary>
        /// Permeability unit category
        /// </summary>
        public static UnitCategory PermeabilityCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Permeability);

        /// <summary>
        /// Viscosity unit category
        /// </summary>
        public static UnitCategory ViscosityCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Viscosity);

        /// <summary>
        /// Base units define the scale that stored values are expressed in. Time, radius and volume
        /// have one base unit, while the other quantities have separate field and SI base units.
        /// </summary>
        internal static Unit TimeBaseUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Second);
        internal static Unit RadiusBaseUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Foot);
        internal static Unit VolumeBaseUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Barrel);
        internal static Unit PermeabilityBaseFieldUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MilliDarcy);
        internal static Unit PressureBaseFieldUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PoundForcePerSquareInch);
        internal static Unit FlowrateBaseFieldUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.BarrelPerHour);
        internal static Unit ViscosityBaseFieldUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Centipoise);
        internal static Unit PermeabilityBaseSIUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MetreSquared);
        internal static Unit PressureBaseSIUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Pascal);
        internal static Unit FlowrateBaseSIUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MetreCubedPerSecond);
        internal static Unit ViscosityBaseSIUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.PascalSecond);
        /// <summary>
        /// These delegates read UserPreferences.Current on each call, so a preference changed later
        /// is seen without resetting the field.
        /// </summary>
        internal static Func<Unit> PressureUserPreferenceDelegate = delegate () { return UserPreferences.Current.PressureUnits; };
        internal static Func<Unit> PermeabilityUserPreferenceDelegate = delegate () { return UserPreferences.Current.PermeabilityUnits; };
        internal static Func<Unit> ViscosityUserPreferenceDelegate = delegate () { return UserPreferences.Current.ViscosityUnits; };
        internal static Func<Unit> VolumeUserPreferenceDelegate = delegate () { return UserPreferences.Current.VolumeUnits; };
        internal static Func<Unit> FlowrateUserPreferenceDelegate = delegate () { return UserPreferences.Current.FlowrateUnits; };
        internal static Func<Unit> ProbeRadiusUserPreferenceDelegate = delegate () { return UserPreferences.Current.ProbeRadiusUnits; };

        #endregion public static fields

        #region public static methods

        /// <summary>
        /// Static method that acts as a filter for DrawdownEventsArgs.
        /// This is used throughout the Analysis namespace.
        /// </summary>
        /// <param name="args">Drawdown event args to be filtered</param>
        public static bool TimeDrawdownEventFilter(DrawdownEventArgs args)
        {
            // A null Drawdown passes the filter along with time drawdowns, so handlers must cope
            // with a missing drawdown. A null args argument throws.
            return args.Drawdown is TimeDrawdown || args.Drawdown == null;
        }

        /// <summary>
        /// This method returns the string in the parameter without any trailing digit.
        /// If the parameter string have no trailing digits, it returns the same string in the parameter.
        /// </summary>
        /// <param name="str">string to remove trailing digit</param>
        public static string RemoveTrailingDigits(String str)
        {
            String ret = "";
            if (str.Length > 0)
            {
                int i = str.Length - 1;
                // The loop body is empty. The loop only moves i to the last non-digit character,
                // or to -1 if the whole string is digits.
                for (; i >= 0 && char.IsDigit(str[i]); i--);
                // "IP12" gives "IP". A string made only of digits gives an empty string. A null
                // argument throws, because Length is read without a check.
                ret = str.Substring(0, i + 1);
            }
            return ret;
        }

        /// <summary>
        /// This method returns the number formed by the trailing digits in the parameter string.
        /// If there are no trailing digits, it returns zero (0).
        /// </summary>
        /// <param name="str">string to read the trailing digits from</param>
        public static int TrailingDigits(String str)
        {
            int ret = 0;
            if (str.Length > 0)
            {
                String num = "";
                // This walks back from the end and stops at the first non-digit. "IP12" collects
                // "12", and a name with no trailing digit leaves num empty, so the result is 0.
                for (int i = str.Length - 1; i >= 0 && char.IsDigit(str[i]); i--)
                {
                    num = str[i] + num;
                }

                if (num != "")
                {
                    // A trailing run of digits too long for an Int32 makes Convert.ToInt32 throw.
                    // Leading zeros are dropped, so "Set007" gives 7.
                    ret = Convert.ToInt32(num);
                }
            }
            return ret;
        }

        /// <summary>
        /// Method that returns the user unit given the input parameter unit.
        /// </summary>
        /// <param name="unit">unit used to get the user unit for</param>
        /// <returns>returns the user display unit</returns>
        public static Unit GetUserDisplayUnit(Unit unit)
        {
            // Categories are compared by CategoryType rather than by reference. Any unit outside
            // the six listed categories is returned unchanged.
            if (unit.Category.CategoryType == PressureCategory.CategoryType)
            {
                return UserPreferences.Current.PressureUnits;
            }
            else if (unit.Category.CategoryType == VolumeCategory.CategoryType)
            {
                return UserPreferences.Current.VolumeUnits;
            }
            else if (unit.Category.CategoryType == FlowrateCategory.CategoryType)
            {
                return UserPreferences.Current.FlowrateUnits;
            }
            else if (unit.Category.CategoryType == PermeabilityCategory.CategoryType)
            {
                return UserPreferences.Current.PermeabilityUnits;
            }
            else if (unit.Category.CategoryType == ViscosityCategory.CategoryType)
            {
                return UserPreferences.Current.ViscosityUnits;
            }
            else if (unit.Category.CategoryType == LengthCategory.CategoryType)
            {
                // Every length unit maps to the probe radius preference, whatever length it
                // measures.
                return UserPreferences.Current.ProbeRadiusUnits;
            }

            return unit;
        }

        /// <summary>
        /// Method that returns the short AnalysisSet name given the long name.
        /// The short name is taken before the '(' is encountered.
        /// Example: ("IP2 (Final Transient Analysis)") where shortname = "IP2".
        /// </summary>
        /// <param name="setFullDisplayName">string to get the short name from</param>
        public static String GetShortSetName(string setFullDisplayName)
        {
            if (setFullDisplayName == null || setFullDisplayName.Length == 0)
            {
                // Null or empty input gives null, not an empty string, so callers must check for
                // null.
                return null;
            }

            // Text without a '(' is returned whole, trimmed. "IP2 (Final Transient Analysis)"
            // gives "IP2".
            return setFullDisplayName.Split('(')[0].Trim();
        }

        /// <summary>
        /// Method that returns the full long name of the AnalysisSet
        /// "IP2 (Final Transient Analysis)" for example
        /// </summary>
        /// <param name="setFullDisplayName">string to return the long name from</param>
        public static String GetLongSetName(string setFullDisplayName)
        {
            if (setFullDisplayName == null || setFullDisplayName.Length == 0)
            {
                return null;
            }

            String[] split = setFullDisplayName.Split('(');
            if (split.Length > 1)
            {
                // Only the text between the first and second '(' is kept, and every ')' in it is
                // removed. "IP2 (Final Transient Analysis)" gives "Final Transient Analysis".
                return split[1].Replace(")", "").Trim();
            }

            // Without a '(' the long name is the same as the short name.
            return split[0].Trim();
        }

        /// <summary>
        /// Method that returns a rounded Min/Max from given parameters,
        /// widened by a tenth of their range on each side.
        /// </summary>
        /// <param name="minValue">Minimum Value to round</param>
        /// <param name="maxValue">Maximum Value to round</param>
        /// <param name="roundedMin">Rounded Minimum Value</param>
        /// <param name="roundedMax">Rounded Maximum Value</param>
        public static void GetRoundedMinMax(double minValue, double maxValue, out double roundedMin, out double roundedMax)
        {
            // Worked example: min 3 and max 7 give an offset of 0.4, so 2.6 to 7.4 with a range of
            // 4.8. That range selects a factor of 1.0 and rounds outward to 2 and 8. Math.Abs
            // keeps the widening outward even when the arguments arrive swapped.
            double offset = Math.Abs((maxValue - minValue) * 0.1);
            double min = minValue - offset;
            double max = maxValue + offset;
            double range = Math.Abs(max - min);
            // This starting value is always replaced by one of the branches below.
            double roundingFactor = 0.1;

            // The factor grows as the range shrinks, so the rounding step is about one hundredth
            // to one tenth of the range. A range of 250 uses 0.01 and rounds to whole hundreds. A
            // range of 0.05 uses 100 and rounds to hundredths. Equal inputs give a range of 0 and
            // land in the first branch.
            if (range < 0.1)
            {
                roundingFactor = 100.0;
            }
            else if (range < 1.0)
            {
                roundingFactor = 10.0;
            }
            else if (range < 10.0)
            {
                roundingFactor = 1.0;
            }
            else if (range < 100.0)
            {
                roundingFactor = 0.1;
            }
            else
            {
                roundingFactor = 0.01;
            }

            // Floor for the minimum and Ceiling for the maximum only ever move the bounds outward,
            // so the data stays inside the axis.
            roundedMin = Math.Floor(min * roundingFactor) / roundingFactor;
            roundedMax = Math.Ceiling(max * roundingFactor) / roundingFactor;
        }
        #endregion public static methods
    }
}
