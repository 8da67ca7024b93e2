using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using static AppConstants.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.UnitConversion;
using FENVITEC.IP.Units;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.SyntheticSeismic.Logic.Validation;

namespace FENVITEC.IP.SyntheticSeismic.Logic
{
    /// <summary>
    /// Contains logic shared between different C++ user interfaces, reducing duplicated code.
    /// This offloads logic from the C++ UI, so that it can be safely tested in a managed .NET context.
    /// </summary>
    public static class LogicHelper
    {
        /// <summary>The ip null value used in Suite used for representing null values.</summary>
        public const double IPNullValue = -999;
        /// <summary>The acceptable value used to compare floating point values for equality</summary>
        public const double floatingPointEquality = 0.0001;
        /// <summary>The name of the units used for microseconds per metre in the Synthetic Seismic Toolkit application</summary>
        public const string usPerM = "us/m";
        private const char curveNameSeparator = ':';
        private const float defaultLeftScale = 0, defaultRightScale = 1, microsecondsPerSeconds = 1e6f;
        private static UnitCategory lengthUnits = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);
        private static Unit metres = lengthUnits.GetUnit(UnitCatalogue.UnitTypes.LengthMetre);

        /// <summary>Compares two numbers to within a passed number of significant figures.</summary>
        /// <param name="value1">The first value.</param>
        /// <param name="value2">The second value.</param>
        /// <param name="significantFigures">The number of significant figures to use to perform the comparison.</param>
        /// <returns>whether the two values are roughly equal when roughly equal is to the passed number of significant figures.</returns>
        public static bool AreEqualToWithinSigFigures(double value1, double value2, int significantFigures)
        {
            var roundedValue1 = RoundToSignificantFigures(value1, significantFigures);
            var roundedValue2 = RoundToSignificantFigures(value2, significantFigures);
            return AreRoughlyEqual(roundedValue1, roundedValue2, floatingPointEquality);
        }

        /// <summary>Rounds <paramref name="value"/> to the suplied number of significant figures.</summary>
        /// <param name="value">The value to round.</param>
        /// <param name="sigFigs">The number of significant figures to round to.</param>
        /// <returns>The rounded value.</returns>
        public static double RoundToSignificantFigures(double value, int sigFigs)
        {
            if (value == 0)
            {
                return 0;
            }
            var result = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(value))) + 1);
            return result * Math.Round(value / result, sigFigs, MidpointRounding.AwayFromZero);
        }

        /// <summary>Checks whether two <paramref name="value1"/> and <paramref name="value2"/> may be regarded as equal with <paramref name="maxDifference"/>.</summary>
        /// <param name="value1">The first value to compare.</param>
        /// <param name="value2">The second value to compare against.</param>
        /// <param name="maxDifference">The maximum difference between the values for them to be considered equal.</param>
        /// <returns>True if the values are roughly equal.</returns>
        public static bool AreRoughlyEqual(double value1, double value2, double maxDifference)
        {
            return value1 + maxDifference > value2 && value2 + maxDifference > value1;
        }

        /// <summary>Tests whether a set of units can be converted to some destination units using the supplied category type.</summary>
        /// <param name="categoryType">Type of the category.</param>
        /// <param name="sourceUnitString">The source units as a string.</param>
        /// <param name="destinationUnit">The destination units..</param>
        /// <returns>True is the units can be converted.</returns>
        public static bool CanConvertCurveUnits(UnitCatalogue.UnitCategories categoryType, string sourceUnitString, Unit destinationUnit)
        {
            bool result = false;
            UnitCategory category = UnitCatalogue.GetCategory(categoryType);
            Unit finalUnits;
            if (category.TryUnitFromString(sourceUnitString, out finalUnits))
            {
                result = finalUnits.CanConvert(destinationUnit);
            }
            return result;
        }

        /// <summary>Validates the supplied units for use in a User Interface.</summary>
        /// <param name="units">The units to verify.</param>
        /// <param name="uiElementUserDescription">A user friendly description of what the units are displayed on the User Interface.</param>
        /// <param name="errorElement">A representation of the User Interface elemetn to be used when optionally displaying error details.</param>
        /// <param name="possibleValidUnitCategories">The possible valid unit categories for the units.</param>
        /// <returns>A list of <see cref="ValidationError{T}"/> objects containing any errors found within the units supplied.</returns>
        public static List<ValidationError<T>> ValidateUnits<T>(string units, string uiElementUserDescription, T errorElement,
            params UnitCatalogue.UnitCategories[] possibleValidUnitCategories) where T : struct
        {
            var validationErrors = new List<ValidationError<T>>();
            if (units == null || units.Trim() == System.String.Empty)
            {
                ValidationHelper.AddError(validationErrors, string.Format("No units are specified for {0}", uiElementUserDescription), errorElement);
            }
            else
            {
                bool unitsAreInvalid = !possibleValidUnitCategories.Any(unitCategory => IsUnitValid(units, unitCategory));
                if (unitsAreInvalid)
                {// The units do not meet the units criteria for the UI element
                    ValidationHelper.AddError(validationErrors, string.Format("The units specified for {0} are invalid", uiElementUserDescription), errorElement);
                }
            }
            return validationErrors;
        }

        /// <summary>Validate that the curve contains some data information in the the range specified.</summary>
        /// <typeparam name="T">The type for the UI element.</typeparam>
        /// <param name="curve">The curve to validate.</param>
        /// <param name="curveUnits">The curve units.</param>
        /// <param name="minValueInMs">The minimum value for the curve in metres per second.</param>
        /// <param name="maxValueInMs">The maximum value for the curve in metres per second.</param>
        /// <param name="errorElement">The error element descriptor.</param>
        /// <param name="validationErrors">The validation errors with any warnings added as required.</param>
        public static void ValidateCurveDataRange<T>(ICurve curve, string curveUnits, double minValueInMs, 
            double maxValueInMs, T errorElement, List<ValidationError<T>> validationErrors) where T : struct
        {
            double minValue = ConvertValueFromMetresPerSecondToUnit(minValueInMs, curveUnits);
            double maxValue = ConvertValueFromMetresPerSecondToUnit(maxValueInMs, curveUnits);

            if (DoesCurveContainNonNullValuesOutsideOfRange(minValue, maxValue, curve))
            {
                double min = Math.Min(minValue, maxValue);
                double max = Math.Max(minValue, maxValue);
                ValidationHelper.AddWarning(validationErrors, string.Format("The selected curve contains data outside the expected range ({0} {1}  – {2} {3})", 
                    Math.Round(min, 2, MidpointRounding.AwayFromZero), 
                    curveUnits, 
                    Math.Round(max, 2, MidpointRounding.AwayFromZero), 
                    curveUnits), errorElement);
            }
        }

        /// <summary>Checks whether the supplied units are valid for the unit category.</summary>
        /// <param name="units">The units.</param>
        /// <param name="unitCategory">The unit category.</param>
        /// <returns>True if the units are valid in the given unit category, false otherwise</returns>
        public static bool IsUnitValid(string units, UnitCatalogue.UnitCategories unitCategory)
        {
            switch (unitCategory)
            {
                case UnitCatalogue.UnitCategories.Velocity:
                    return ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IUserConfigurableUnitService>().IsValidUnit(units, ConversionMeasurement.Length);
                case UnitCatalogue.UnitCategories.LinearDensity:
                    return ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IUserConfigurableUnitService>().IsValidUnit(units, ConversionMeasurement.Volume);
                default:
                    Unit finalUnits;

                    var category = UnitCatalogue.GetCategory(unitCategory);
                    return category.TryUnitFromString(units, out finalUnits);
            }
        }

        /// <summary>Gets the unit category for input curve type.</summary>
        /// <param name="curveType">The input curve type.</param>
        /// <returns>The <see cref="UnitCatalogue.UnitCategories"/> of the input <see cref="InputCurveType"/></returns>
        /// <exception cref="System.ArgumentException">Input Curve Type not recognised.</exception>
        public static UnitCatalogue.UnitCategories GetUnitCategoryForCurveType(InputCurveType curveType)
        {
            switch (curveType)
            {
                case InputCurveType.Impedance:
                    return UnitCatalogue.UnitCategories.AcousticImpedance;
                case InputCurveType.Velocity:
                    return UnitCatalogue.UnitCategories.Velocity;
                case InputCurveType.Sonic:
                    return UnitCatalogue.UnitCategories.Slowness;
                case InputCurveType.Density:
                    return UnitCatalogue.UnitCategories.LinearDensity;
                default:
                    throw new ArgumentException("Input Curve Type not recognised.");
            }
        }

        public static bool UnitsAreEquivalent(string units, string curveUnits, UnitCategory unitCategory)
        {
            return unitCategory.UnitsAreEquivalent(units, curveUnits);
        }

        /// <summary>Checks whether a passed units string is valid.</summary>
        /// <param name="units">The units.</param>
        /// <param name="unitCategory">The unit category.</param>
        /// <returns>True if the units are valid</returns>
        public static bool UnitsAreValid(string units, UnitCatalogue.UnitCategories unitCategory)
        {
            return units != null && units.Trim() != string.Empty && UnitCatalogue.GetCategory(unitCategory).GetUnitFromString(units.Trim(), null) != null;
        }

        /// <summary>Gets the maximum curve depth in metres.</summary>
        /// <param name="curve">The curve.</param>
        /// <returns>The maximum depth of the supplied curve in metres.</returns>
        public static double GetMaxDepthFromCurveInMetres(ICurve curve)
        {
            return  ConvertValueToMetres(curve.BottomDepth, curve.CurveSet.DepthCurve.Units);
        }

        /// <summary>Gets the minimum depth from curve in metres.</summary>
        /// <param name="curve">The curve.</param>
        /// <returns>The minimum depth of the supplied curve in metres.</returns>
        public static double GetMinDepthFromCurveInMetres(ICurve curve)
        {
            return ConvertValueToMetres(curve.TopDepth, curve.CurveSet.DepthCurve.Units);
        }

        /// <summary>Gets the maximum depth from depth reference curve in metres.</summary>
        /// <param name="curve">The curve.</param>
        /// <returns>The maximum depth of the supplied curve in metres.</returns>
        public static double GetMaxDepthFromDepthReferenceCurveInMetres(ICurve curve)
        {
            return ConvertValueToMetres(curve.LogReadings.Last(reading => reading.Value != IPNullValue).Value, curve.CurveSet.DepthCurve.Units);
        }

        /// <summary>Gets the minimum depth from depth reference curve in metres.</summary>
        /// <param name="curve">The curve.</param>
        /// <returns>The minimum depth of the supplied curve in metres.</returns>
        public static double GetMinDepthFromDepthReferenceCurveInMetres(ICurve curve)
        {
            return ConvertValueToMetres(curve.LogReadings.First(reading => reading.Value != IPNullValue).Value, curve.CurveSet.DepthCurve.Units);
        }

        /// <summary>Check that a curve with the same name (i.e. Curve Set Short Name:Curve Name) already exists in a Curve Set.</summary>
        /// <param name="curveName">The curve name to search for (with or without datasource prefix).</param>
        /// <param name="curveSet">The curve set to search.</param>
        /// <returns>True if a curve already exists with the same name, else false.</returns>
        public static bool DoesCurveAlreadyExist(string curveName, ICurveSet curveSet)
        {
            if (curveSet != null)
            {
                // Determine whether the curve name is just the curve name, or it also contains the curve set short name.
                //       If just the curve name add on the curve set short name but not the datasource (empty).
                string curveSearchName = curveName;
                if (!curveName.Contains(curveNameSeparator))
                {
                    curveSearchName = CurveUtils.GetFullCurveName(curveSet.ShortName, curveName);
                }
                // Check for over-write
                return curveSet.Curves.Any(curve => curve.FullName == curveSearchName);
            }
            return false;
        }

        /// <summary>Converts the value to metres.</summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="units">The units that the passed value is expressed in.</param>
        /// <returns>The converted value in metres.</returns>
        public static double ConvertValueToMetres(this double value, string units)
        {
            return GetLengthConverterToMetres(units)(value);
        }

        /// <summary>Converts the supplied depth value in the supplied units into measured depth.</summary>
        /// <param name="depth">The depth of the element.</param>
        /// <param name="units">The units the value is provided in.</param>
        /// <param name="depthCurve">The depth curve that the value refers to.</param>
        /// <returns>The converted depth value in metres.</returns>
        public static double ConvertDepthToMeasuredDepthInMetres(double depth, string units, ICurve depthCurve)
        {
            double measuredDepth = ConvertDepthToMeasuredDepth(depth, units, depthCurve);
            // Convert the measured depth into metres
            return GetLengthConverterToMetres(depthCurve.CurveSet.DepthCurve.Units)(measuredDepth);
        }

        /// <summary>Converts the supplied depth value in the supplied units into measured depth.</summary>
        /// <param name="depth">The depth of the element.</param>
        /// <param name="units">The units the value is provided in.</param>
        /// <param name="depthCurve">The depth curve that the value refers to.</param>
        /// <returns>The converted depth value in measured depth.</returns>
        public static double ConvertDepthToMeasuredDepth(double depth, string units, ICurve depthCurve)
        {
            double depthValueInDepthCurveUnits = LogicHelper.ConvertDepthToDepthCurveUnits(depth, units, depthCurve);
            int xIndex = depthCurve.GetTvdDepthIndex(depthValueInDepthCurveUnits);
            return depthCurve.CurveSet.DepthCurve.Value(xIndex);
        }

        /// <summary>Converts the supplied depth value in the supplied units into depth curve unit measured depth.</summary>
        /// <param name="depth">The depth of the element.</param>
        /// <param name="units">The units the value is provided in.</param>
        /// <param name="depthCurve">The depth curve that the value refers to.</param>
        /// <returns></returns>
        public static double ConvertDepthToDepthCurveUnits(double depth, string units, ICurve depthCurve)
        {
            if (units.ToLower() == depthCurve.Units.ToLower())
            {
                return depth;
            }
            else
            {
                UnitCategory category = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);

                Unit depthUnit = category.GetUnitFromString(depthCurve.Units);
                Unit providedUnit = category.GetUnitFromString(units);

                if (providedUnit == depthUnit)
                {
                    return depth;
                }
                else
                {
                    return providedUnit.ToUnit(depthUnit, depth);
                }
            }
        }

        /// <summary>Converts a single value between two units using the supplied <see cref="UnitCategory"/> (if they have one).</summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="fromUnits">The from units.</param>
        /// <param name="toUnits">The to units.</param>
        /// <param name="unitCategory">The unit category.</param>
        /// <returns>The converted value.</returns>
        public static double ConvertToUnit(double value, string fromUnits, string toUnits, UnitCatalogue.UnitCategories unitCategory)
        {
            UnitCategory category = UnitCatalogue.GetCategory(unitCategory);

            Unit fromUnit = category.GetUnitFromString(fromUnits);
            Unit toUnit = category.GetUnitFromString(toUnits);

            if (toUnit == fromUnit)
            {
                return value;
            }
            else
            {
                return fromUnit.ToUnit(toUnit, value);
            }
        }

        /// <summary>Gets the biggest interval of null or zero data within the supplied curve.</summary>
        /// <param name="curve">The curve.</param>
        /// <returns>The biggest interval of null data in feet.</returns>
        public static double GetBiggestIntervalInFeetOfNullOrZeroData(ICurve curve)
        {
            return GetBiggestIntervalInFeetOfInvalidCurveData(curve, valueInCurveUnits => valueInCurveUnits.HasValue && valueInCurveUnits.Value > 0);
        }

        /// <summary>Gets the biggest interval of null or zero data within the supplied curve.</summary>
        /// <param name="curve">The curve.</param>
        /// <param name="isValueValid">The predicate used to determine whether the value is valid.</param>
        /// <returns>The biggest interval of null data in feet.</returns>
        public static double GetBiggestIntervalInFeetOfInvalidCurveData(ICurve curve, Func<double?, bool> isValueValid)
        {
            ICurve depthCurve = curve.CurveSet.DepthCurve;
            double maximumInterval = 0;
            int? lastValidStartIndex = null;
            bool hadFirstValidValue = false;

            foreach (int index in GetDepthIndices(curve))
            {
                double? valueInCurveUnits = GetCurveValue(curve, index);
                if (isValueValid(valueInCurveUnits))
                {// Valid data
                    if (lastValidStartIndex.HasValue)
                    {// We have a first valid data interval so process it.
                        double? curveDepth = GetCurveValue(depthCurve, index);
                        var depthDifference = Math.Abs(curveDepth.Value - GetCurveValue(depthCurve,lastValidStartIndex.Value).Value);
                        maximumInterval = Math.Max(maximumInterval, depthDifference);
                    }
                    lastValidStartIndex = null;
                    hadFirstValidValue = true;
                }
                else
                { // Invalid data (Null or before we have had a valid data value)
                    if (hadFirstValidValue && lastValidStartIndex == null)
                    {
                        lastValidStartIndex = index;
                    }
                }
            }
            // Finished cycling round the data.
            return ConvertValueToFeet(maximumInterval, curve.CurveSet.Well.DepthCurveUnits);
        }

        /// <summary>Gets the data within the supplied curve as an enumerable of <see cref="XYPair"/> with the depths converted to metres.</summary>
        /// <param name="curve">The curves.</param>
        /// <returns>The curve data as an enumerable of <see cref="XYPair"/> with depth values as X and value as Y.</returns>
        public static IEnumerable<XYPair> GetXYPairsFromCurveWithDepthsInMetres(this ICurve curve)
        {
            ICurve depthCurve = curve.CurveSet.DepthCurve;
            Func<double, double> convertDepthToMetres = GetLengthConverterToMetres(depthCurve.Units);
            return GetDepthIndices(curve).Select(index => new { depthIndex = index, curveValue = GetCurveValue(curve, index) })
                .Where(pair => pair.curveValue.HasValue)
                .Select(pair => new XYPair(convertDepthToMetres(GetCurveValue(depthCurve, pair.depthIndex).Value), pair.curveValue.Value));
        }

        /// <summary>Gets the depths in units within the supplied curve as an enumerable of double.</summary>
        /// <param name="curve">The curves.</param>
        /// <returns>Enumerable of the depths of the supplied curve in depth curve units.</returns>
        public static IEnumerable<double> GetDepths(ICurve curve)
        {
            ICurve depthCurve = curve.CurveSet.DepthCurve;
            return GetDepthIndices(curve).Select(ind => GetCurveValue(depthCurve, ind).Value);
        }

        /// <summary>Regulates the supplied set of curves by ensuring their depth values are regularly spaced (<see cref="ICurveSet.IsIrregular"/>).</summary>
        /// <remarks>The supplied curves must not be irregular in order to use this method.</remarks>
        /// <param name="inputCurves">The input curves.</param>
        /// <param name="well">The well.</param>
        /// <returns>An array of arrays of <see cref="XYPair"/> representing the regulated curves with depths in metres.</returns>
        /// <exception cref="System.ArgumentException">An array of input curves must be supplied.
        /// or
        /// The array of input curves must contain at least 1 curve.
        /// or
        /// This method cannot be used with an irregular input curve.</exception>
        public static XYPair[][] RegulateCurvesWithDepthsInMetres(this ICurve[] inputCurves, IWell well)
        {
            if (inputCurves == null)
            {
                throw new ArgumentException("An array of input curves must be supplied.");
            }
            if (inputCurves.Length < 1)
            {
                throw new ArgumentException("The array of input curves must contain at least 1 curve.");
            }

            ICurve depthReferenceCurve = well.DefaultCurveSet.DepthCurve;
            if (depthReferenceCurve.CurveSet.IsIrregular)
            {
                throw new Exception("This method cannot be used with an irregular depth reference curve.");
            }
            Func<double, double> wellDepthConverterToMetres = GetLengthConverterToMetres(well.DepthCurveUnits);

            double depthStep = wellDepthConverterToMetres(depthReferenceCurve.CurveSet.Spacing);
            // Find the lowest top depth for the curves
            double topDepth = inputCurves.Select(curve => wellDepthConverterToMetres(curve.TopDepth)).Max();
            // Find the deepest base depth for the curves
            double bottomDepth = inputCurves.Select(curve => wellDepthConverterToMetres(curve.BottomDepth)).Min();

            var depths = GetDepthIndices(depthReferenceCurve).Select(index => wellDepthConverterToMetres(GetCurveValue(depthReferenceCurve, index) ?? IPNullValue)).ToArray();
            int numberOfDepths = depths.Length;
            int numberOfCurves = inputCurves.Length;
            XYPair[][] inputCurvesWithDepth = new XYPair[numberOfCurves][];
            for (int curveIndex = 0; curveIndex < numberOfCurves; curveIndex++)
            {
                inputCurvesWithDepth[curveIndex] = GetCurveWithConvertedDepths(inputCurves[curveIndex], well, wellDepthConverterToMetres);
            }

            XYPair[][] regulatedCurves = new XYPair[numberOfCurves][];
            int depthStartIndex = 0;
            for (int currCurveIndex = 0; currCurveIndex < numberOfCurves; currCurveIndex++)
            { //Loop through curves
                int curveIndex = 0;
                // Counter introduced for calculating where to set the first value. Basically for when we have a previous X value so we know not to add it - if there is no previous X value, add the first value.
                int regulatedCurveValueCounter = 0;
                int currentRegulatedDepthIndex = depthStartIndex;
                bool hasCurveValueBeenSet = false;
                List<XYPair> savedCurveValues = new List<XYPair>();
                for (; currentRegulatedDepthIndex < numberOfDepths && depths[currentRegulatedDepthIndex] <= bottomDepth && curveIndex < inputCurvesWithDepth[currCurveIndex].Length-1; currentRegulatedDepthIndex++)
                {// loop through the depth curve
                    hasCurveValueBeenSet = false;
                    if (depths[currentRegulatedDepthIndex] >= topDepth && depths[currentRegulatedDepthIndex] <= bottomDepth)
                    { // Within the range of depth
                        // cycle through the data within the depth
                        while (!hasCurveValueBeenSet && curveIndex < inputCurvesWithDepth[currCurveIndex].Length)
                        {// We haven't reached the end of the data for the current curve and havent found a point to interpolate or extrapolate for the current depth
                            double thisDepth = inputCurvesWithDepth[currCurveIndex][curveIndex].X;
                            double nextDepth = thisDepth + depthStep;
                            
                            if (IsEqualDepth(thisDepth, depths[currentRegulatedDepthIndex]))
                            { // Get value at depth
                                savedCurveValues.Add(new XYPair(depths[currentRegulatedDepthIndex], inputCurvesWithDepth[currCurveIndex][curveIndex].Y)); // set the current depth with the current input values            
                                regulatedCurveValueCounter++;
                                hasCurveValueBeenSet = true;
                            }
                            else if (nextDepth > depths[currentRegulatedDepthIndex] && curveIndex < inputCurvesWithDepth[currCurveIndex].Length - 1)
                            { // we have found the depth that the previous value occured at
                                // if it is the first value that we can output then we just output it otherwise we interpolate between the two values
                                if (regulatedCurveValueCounter == 0)
                                { // extrapolate - repeat the next value to the new level
                                    savedCurveValues.Add(new XYPair(depths[currentRegulatedDepthIndex], inputCurvesWithDepth[currCurveIndex][curveIndex + 1].Y)); 
                                }
                                else
                                { // interpolate between the value at this depth and the next one.
                                    double interpolatedValue = Interpolate(thisDepth, inputCurvesWithDepth[currCurveIndex][curveIndex].Y, 
                                        nextDepth, inputCurvesWithDepth[currCurveIndex][curveIndex + 1].Y, 
                                        depths[currentRegulatedDepthIndex]);
                                    savedCurveValues.Add(new XYPair(depths[currentRegulatedDepthIndex], interpolatedValue));// set the current depth with the interpolated values
                                }
                                regulatedCurveValueCounter++;
                                hasCurveValueBeenSet = true;
                            }
                            else
                            {
                                curveIndex++;
                            }
                        }
                    }
                }
                regulatedCurves[currCurveIndex] = savedCurveValues.ToArray();
                FillGaps(regulatedCurves[currCurveIndex], 
                    new Func<XYPair, XYPair, double, double>(LogicHelper.Interpolate), 
                    EndFillAction.None, EndFillAction.None);
            }
            return regulatedCurves;
        }

        /// <summary>
        /// The <see cref="EndFillAction"/> represents possible end strategies for <see cref="FillGaps"/>.
        /// </summary>
        public enum EndFillAction
        {
            /// <summary>None indicates no filling of the ends of the gap / array.</summary>
            None,
            /// <summary>Interpolates the end of a gap.</summary>
            Interpolate,
            /// <summary>Repeats the end value to the end of the gap.</summary>
            Repeat,
            /// <summary>Extrapolates the end values to the end of the gap.</summary>
            Extrapolate
        };

        ///<summary>
        /// Fills the gaps in the supplied array using the passed interpolation method and <see cref="fillBeginning"/> and <see cref="fillEnd"/> to fill the resulting gaps.
        /// </summary>
        /// <param name="curveToFill">The <see cref="XYPair"/> curve (array) from which to fill the gaps in.</param>
        /// <param name="interpolator">The interpolation method to use on the XYPair.</param>
        /// <param name="fillBeginning">Fill strategy for handling a null gap at the beginning of the curve.</param>
        /// <param name="fillEnd">Fill strategy for handling a null gap at the end of the curve.</param>
        public static void FillGaps(XYPair[] curveToFill, Func<XYPair, XYPair, double, double> interpolator, EndFillAction fillBeginning, EndFillAction fillEnd)
        {
            int length = curveToFill.Length;
            bool gapTerminated;
            bool isFirstPoint = true;
            XYPair prevValid = new XYPair(), nextValid = new XYPair(), lastValid = new XYPair();
            Dictionary<int, XYPair> currentGapPoints = null;
            Dictionary<int, XYPair> repeatEndGapPoints = null;

            for (int i = 0; i < length; i++)
            {
                XYPair cXY = curveToFill[i];

                if (IsNullValue(cXY.Y))
                { // We are at the start of a gap
                    lastValid = new XYPair();
                    if (currentGapPoints == null)
                    {
                        currentGapPoints = new Dictionary<int, XYPair>();
                    }
                    currentGapPoints.Add(i, cXY);
                    // cover the end of the gap.
                    if (i + 1 == length && fillEnd != EndFillAction.None)
                    {
                        if (fillEnd == EndFillAction.Interpolate)
                        {
                            FillGap(curveToFill, currentGapPoints, interpolator, prevValid, lastValid);
                        }
                        else if (fillEnd == EndFillAction.Extrapolate)
                        {
                            FillGap(curveToFill, currentGapPoints, interpolator, nextValid, prevValid);
                        }
                        else
                        {
                            XYPair newLastValid = new XYPair(curveToFill.Last().X, prevValid.Y);
                            FillGap(curveToFill, currentGapPoints, interpolator, prevValid, newLastValid);
                        }
                    }
                }
                else
                {
                    lastValid = cXY; // We are at the end of a gap
                    if (currentGapPoints != null && currentGapPoints.Count > 0)
                    {// Sometimes the curve ends with a non-parseable value, so we need to check for null gaps
                        gapTerminated = true;

                        if (isFirstPoint) // cover the beginning of the gap
                        {   
                            if (fillBeginning == EndFillAction.None)
                            {// postpone the setting of nulls until we find a valid data point
                                gapTerminated = false;
                            }
                            else if (fillBeginning == EndFillAction.Extrapolate)
                            {// On the first available point interpolate the inverse direction - work back!
                                gapTerminated = false;
                                repeatEndGapPoints = currentGapPoints;
                            }
                            else if(fillBeginning == EndFillAction.Repeat) 
                            {// Go to the first available point
                                prevValid = lastValid;
                            }
                        }
                        if (gapTerminated)
                        {
                            FillGap(curveToFill, currentGapPoints, interpolator, prevValid, lastValid);
                        }
                    }
                    if (repeatEndGapPoints != null && !prevValid.Equals(default(XYPair))) // if we have saved a gap for an extrapolate end and it's the first valid pair we've found
                    {
                        FillGap(curveToFill, repeatEndGapPoints, interpolator, prevValid, lastValid);
                        repeatEndGapPoints = null;
                    }
                    currentGapPoints = null;
                    isFirstPoint = false;
                    nextValid = prevValid;
                    prevValid = cXY;
                }
            }
        }

        /// <summary>
        /// Fills a gap using the the passed interpolator and valid xy values.
        /// </summary>
        /// <param name="curveToFill">The curve to fill.</param>
        /// <param name="gap">The gap points represented in a dictionary with the key being the index and value being the <see cref="XYPair"/>.</param>
        /// <param name="interpolator">The interpolator.</param>
        /// <param name="lastValidXYValue">Last valid xy value.</param>
        /// <param name="nextValidXYValue">Next valid xy value.</param>
        private static void FillGap(XYPair[] curveToFill, Dictionary<int, XYPair> gap, Func<XYPair, XYPair, double, double> interpolator, XYPair lastValidXYValue, XYPair nextValidXYValue)
        {
            gap.ToList().ForEach(
                pair => curveToFill[pair.Key].Y = interpolator(lastValidXYValue, nextValidXYValue, pair.Value.X)
            );
        }

        /// <summary>Determines whether the supplied curve contains data above or below the values specified.</summary>
        /// <param name="extreme1">The first extreme value.</param>
        /// <param name="extreme2">The second extreme value.</param>
        /// <param name="curve">The curve to check.</param>
        /// <returns><c>true</c> if the curve contains values outside the range, otherwise <c>false</c>.</returns>
        public static bool DoesCurveContainNonNullValuesOutsideOfRange(double extreme1, double extreme2, ICurve curve)
        {
            var minimumPermitted = Math.Min(extreme1, extreme2);
            var maximumPermitted = Math.Max(extreme1, extreme2);
            return GetDepthIndices(curve).Select(index => GetCurveValue(curve, index)).Any(curveValue => curveValue.HasValue && ((curveValue.Value < minimumPermitted) || (curveValue.Value > maximumPermitted)));
        }

        /// <summary>Gets the depth indices for the supplied curves (start and end within depth curves).</summary>
        /// <param name="curve">The curve.</param>
        /// <returns>An enumerable of the indices of the supplied curve within its depth curve.</returns>
        public static IEnumerable<int> GetDepthIndices(this ICurve curve)
        {
            ICurve depthCurve = curve.CurveSet.DepthCurve;
            int startDepthIndex = depthCurve.GetIndex(curve.BottomDepth);
            int endDepthIndex = depthCurve.GetIndex(curve.TopDepth);
            int minDepthIndex = Math.Min(startDepthIndex, endDepthIndex);
            int maxDepthIndex = Math.Max(startDepthIndex, endDepthIndex);
            return Enumerable.Range(minDepthIndex, maxDepthIndex + 1 - minDepthIndex);
        }

        /// <summary>Gets the valid curve value at the supplied zero based index as a nullable value (<see cref="IPNullValue"/> replaced with <c>null</c>).</summary>
        /// <param name="curve">The curve.</param>
        /// <param name="index">The index.</param>
        /// <returns>The nullable value of the curve at the supplied <paramref name="index"/>.</returns>
        public static double? GetCurveValue(this ICurve curve, int index)
        {
            var curveValue = curve.Value(index);
            return CoerceIpNullToNull(curveValue);
        }

        /// <summary>Coerces <see cref="IPNullValue"/> to <c>null</c>.</summary>
        /// <param name="val">The value to coerce.</param>
        /// <returns>The Nullable value representing returned value - <see cref="IPNullValue"/> is changed to a <c>null</c>.</returns>
        private static double? CoerceIpNullToNull(double val)
        {
            if (!(Math.Abs(val - IPNullValue) < floatingPointEquality))
            {
                return val;
            }
            return null;
        }

        /// <summary>Checks whether the two passed curves have the same depth range.</summary>
        /// <param name="depthCurve1">The depth curve 1.</param>
        /// <param name="depthCurve2">The depth curve 2.</param>
        /// <returns>True if both the depth ranges are equal, otherwise false</returns>
        public static bool CurveDepthRangesAreSame(ICurve depthCurve1, ICurve depthCurve2)
        {
            return depthCurve1.BottomDepth == depthCurve2.BottomDepth &&
                   depthCurve1.TopDepth == depthCurve2.TopDepth;
        }

        /// <summary>Checks whether the two curves have the same depth steps.</summary>
        /// <param name="depthCurve1">The depth curve 1.</param>
        /// <param name="depthCurve2">The depth curve 2.</param>
        /// <returns>True if both the depthain are equal, otherwise false</returns>
        public static bool CurveDepthStepsAreSame(ICurve depthCurve1, ICurve depthCurve2)
        {
            IEnumerable<int> indices;
            if (depthCurve1.CurveSet.IsIrregular != depthCurve2.CurveSet.IsIrregular)
            {
                return false;
            }
            indices = GetDepthIndices(depthCurve1);
            if (indices.Any())
            { // Valid Indices so proceed with the check
                if (depthCurve1.CurveSet.IsIrregular)
                {
                    return indices.All(index => depthCurve1.Value(index) == depthCurve2.Value(index));
                }
                else
                { //assume regular
                    return depthCurve1.Value(indices.First()) == depthCurve2.Value(indices.First()) &&
                           depthCurve1.Value(indices.ElementAt(1)) == depthCurve2.Value(indices.ElementAt(1));
                }
            }
            return false;
        }

        /// <summary>Converts a value in metres per second to the supplied units.</summary>
        /// <exception cref="System.InvalidOperationException">Thrown if the supplied value cannot be converted to the supplied units.</exception>
        /// <param name="valueInMetresPerSecond">The value in metres per second.</param>
        /// <param name="unit">The unit.</param>
        /// <returns>The value converted from meters per second to the supplied units.</returns>
        public static double ConvertValueFromMetresPerSecondToUnit(double valueInMetresPerSecond, string unit)
        {
            IUnitConverter converter = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IUserConfigurableUnitService>().GetConverter(ConversionMeasurement.Length, usPerM, unit);
            if (converter != null)
            {
                float converted = (float)(microsecondsPerSeconds / valueInMetresPerSecond);
                return converter.Convert(converted);
            }

            UnitCategory category = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Slowness);
            Unit toUnits;
            if (category.TryUnitFromString(unit, out toUnits))
            {
                Unit secondPerMetre = category.GetUnit(UnitCatalogue.UnitTypes.SlownessMetrePerSecond);
                return secondPerMetre.ToUnit(toUnits, valueInMetresPerSecond);
            }
            throw new InvalidOperationException($"Unable to convert from m/s to ({unit}), units should be checked for validity before invoking this method.");
        }

        /// <summary>Tries to get <c>func</c>tion to convert value from <paramref name="unitString"/> to sec/m.</summary>
        /// <param name="unitString">The units to convert from.</param>
        /// <returns>The <c>func</c>tion to convert from the passed units to sec/m.</returns>
        public static Func<double, double> TryGetConverterToSecPerM(string unitString)
        {
            var unitConversionService = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IUserConfigurableUnitService>();
            IUnitConverter sonicConverter = unitConversionService.GetConverter(ConversionMeasurement.Length, unitString, usPerM);
            if (sonicConverter == null)
            {// Attempt to find the metres per second equivalent units
                UnitCategory category = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Slowness);
                var mPerSec = category.GetUnit(UnitCatalogue.UnitTypes.SlownessMetrePerSecond);
                Unit curveUnits;
                if (category.TryUnitFromString(unitString, out curveUnits))
                {
                    return val => 1.0 / curveUnits.ToUnit(mPerSec, val);
                }
                return null;
            }
            return val => sonicConverter.Convert((float)val) / microsecondsPerSeconds;
        }

        /// <summary>Gets the length converter from metres to the supplied units.</summary>
        /// <param name="toUnitsString">The to units string.</param>
        /// <returns>An function that converts a value in metres to the supplied units.</returns>
        public static Func<double,double> GetLengthConverterFromMetres(this string toUnitsString)
        {
            Unit toUnits = lengthUnits.GetUnitFromString(toUnitsString);
            return val => metres.ToUnit(toUnits, val);
        }

        /// <summary>Gets the length converter to metres from the supplied units.</summary>
        /// <param name="fromUnitsString">The from units string.</param>
        /// <returns>The function that converts a value from the supplied units to metres.</returns>
        public static Func<double, double> GetLengthConverterToMetres(string fromUnitsString)
        {
            var fromUnits = lengthUnits.GetUnitFromString(fromUnitsString);
            return GetLengthConverterToMetres(fromUnits);
        }

        /// <summary>Gets the length converter from <paramref name="fromUnits"/> to metres.</summary>
        /// <param name="fromUnits">The from units.</param>
        /// <returns>The function that converts a value from the supplied units to metres.</returns>
        public static Func<double, double> GetLengthConverterToMetres(Unit fromUnits)
        {
            return val => fromUnits.ToUnit(metres, val);
        }

        /// <summary>Saves the xy pair array as a curve using the inputs provided.</summary>
        /// <param name="inputCurve">The input xy pairs (treated as depth in xUnits and y values).</param>
        /// <param name="outputSet">The output curve set.</param>
        /// <param name="outputCurveName">Name of the output curve to save to.</param>
        /// <param name="xUnits">The units that the XY pair values start in (depth).</param>
        /// <param name="yUnits">The units to save in.</param>
        /// <param name="well">The well to save the file to.</param>
        public static void SaveXYPairAsICurve(XYPair[] inputCurve, ICurveSet outputSet, string outputCurveName, string xUnits, string yUnits, IWell well)
        {
            // Get the curve
            ICurve outputCurve = CurveUtils.FindOrCreateCurve(outputSet, outputCurveName, yUnits, String.Empty, true);

            // Set the curve scale bounds
            float minimumSet, maximumSet;
            minimumSet = Convert.ToSingle(inputCurve.Where(pair => !Double.IsNaN(pair.Y)).Select(pair => pair.Y).Min());
            maximumSet = Convert.ToSingle(inputCurve.Where(pair => !Double.IsNaN(pair.Y)).Select(pair => pair.Y).Max());

            if (Single.IsInfinity(minimumSet) || Single.IsInfinity(maximumSet))
            {
                outputCurve.LScale = defaultLeftScale;
                outputCurve.RScale = defaultRightScale;
            }
            else
            {
                outputCurve.LScale = GetLowerBound(minimumSet, 2);
                outputCurve.RScale = GetUpperBound(maximumSet, 2);
            }

            ICurve outputDepthCurve = outputSet.DepthCurve;

            ICurveDataIterator iterator = well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(outputSet);
            iterator.Add(outputCurve);

            XYPair[] regulatedInputCurve;
            // Check to see if the units for the inputs are consistent with suite
            if (lengthUnits.GetUnitFromString(xUnits) != lengthUnits.GetUnitFromString(outputDepthCurve.Units))
            {// Potentially need to convert the depths here!

                    // The output depth curve is not metres therefore convert back.
                    Func<double, double> convertToOutputDepthUnits = GetLengthConverterFromMetres(outputDepthCurve.Units);
                    regulatedInputCurve = inputCurve.Select(xy => new XYPair(convertToOutputDepthUnits(xy.X), xy.Y)).ToArray();
            }
            else
            {// The units are the same we can just use the values straight in.
                regulatedInputCurve = inputCurve;
            }

            try
            {
                iterator.MoveToDepth(regulatedInputCurve[0].X);
                for (int i = 0; i < regulatedInputCurve.Length; ++i)
                {
                    float outputValue = GetValidOutputCurveValue(regulatedInputCurve[i].Y);
                    iterator.set_ValueByCurve(outputCurve, outputValue);
                    iterator.MoveNext();
                }
            }
            catch (Exception e)
            {
                Trace.TraceError(String.Format("Curve iterator error - '{0}'. Curve may not have been saved correctly", e.Message));
            }
        }

        /// <summary>Saves an XY pair array as a curve, with the xy pairs representing depth and value, using the parameters provided.</summary>
        /// <param name="inputCurve">The input curve.</param>
        /// <param name="outputSet">The output curve set.</param>
        /// <param name="outputCurveName">The name of the output curve.</param>
        /// <param name="units">The units to save in.</param>
        /// <param name="well">The well to save the file to.</param>
        public static void SaveXYPairAsICurveByDepth(XYPair[] inputCurve, ICurveSet outputSet, string outputCurveName, string units, IWell well)
        {
            // Get the curve
            ICurve outputCurve = CurveUtils.FindOrCreateCurve(outputSet, outputCurveName, units, String.Empty, true);

            ICurve outputDepthCurve = outputSet.DepthCurve;

            ICurveDataIterator iterator = well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(outputSet);
            iterator.Add(outputCurve);

            double topDepth = outputSet.DepthCurve.TopDepth; //in depth curve units

            try
            {
                for (int i = 0; i < inputCurve.Length; ++i)
                {
                    if (inputCurve[i].X >= topDepth)
                    {
                        iterator.MoveToDepth(inputCurve[i].X);
                        float outputValue = GetValidOutputCurveValue(inputCurve[i].Y);
                        iterator.set_ValueByCurve(outputCurve, outputValue);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.TraceError(String.Format("Curve iterator error - '{0}'. Curve may not have been saved correctly", e.Message));
            }
        }

        /// <summary>Checks whether the passed value is suitable for the output curve.</summary>
        /// <param name="currentValue">The current value.</param>
        /// <returns>The value as a float to save to the curve.</returns>
        public static float GetValidOutputCurveValue(this double currentValue)
        {
            float value = Convert.ToSingle(currentValue);
            if (Single.IsNaN(value) || Single.IsInfinity(value))
            {
                return (int)IPNullValue;
            }
            return value;
        }

        /// <summary>
        /// Determines the closest value to <paramref name="value" /> which matches the given <paramref name="precision" /> and is lower than
        /// the original value e.g for a precision of 2, it returns a value between 100 and 1000
        /// </summary>
        /// <param name="value">Original value</param>
        /// <param name="precision">Precision</param>
        /// <returns>Closest lower bound to <paramref name="value" /></returns>
        public static float GetLowerBound(this double value, int precision = 2)
        {
            if (value == 0)
            {
                return 0;
            }

            double valueToCompare;
            int multiplier;
            GetBoundsMultiplier(value, precision, out valueToCompare, out multiplier);
            if (value < 0)
            {
                return (float)(-1 * (Math.Ceiling(valueToCompare) * Math.Pow(10, multiplier)));
            }
            return (float)(Math.Floor(valueToCompare) * Math.Pow(10, multiplier));
        }
        /// <summary>
        /// Determines the closest value to <paramref name="value" /> which matches the given <paramref name="precision" /> and is higher than
        /// the original value e.g for a precision of 2, it returns a value between 100 and 1000
        /// </summary>
        /// <param name="value">Original value</param>
        /// <param name="precision">Precision</param>
        /// <returns>Closest upper bound to <paramref name="value" /></returns>
        public static float GetUpperBound(this double value, int precision = 2)
        {
            if (value == 0)
            {
                return 1;
            }

            double valueToCompare;
            int multiplier;
            GetBoundsMultiplier(value, precision, out valueToCompare, out multiplier);
            if (value < 0)
            {
                return (float)(-1 * (Math.Floor(valueToCompare) * Math.Pow(10, multiplier)));
            }
            return (float)(Math.Ceiling(valueToCompare) * Math.Pow(10, multiplier));
        }

        /// <summary>
        /// Gets the multiplier used to get the lower/upper bound of a value with the specified precision
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="precision">Precision</param>
        /// <param name="valueToCompare">The adjusted value used of comparing the lower/upper bound</param>
        /// <param name="multiplier">The multiplier used to get the lower/upper bound</param>
        private static void GetBoundsMultiplier(double value, int precision, out double valueToCompare, out int multiplier)
        {
            if (precision <= 0)
            {
                throw new ArgumentException("Invalid parameter: precision");
            }

            if (value == 0)
            {
                throw new ArgumentException("Invalid parameter: value");
            }

            valueToCompare = Math.Abs(value);

            var precisionCheck = Math.Pow(10, precision);
            multiplier = 0;
            if (valueToCompare > precisionCheck)
            {
                while (valueToCompare > precisionCheck)
                {
                    valueToCompare = valueToCompare / 10;
                    ++multiplier;
                }
                return;
            }

            if (valueToCompare < (precisionCheck / 10))
            {
                precisionCheck = precisionCheck / 10;
                while (valueToCompare < precisionCheck)
                {
                    valueToCompare = valueToCompare * 10;
                    --multiplier;
                }
            }
        }

        /// <summary>Convert the supplied value in the supplied units to feet.</summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="units">The units the value is currently stored in.</param>
        /// <returns>The value converted into feet.</returns>
        private static double ConvertValueToFeet(double value, string units)
        {
            Unit feet = lengthUnits.GetUnit(UnitCatalogue.UnitTypes.LengthFoot);
            return lengthUnits.GetUnitFromString(units).ToUnit(feet, value);
        }

        /// <summary>
        /// Checks whether two depths are equal.
        /// </summary>
        /// <param name="depth1">The first depth.</param>
        /// <param name="depth2">The second depth.</param>
        /// <returns><c>true</c> if the depths are equal otherwise <c>false</c></returns>
        private static bool IsEqualDepth(double depth1, double depth2)
        {
            return Math.Abs(depth1 - depth2) < floatingPointEquality;
        }

        /// <summary>
        /// Interpolates the value at a point depthToInterpolateAt between 2 points.
        /// </summary>
        /// <param name="depth1">The first depth.</param>
        /// <param name="value1">The first value.</param>
        /// <param name="depth2">The second depth.</param>
        /// <param name="value2">The second value</param>
        /// <param name="depthToInterpolateAt">The depth to interpolate between.</param>
        /// <returns>The interpolated value.</returns>
        private static double Interpolate(double depth1, double value1, double depth2, double value2, double depthToInterpolateAt)
        {
            if (IsNullValue(value1) || IsNullValue(value2))
            {
                return IPNullValue;
            }
            else
            {
                return value1 + ((value2 - value1) * (depthToInterpolateAt - depth1)) / (depth2 - depth1);
            }
        }

        /// <summary>
        /// Interpolates the value between two points.
        /// </summary>
        /// <param name="depth1Pair">The first XYPair (with depth as X).</param>
        /// <param name="depth2Pair">The second XYPair (with depth as X).</param>
        /// <param name="depthToInterpolateAt">The depth to interpolate between.</param>
        /// <returns>The interpolated value.</returns>
        public static double Interpolate(XYPair depth1Pair, XYPair depth2Pair, double depthToInterpolateAt)
        {
            return Interpolate(depth1Pair.X, depth1Pair.Y, depth2Pair.X, depth2Pair.Y, depthToInterpolateAt);
        }

        /// <summary>Checks whether <paramref name="value"/> is <see cref="IPNullValue"/>.</summary>
        /// <param name="value">The value to be checked.</param>
        /// <returns><c>true</c> if the value is <see cref="IPNullValue"/> otherwise <c>false</c></returns>
        private static bool IsNullValue(double value)
        {
            return value == IPNullValue;
        }

        /// <summary>
        /// Returns an array of xy pairs obtained from the <paramref name="curve" /> using the iterator provided with the deptchs converted to the depth curve units using the <paramref name="converter" /> function 
        /// </summary>
        /// <param name="curve">The <see cref="ICurve" /> to get the information from</param>
        /// <param name="well">The well the curve belongs to</param>
        /// <param name="converter">Converter from curve units to the depth curve units represented as a function of X returning Y </param>
        /// <returns>An array of xy pairs obtained from the curve</returns>
        private static XYPair[] GetCurveWithConvertedDepths(ICurve curve, IWell well, Func<double, double> converter)
        {
            ICurveDataIterator iter = well.GetCurveDataIterator();
            iter.Add(curve);
            iter.SetReferenceCurveSet(curve);
            List<XYPair> curveData = new List<XYPair>();

            iter.MoveFirst();
            do
            {
                curveData.Add(new XYPair(converter(iter.Depth), iter.get_Value(0)));
            }
            while (iter.MoveNext());

            return curveData.ToArray();
        }

        /// <summary>
        /// Serialise an object to the filename provided as XML
        /// </summary>
        /// <param name="objectToSerialise">The object to serialise</param>
        /// <param name="fileName">The file path to serialise to</param>
        [Conditional("DEBUG")]
        public static void SerialiseObject(object objectToSerialise, string fileName)
        {
            Stream stream = File.Open(fileName, FileMode.OpenOrCreate);
            SoapFormatter formatter = new SoapFormatter();
            formatter.Serialize(stream, objectToSerialise);
            stream.Close();
            objectToSerialise = null;
        }

        /// <summary>Deserialises an object that was serialised using <see cref="SerialiseObject"/>.</summary>
        /// <param name="fileName">The file to deserialise from.</param>
        /// <returns>The serialised object.</returns>
        public static object DeserialiseObject(string fileName)
        {
            SoapFormatter deserialiseFormatter = new SoapFormatter();
            Stream fileStream = File.Open(fileName, FileMode.Open);
            object returnObject = deserialiseFormatter.Deserialize(fileStream);
            fileStream.Close();
            return returnObject;
        }

        /// <summary>Extends the <see cref="IEqualityComparer{T}"/> to always return equal for any strings that vary only by case'.</summary>
        public class CaseInsensitiveComparer : IEqualityComparer<String>
        {
            /// <summary>Determines whether the specified <paramref name="string1"/> and <paramref name="string2"/> (strings)  are equal.</summary>
            /// <param name="string1">The string1.</param>
            /// <param name="string2">The string2.</param>
            /// <returns>A value indicating whether the specified <paramref name="string1"/> and <paramref name="string2"/> are equal.</returns>
            public bool Equals(string string1, string string2)
            {
                return String.Compare(string1, string2, StringComparison.OrdinalIgnoreCase) == 0;
            }
            /// <summary>Returns a hash code for this instance.</summary>
            /// <param name="obj">The object.</param>
            /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
            public int GetHashCode(string obj)
            {
                return obj.ToString().ToLower().GetHashCode();
            }
        }
    }
}
