/*
 * Validates the settings for generating a time curve against a well and collects errors, warnings
 * and information entries in one list. Validate runs a datum check and then the input and output
 * checks. It then takes exactly one of two calibration branches: replacement velocity or checkshot
 * data. All methods read the parameters object given to the constructor, and the checkshot branch
 * also changes it: it sorts CheckshotPairs by depth and can replace that list with one that has no
 * points below the well bottom. Unit checks run first in each area, and later conversions and
 * range comparisons run only when the unit check for the values they convert found nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Internal;
using FENVITEC.IP.Resources;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.SyntheticSeismic.Logic.Validation.Specifications;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
    /// <summary>
    /// Holds one parameters object for its lifetime. Validate can reorder and filter that object's
    /// checkshot list, so a caller sees those changes after validation returns.
    /// </summary>
    public class GenerateTimeCurveParameterValidator
    {
        /// <summary>
        /// Lower bound, in metres per second, passed with the upper bound to the data range check
        /// of the selected sonic or velocity curve.
        /// </summary>
        private const double minExpectedVelocityInMetresPerSec = 600;
        private const double maxExpectedVelocityInMetresPerSec = 9000;
        /// <summary>
        /// Tolerance for the largest gap of bad data: a gap of this length or less counts as no
        /// gap, so no warning is raised.
        /// </summary>
        private const double zeroComparisonTo5dp = 0.00001;
        /// <summary>
        /// Expected replacement velocity range in metres per second. These values are converted
        /// into the user's chosen units before comparing, and a value outside the range only gives
        /// a warning.
        /// </summary>
        private const double defaultMinReplacementVelocityInMetresPerSec = 1500;
        private const double defaultMaxReplacementVelocityInMetresPerSec = 4000;
        private const string defaultCurveSetName = "Default";

        /// <summary>
        /// Not copied: checkshot validation sorts and may replace CheckshotPairs on this same
        /// object.
        /// </summary>
        private GenerateTimeCurveParameters parameters;

        public GenerateTimeCurveParameterValidator(GenerateTimeCurveParameters input)
        {
            this.parameters = input;
        }

        /// <summary>
        /// Datum names accepted as mean sea level, matched case-insensitively in
        /// IsPermanentDatumMeanSeaLevel.
        /// </summary>
        private string[] permDatumMSL = { "Mean Sea Level", "MSL" };

        /// <summary>
        /// Returns every issue found, mixing errors, warnings and information in one list. An empty
        /// list means nothing was raised, so a caller needs each entry's severity to decide whether
        /// generation may go ahead.
        /// </summary>
        public List<ValidationError<GenerateTimeCurveErrorElement>> Validate(IWell well)
        {
            var validationErrors = new List<ValidationError<GenerateTimeCurveErrorElement>>();

            // A datum other than mean sea level does not stop generation. It only adds a warning,
            // shown against the TVD depth curve element.
            if (!IsPermanentDatumMeanSeaLevel(well.PermanentDatumType))
            {
                ValidationHelper.AddWarning(validationErrors, "Permanent Datum for the well is not Mean Sea Level. The time curve will be incorrect if the seismic datum is not the same as the well datum.", GenerateTimeCurveErrorElement.TvdDepthCurve);
            }

            ValidateInputs(validationErrors, well);
            ValidateOutputs(validationErrors, well);
            // The flag picks one calibration branch, so parameters of the unused branch are never
            // checked.
            if (parameters.ShouldCalibrateWithReplacementVelocity)
            {
                ValidateReplacementVelocityParameters(validationErrors, well);
            }
            else
            {
                ValidateCheckshotParameters(validationErrors, well);
            }

            return validationErrors;
        }

        /// <summary>
        /// Checks the TVD depth curve, the input sonic or velocity curve and its units, and the
        /// quality of that curve's data and depth curve.
        /// </summary>
        private void ValidateInputs(List<ValidationError<GenerateTimeCurveErrorElement>> validationErrors, IWell well)
        {
            // A missing TVD curve gives its own message. A selected one goes through the shared
            // depth curve checks.
            if (!parameters.TvdDepthCurveNo.HasValue)
            {
                ValidationHelper.AddError(validationErrors, "Please select a TVD depth curve", GenerateTimeCurveErrorElement.TvdDepthCurve);
            }
            else
            {
                validationErrors.AddRange(ValidateDepthReferenceCurve(parameters.TvdDepthCurveNo, GenerateTimeCurveErrorElement.TvdDepthCurve, well));
            }

            if (!parameters.InputSonicOrVelocityCurveNo.HasValue)
            {
                ValidationHelper.AddError(validationErrors, "Please select an input sonic/velocity curve", GenerateTimeCurveErrorElement.InputSonicOrVelocityCurve);
            }

            // The selected units are checked even when no input curve is selected. Units from
            // either the sonic or the velocity category pass.
            var inputUnitErrors = LogicHelper.ValidateUnits(parameters.InputSonicOrVelocityCurveUnits, "the selected sonic/velocity curve", GenerateTimeCurveErrorElement.InputSonicOrVelocityCurveUnits, UnitCatalogue.UnitCategories.DtC, UnitCatalogue.UnitCategories.Velocity);
            validationErrors.AddRange(inputUnitErrors);

            // The checks below convert curve values using the selected units, so they run only
            // when those units raised nothing and a curve is selected.
            if (inputUnitErrors.Count == 0 && parameters.InputSonicOrVelocityCurveNo.HasValue)
            {
                var curve = well.FindCurveByNumber(parameters.InputSonicOrVelocityCurveNo.Value);
                LogicHelper.ValidateCurveDataRange(curve, parameters.InputSonicOrVelocityCurveUnits, minExpectedVelocityInMetresPerSec, maxExpectedVelocityInMetresPerSec, GenerateTimeCurveErrorElement.InputSonicOrVelocityCurve, validationErrors);

                // A curve without units only gives information, because there is nothing to
                // compare. Otherwise the selected and stored units are compared within the
                // category that follows from the chosen input curve type.
                if (curve.Units.Trim() == string.Empty)
                {
                    ValidationHelper.AddInformation(validationErrors, "The Curve does not have Units", GenerateTimeCurveErrorElement.InputSonicOrVelocityCurveUnits);
                }
                else if (!LogicHelper.UnitsAreEquivalent(parameters.InputSonicOrVelocityCurveUnits, curve.Units, GetInputUnitCategory(parameters)))
                {
                    ValidationHelper.AddWarning(validationErrors, string.Format("The selected units ({0}) do not match the curve units ({1})", parameters.InputSonicOrVelocityCurveUnits, curve.Units), GenerateTimeCurveErrorElement.InputSonicOrVelocityCurveUnits);
                }

                // These locals exist to fill the out and ref parameters of CheckValidDepthCurve;
                // only its boolean result decides the error below.
                var curveDepthCurve = curve.CurveSet.DepthCurve;
                bool isDecreasing = false;
                bool duplicates = false;
                double previousDepth = 4;
                // Input data on a depth curve other than the well's measured depth curve gives a
                // warning, not an error.
                if (curveDepthCurve.ID != well.DepthCurve.ID)
                {
                    ValidationHelper.AddWarning(validationErrors, "Input curve depth curve is not the measured depth curve for the well.", GenerateTimeCurveErrorElement.InputSonicOrVelocityCurve);
                }

                if (!((ICurveInternal)curveDepthCurve).CheckValidDepthCurve(curveDepthCurve.TopDepth, curveDepthCurve.BottomDepth, out isDecreasing, out duplicates, ref previousDepth))
                {
                    ValidationHelper.AddError(validationErrors, "The selected input curve does not appear to have a valid depth curve, and cannot be used", GenerateTimeCurveErrorElement.InputSonicOrVelocityCurve);
                }

                // The gap is reported rounded to two places, away from zero; for example, 3.125 ft
                // appears as 3.13.
                var gapInFeet = GetBiggestGapInFeet(well, parameters.InputSonicOrVelocityCurveNo.Value);
                if (gapInFeet > zeroComparisonTo5dp)
                {
                    ValidationHelper.AddWarning(validationErrors, string.Format("The selected input curve has {0} ft gaps of bad or null data. The gaps will be interpolated over.", Math.Round(gapInFeet, 2, MidpointRounding.AwayFromZero)), GenerateTimeCurveErrorElement.InputSonicOrVelocityCurve);
                }
            }
        }

        /// <summary>
        /// A Sonic input type maps to the DtC category, and any other type maps to Velocity.
        /// </summary>
        private UnitCategory GetInputUnitCategory(GenerateTimeCurveParameters parameters)
        {
            if (parameters.InputSonicOrVelocityCurveType == InputCurveType.Sonic)
            {
                return UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.DtC);
            }
            else
            {
                return UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Velocity);
            }
        }

        /// <summary>
        /// Finds the longest stretch, in feet, of readings that count as invalid. A reading counts
        /// as valid only when it has a value and, once converted to seconds per metre from the
        /// selected units, meets the minimum sonic specification.
        /// </summary>
        private double GetBiggestGapInFeet(IWell well, int curveNo)
        {
            var inputCurve = well.FindCurveByNumber(curveNo);

            var sonicMinValueSpec = new MinimumAcceptedSonicValueSecPerMetreSpecification();
            // The converter is built from the units the user selected, not the curve's stored
            // units. It is captured by the lambda below and applied to each reading as a float.
            var convertToSecPerMetres = LogicHelper.TryGetConverterToSecPerM(parameters.InputSonicOrVelocityCurveUnits);
            Func<double?, bool> isCurveValueValid = valueInCurveUnits =>
                valueInCurveUnits.HasValue &&
                sonicMinValueSpec.IsSatisfiedBy(convertToSecPerMetres((float)valueInCurveUnits.Value));
            return LogicHelper.GetBiggestIntervalInFeetOfInvalidCurveData(inputCurve, isCurveValueValid);
        }

        /// <summary>
        /// Requires at least one output name and checks the names, the curve sets they go into, and
        /// the output time units.
        /// </summary>
        private void ValidateOutputs(List<ValidationError<GenerateTimeCurveErrorElement>> validationErrors, IWell well)
        {
            if (string.IsNullOrEmpty(parameters.OutputOneWayTimeCurveName)
                && string.IsNullOrEmpty(parameters.OutputTwoWayTimeCurveName))
            {
                ValidationHelper.AddError(validationErrors, "Please enter at least one output time curve", GenerateTimeCurveErrorElement.OutputCurves);
            }
            else if (!string.IsNullOrEmpty(parameters.OutputOneWayTimeCurveName)
                     && !string.IsNullOrEmpty(parameters.OutputTwoWayTimeCurveName))
            {
                // The two outputs clash only when both the name and the curve set match, ignoring
                // case. For example, "OWT" in set "Main" and "owt" in set "main" gives an error,
                // while the same name in two different sets passes on to the name checks.
                if (string.Equals(parameters.OutputOneWayTimeCurveName, parameters.OutputTwoWayTimeCurveName, StringComparison.InvariantCultureIgnoreCase)
                    && string.Equals(parameters.OwtOutputCurveSet, parameters.TwtOutputCurveSet, StringComparison.InvariantCultureIgnoreCase))
                {
                    // After this clash error the name format checks are skipped.
                    ValidationHelper.AddError(validationErrors, "Output time curve names must be different",
                                              GenerateTimeCurveErrorElement.OutputCurves);
                }
                else
                {
                    ValidateOutputCurveNames(validationErrors);
                }
            }
            else
            {
                ValidateOutputCurveNames(validationErrors);
            }

            // Each output is checked only when its name is non-empty, so a blank output never
            // needs an existing curve set.
            ValidateOutputCurveExistence(validationErrors, GenerateTimeCurveErrorElement.OutputCurves, parameters.OwtOutputCurveSet, parameters.OutputOneWayTimeCurveName, well);
            ValidateOutputCurveExistence(validationErrors, GenerateTimeCurveErrorElement.OutputOwtCurve, parameters.TwtOutputCurveSet, parameters.OutputTwoWayTimeCurveName, well);

            // Time units are checked whatever happened with the names above.
            var outputUnitValidationErrors = LogicHelper.ValidateUnits(parameters.OutputTimeUnits, "the output time curves", GenerateTimeCurveErrorElement.UnitsTime, UnitCatalogue.UnitCategories.Time);
            validationErrors.AddRange(outputUnitValidationErrors);
        }

        /// <summary>
        /// Checks each non-empty name on its own, using the message returned by the curve utility,
        /// and raises the error against that output's own element.
        /// </summary>
        private void ValidateOutputCurveNames(List<ValidationError<GenerateTimeCurveErrorElement>> validationErrors)
        {
            string errorMessage;
            if (!string.IsNullOrEmpty(parameters.OutputOneWayTimeCurveName))
            {
                bool isValidCurveName = FENVITEC.IP.Core.Utils.CurveUtils.ValidateCurveName(parameters.OutputOneWayTimeCurveName, out errorMessage);
                if (!isValidCurveName)
                {
                    ValidationHelper.AddError(validationErrors, errorMessage, GenerateTimeCurveErrorElement.OutputCurves);
                }
            }

            if (!string.IsNullOrEmpty(parameters.OutputTwoWayTimeCurveName))
            {
                bool isValidCurveName = FENVITEC.IP.Core.Utils.CurveUtils.ValidateCurveName(parameters.OutputTwoWayTimeCurveName, out errorMessage);
                if (!isValidCurveName)
                {
                    ValidationHelper.AddError(validationErrors, errorMessage, GenerateTimeCurveErrorElement.OutputOwtCurve);
                }
            }
        }

        /// <summary>
        /// Looks the curve set up by name on the well and raises an error when none is found.
        /// Nothing is checked when the output name is empty.
        /// </summary>
        private void ValidateOutputCurveExistence(List<ValidationError<GenerateTimeCurveErrorElement>> validationErrors, GenerateTimeCurveErrorElement uiElement, string curveSetName, string outputCurveName, IWell well)
        {
            if (!string.IsNullOrEmpty(outputCurveName))
            {
                var curveSet = well.FindCurveSet(curveSetName);
                if (curveSet == null)
                {
                    ValidationHelper.AddError(validationErrors, string.Format("The output curve set '{0}' does not exist", curveSetName), uiElement);
                }
            }
        }

        /// <summary>
        /// Checks the replacement velocity, its units, and the reference depth with its depth
        /// curve. When all of these are usable, it also checks that the reference depth lies within
        /// both the reference curve and the input log.
        /// </summary>
        private void ValidateReplacementVelocityParameters(List<ValidationError<GenerateTimeCurveErrorElement>> validationErrors, IWell well)
        {
            var unitErrors = LogicHelper.ValidateUnits(parameters.ReplacementVelocityUnits, "the replacement velocity value", GenerateTimeCurveErrorElement.ReplacementVelocityUnits, UnitCatalogue.UnitCategories.Velocity);
            validationErrors.AddRange(unitErrors);

            if (parameters.ReplacementVelocityValue.HasValue)
            {
                // Zero or negative values give an error and skip the range check.
                if (parameters.ReplacementVelocityValue.Value <= 0)
                {
                    ValidationHelper.AddError(validationErrors, "The replacement velocity must be positive", GenerateTimeCurveErrorElement.ReplacementVelocityValue);
                }
                else if (unitErrors.Count == 0) //Only do this validation if the unit is correct
                {
                    // Converts the default 1500–4000 m/s range into the user's units. With metres
                    // per second the bounds stay 1500 and 4000, so 5000 gives a warning and 1500
                    // exactly does not, because both bounds are inclusive.
                    var minVelocityRangeInReplacementVelocityUnits = LogicHelper.ConvertValueFromMetresPerSecondToUnit
                        (defaultMinReplacementVelocityInMetresPerSec, parameters.ReplacementVelocityUnits);
                    var maxVelocityRangeInReplacementVelocityUnits = LogicHelper.ConvertValueFromMetresPerSecondToUnit
                        (defaultMaxReplacementVelocityInMetresPerSec, parameters.ReplacementVelocityUnits);

                    if (minVelocityRangeInReplacementVelocityUnits > parameters.ReplacementVelocityValue.Value ||
                        maxVelocityRangeInReplacementVelocityUnits < parameters.ReplacementVelocityValue.Value)
                    {
                        ValidationHelper.AddWarning(validationErrors,
                            string.Format("The replacement velocity is outside the expected range ({0} – {1})",
                                Math.Round(minVelocityRangeInReplacementVelocityUnits, 2, MidpointRounding.AwayFromZero),
                                Math.Round(maxVelocityRangeInReplacementVelocityUnits, 2, MidpointRounding.AwayFromZero)),
                                GenerateTimeCurveErrorElement.ReplacementVelocityValue);
                    }
                }
            }
            else
            {
                ValidationHelper.AddError(validationErrors, "Please enter a replacement velocity", GenerateTimeCurveErrorElement.ReplacementVelocityValue);
            }

            // The reference depth units and reference curve are checked even when the velocity
            // itself is missing.
            var referenceUnitErrors = LogicHelper.ValidateUnits(parameters.ReplacementVelocityDepthReferenceValueUnits, "the reference depth value", GenerateTimeCurveErrorElement.ReplacementVelocityDepthReferenceValuesUnits, UnitCatalogue.UnitCategories.Depth);
            validationErrors.AddRange(referenceUnitErrors);
            var referenceCurveErrors = ValidateDepthReferenceCurve(parameters.ReplacementVelocityDepthReferenceCurveNo, GenerateTimeCurveErrorElement.ReplacementVelocityDepthReferenceCurveNo, well);
            validationErrors.AddRange(referenceCurveErrors);

            // A missing reference depth is an error. A present one is range-checked only when the
            // input curve and reference curve are selected and both raised nothing, because the
            // check converts through them.
            if (parameters.ReplacementVelocityDepthReferenceValue.HasValue)
            {
                //validation requires all this info
                if (parameters.InputSonicOrVelocityCurveNo.HasValue && parameters.ReplacementVelocityDepthReferenceCurveNo.HasValue && referenceUnitErrors.Count == 0 && referenceCurveErrors.Count() == 0)
                {
                    var inputCurve = well.FindCurveByNumber(parameters.InputSonicOrVelocityCurveNo.Value);
                    var referenceCurve = well.FindCurveByNumber(parameters.ReplacementVelocityDepthReferenceCurveNo.Value);
                    // One depth goes into the params array, so its minimum and maximum inside the
                    // called method are the same value.
                    ValidateInputLogContainsReferenceDepths(validationErrors, GenerateTimeCurveErrorElement.ReplacementVelocityDepthReferenceValue, inputCurve, referenceCurve, parameters.ReplacementVelocityDepthReferenceValueUnits, parameters.ReplacementVelocityDepthReferenceValue.Value);
                }
            }
            else
            {
                ValidationHelper.AddError(validationErrors, "Please enter a reference depth", GenerateTimeCurveErrorElement.ReplacementVelocityDepthReferenceValue);
            }
        }

        /// <summary>
        /// Checks the checkshot pairs, their depth and time units, and the checkshot depth
        /// reference curve. It also drops points below the well bottom and warns when the checkshot
        /// data stops above the input log.
        /// </summary>
        private void ValidateCheckshotParameters(List<ValidationError<GenerateTimeCurveErrorElement>> validationErrors, IWell well)
        {
            // With no pairs, the duplicate and ordering checks are skipped, and the block below
            // also does not run.
            if (parameters.CheckshotPairs.Count == 0)
            {
                ValidationHelper.AddError(validationErrors, "Generating a time curve requires at least one depth-time point of checkshot data.", GenerateTimeCurveErrorElement.CheckshotPairs);
            }
            else
            {
                // Grouping uses exact equality of the depth values. For depths 100, 200 and 100,
                // the message lists "100".
                var duplicateDepthReadings = GetDuplicateKeys(parameters.CheckshotPairs.GroupBy(pair => pair.Depth));
                if (duplicateDepthReadings.Length > 0)
                {
                    ValidationHelper.AddError(validationErrors, string.Format("The entered checkshot data contains the following duplicate depth values: {0}", string.Join(",", duplicateDepthReadings)), GenerateTimeCurveErrorElement.CheckshotPairs);
                }

                var duplicateTimeReadings = GetDuplicateKeys(parameters.CheckshotPairs.GroupBy(pair => pair.Time));
                if (duplicateTimeReadings.Length > 0)
                {
                    ValidationHelper.AddError(validationErrors, string.Format("The entered checkshot data contains the following duplicate time values: {0}", string.Join(",", duplicateTimeReadings)), GenerateTimeCurveErrorElement.CheckshotPairs);
                }

                // This call sorts CheckshotPairs by depth in place, so the later loops and the
                // list a caller gets back are in depth order.
                ValidateOrderOfCheckShotData(validationErrors, well);
            }

            var checkshotDepthUnitErrors = LogicHelper.ValidateUnits(parameters.CheckshotDepthUnits, "the checkshot depth values", GenerateTimeCurveErrorElement.CheckshotDepthUnits, UnitCatalogue.UnitCategories.Depth);
            validationErrors.AddRange(checkshotDepthUnitErrors);

            // The below-bottom and coverage checks convert checkshot depths through the reference
            // curve, so they need pairs, an input curve, a reference curve and valid depth units.
            if (parameters.CheckshotPairs.Count > 0 &&
                parameters.InputSonicOrVelocityCurveNo.HasValue && //validation requires calibration curve info
                parameters.CheckshotDepthReferenceCurveNo != null &&//validation requires off well curve info
                checkshotDepthUnitErrors.Count == 0) //and it must all be valid
            {
                var stgCurve = well.FindCurveByNumber(parameters.InputSonicOrVelocityCurveNo.Value);
                // The null check just above means GetValueOrDefault always returns the selected
                // number here.
                var offWellCurve = well.FindCurveByNumber(parameters.CheckshotDepthReferenceCurveNo.GetValueOrDefault());

                // A reference number that finds no curve is reported by the reference curve check
                // further down, so here it is just skipped.
                if (offWellCurve != null) //deal with those well which are missing depth curves, which we've already raised an error about.
                {
                    var checkshotPointsBelowDepthRange = GetCheckshotPointsBelowWellBottom(offWellCurve);
                    if (checkshotPointsBelowDepthRange.Count > 0) //warning that we're going to remove points as they're outside the well range
                    {
                        //Explicitly removing points so that the rest of the calculation can be done without special casing the last value 
                        //with points that extend below the well range
                        parameters.CheckshotPairs = parameters.CheckshotPairs.Except(checkshotPointsBelowDepthRange).ToList();
                        // The bottom depth is shown in the checkshot depth units so the message
                        // matches what the user entered.
                        var bottomDepthInCheckshotDepthUnits = LogicHelper.ConvertToUnit(offWellCurve.BottomDepth, offWellCurve.Units, parameters.CheckshotDepthUnits, UnitCatalogue.UnitCategories.Depth);
                        ValidationHelper.AddWarning(validationErrors, "Some checkshot points fall outside the maximum well depth, any points below " + bottomDepthInCheckshotDepthUnits + " " + parameters.CheckshotDepthUnits + " will be ignored.", GenerateTimeCurveErrorElement.CheckshotPairs);
                    }

                    // Warns when no checkshot point reaches the top of the input log.
                    if (stgCurve != null && CheckShotEndsBeforeInputSonicOrVelocity(stgCurve, offWellCurve))
                    {
                        ValidationHelper.AddWarning(validationErrors, "Check Shot data ends before the start of the input Sonic/Velocity, calibration may not be accurate.", GenerateTimeCurveErrorElement.CheckshotPairs);
                    }
                }
            }

            // Time units and the reference curve are checked whether or not any pairs were
            // entered.
            var checkshotTimeUnitErrors = LogicHelper.ValidateUnits(parameters.CheckshotTimeUnits, "the checkshot time values", GenerateTimeCurveErrorElement.CheckshotTimeUnits, UnitCatalogue.UnitCategories.Time);
            validationErrors.AddRange(checkshotTimeUnitErrors);

            var checkshotReferenceCurveErrors = ValidateDepthReferenceCurve(parameters.CheckshotDepthReferenceCurveNo, GenerateTimeCurveErrorElement.CheckshotDepthReferenceCurveNo, well);
            validationErrors.AddRange(checkshotReferenceCurveErrors);
        }

        /// <summary>
        /// Returns false as soon as one checkshot point lies at or past the input log's top depth,
        /// as read on the reference curve, and true otherwise. The index is taken on the reference
        /// curve's own depth curve, and the reference value there is the comparison point. Example
        /// with ascending order and a value of 1000 there: depths 500 and 900 give 500 − 1000 and
        /// 900 − 1000, both negative, so the result is true and a warning follows; adding 1200
        /// gives +200, so the result is false.
        /// </summary>
        private bool CheckShotEndsBeforeInputSonicOrVelocity(ICurve inputSonicVelocityCurve, ICurve depthReferenceCurve)
        {
            var inputCurveIndex = depthReferenceCurve.CurveSet.DepthCurve.GetIndex(inputSonicVelocityCurve.TopDepth);
            int depthDirection;
            // An index of zero or less skips the loop, so the method returns true and the warning
            // is raised.
            if (inputCurveIndex > 0)
            {
                var depthReferenceCurveDepthValueAtInputCurveIndex = depthReferenceCurve.Value(inputCurveIndex);
                // Multiplying by −1 for any order other than Ascending makes "deeper" always mean
                // a positive difference in the test below.
                depthDirection = ((depthReferenceCurve.DepthCurveValueOrder == DepthCurveValueOrder.Ascending) ? 1 : -1);
                var checkShotDepthUnits = parameters.CheckshotDepthUnits;
                var depthReferenceCurveUnits = depthReferenceCurve.Units;
                foreach (var point in parameters.CheckshotPairs)
                {
                    var depthInDepthReferenceCurveUnits = LogicHelper.ConvertToUnit(point.Depth, checkShotDepthUnits, depthReferenceCurveUnits, UnitCatalogue.UnitCategories.Depth);

                    //Check Shot point depth is at or below input sonic velocity topdepth
                    if ((depthInDepthReferenceCurveUnits - depthReferenceCurveDepthValueAtInputCurveIndex) * depthDirection >= 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Collects checkshot points strictly past the reference curve's value at the well's bottom
        /// depth, in the direction of the depth curve order. A point exactly at the bottom is kept.
        /// </summary>
        private List<UnitlessDepthTimePair> GetCheckshotPointsBelowWellBottom(ICurve depthReferenceCurve)
        {
            var pointsBelowWellBottom = new List<UnitlessDepthTimePair>();

            //if we're below bottom depth of well, remove the points from any calculation
            int checkShotHighestBelowDepthRangeIndex = depthReferenceCurve.CurveSet.DepthCurve.GetIndex(depthReferenceCurve.BottomDepth);

            // When the bottom index is zero or less, no points are returned and nothing is
            // removed.
            if (checkShotHighestBelowDepthRangeIndex > 0)
            {
                var depthReferenceCurveDepthValueAtBottom = depthReferenceCurve.Value(checkShotHighestBelowDepthRangeIndex);
                int depthDirection = ((depthReferenceCurve.DepthCurveValueOrder == DepthCurveValueOrder.Ascending) ? 1 : -1);
                var checkShotDepthUnits = parameters.CheckshotDepthUnits;
                var depthReferenceCurveUnits = depthReferenceCurve.Units;
                foreach (var point in parameters.CheckshotPairs)
                {
                    var depthInDepthReferenceCurveUnits = LogicHelper.ConvertToUnit(point.Depth, checkShotDepthUnits, depthReferenceCurveUnits, UnitCatalogue.UnitCategories.Depth);
                    //Check Shot point depth is deeper than well bottom
                    if ((depthInDepthReferenceCurveUnits - depthReferenceCurveDepthValueAtBottom) * depthDirection > 0)
                    {
                        pointsBelowWellBottom.Add(point);
                    }
                }
            }
            return pointsBelowWellBottom;
        }

        /// <summary>
        /// Sorts the checkshot pairs along the reference curve's depth direction, then requires
        /// time never to fall from one pair to the next. Equal times pass here because duplicates
        /// are reported separately. Example: (100, 0.1), (200, 0.3), (150, 0.2) sorts to times 0.1,
        /// 0.2, 0.3 and passes; with (150, 0.4) instead the times become 0.1, 0.4, 0.3 and give an
        /// error.
        /// </summary>
        private void ValidateOrderOfCheckShotData(List<ValidationError<GenerateTimeCurveErrorElement>> validationErrors, IWell well)
        {
            bool badCheckshotOrder = false;
            ICurve depthReferenceCurve = null;

            if (parameters.CheckshotDepthReferenceCurveNo != null)
            {
                depthReferenceCurve = well.FindCurveByNumber(parameters.CheckshotDepthReferenceCurveNo.Value);
            }

            // Without a reference curve there is no depth direction, so the pairs are neither
            // sorted nor checked.
            if (depthReferenceCurve != null)
            {
                int depthDirection = ((depthReferenceCurve.DepthCurveValueOrder == DepthCurveValueOrder.Ascending)
                    ? 1
                    : -1);
                // Multiplying by the direction sorts depths from smallest up for Ascending order
                // and from largest down otherwise.
                parameters.CheckshotPairs.Sort((pair1, pair2) => (pair1.Depth * depthDirection) < (pair2.Depth * depthDirection)
                    ? -1
                    : 1);

                for (var i = 1; i < parameters.CheckshotPairs.Count; i++)
                {
                    if ((parameters.CheckshotPairs[i - 1].Time > parameters.CheckshotPairs[i].Time))
                    {
                        badCheckshotOrder = true;
                        break;
                    }
                }
            }

            if (badCheckshotOrder)
            {
                ValidationHelper.AddError(validationErrors, "Check shot cannot have time values that decrease", GenerateTimeCurveErrorElement.CheckshotPairs);
            }
        }

        /// <summary>
        /// Checks the depths in two stages. First, the minimum and maximum must both lie within the
        /// reference curve's readings; if not, an error is raised and the method stops. Then they
        /// are turned into measured depth and into the units of the input curve's depth curve, and
        /// an error is raised only when neither of them falls within the input log's top and
        /// bottom, so partial overlap is accepted.
        /// </summary>
        private static void ValidateInputLogContainsReferenceDepths(List<ValidationError<GenerateTimeCurveErrorElement>> validationErrors, GenerateTimeCurveErrorElement uiElement, ICurve inputCurve, ICurve depthReferenceCurve, string depthUnits, params double[] depths)
        {
            var minDepthInDepthUnits = depths.Min();
            var maxDepthInDepthUnits = depths.Max();
            //Check whether depths in main depth curve unit
            var minDepth = LogicHelper.ConvertDepthToDepthCurveUnits(minDepthInDepthUnits, depthUnits, depthReferenceCurve);
            var maxDepth = LogicHelper.ConvertDepthToDepthCurveUnits(maxDepthInDepthUnits, depthUnits, depthReferenceCurve);

            // The only caller runs this after ValidateDepthReferenceCurve returned nothing, which
            // includes a non-empty LogReadings, so Min and Max have data.
            var referenceCurveMinDepth = depthReferenceCurve.LogReadings.Min(reading => reading.Value);
            var referenceCurveMaxDepth = depthReferenceCurve.LogReadings.Max(reading => reading.Value);
            if (!IsValueInRange(referenceCurveMinDepth, referenceCurveMaxDepth, minDepth) || !IsValueInRange(referenceCurveMinDepth, referenceCurveMaxDepth, maxDepth))
            {
                ValidationHelper.AddError(validationErrors,
                    "The depth(s) are outside the range of the referenced depth curve. Please choose a value between " +
                    Math.Round(LogicHelper.ConvertToUnit(referenceCurveMinDepth, depthReferenceCurve.Units, depthUnits, UnitCatalogue.UnitCategories.Depth), 2, MidpointRounding.AwayFromZero) +
                    " and " +
                    Math.Round(LogicHelper.ConvertToUnit(referenceCurveMaxDepth, depthReferenceCurve.Units, depthUnits, UnitCatalogue.UnitCategories.Depth), 2, MidpointRounding.AwayFromZero) + " " + depthUnits, uiElement);
                return;
            }
            // The second stage restarts from the depths as entered, not from the values converted
            // above, because it needs measured depth rather than reference curve values.
            minDepth = LogicHelper.ConvertDepthToMeasuredDepth(minDepthInDepthUnits, depthUnits, depthReferenceCurve);
            maxDepth = LogicHelper.ConvertDepthToMeasuredDepth(maxDepthInDepthUnits, depthUnits, depthReferenceCurve);
            var depRefUnits = depthReferenceCurve.CurveSet.DepthCurve.Units;
            var sonicDepRefUnits = inputCurve.CurveSet.DepthCurve.Units;
            minDepth = LogicHelper.ConvertToUnit(minDepth, depRefUnits, sonicDepRefUnits, UnitCatalogue.UnitCategories.Depth);
            maxDepth = LogicHelper.ConvertToUnit(maxDepth, depRefUnits, sonicDepRefUnits, UnitCatalogue.UnitCategories.Depth);
            referenceCurveMinDepth = inputCurve.TopDepth;
            referenceCurveMaxDepth = inputCurve.BottomDepth;

            // When the input log is missed, the suggested range is built by mapping the input
            // log's top and bottom back to the reference depth curve units. The reference values
            // found at those indexes are then shown in the user's depth units.
            if (!IsValueInRange(referenceCurveMinDepth, referenceCurveMaxDepth, minDepth) && !IsValueInRange(referenceCurveMinDepth, referenceCurveMaxDepth, maxDepth))
            {
                referenceCurveMinDepth = LogicHelper.ConvertToUnit(referenceCurveMinDepth, sonicDepRefUnits, depRefUnits, UnitCatalogue.UnitCategories.Depth);
                referenceCurveMaxDepth = LogicHelper.ConvertToUnit(referenceCurveMaxDepth, sonicDepRefUnits, depRefUnits, UnitCatalogue.UnitCategories.Depth);

                var depthCurveOfDepthReferenceCurve = depthReferenceCurve.CurveSet.DepthCurve;
                var minDepthReferenceIndex = depthCurveOfDepthReferenceCurve.GetIndex(referenceCurveMinDepth);
                var maxDepthReferenceIndex = depthCurveOfDepthReferenceCurve.GetIndex(referenceCurveMaxDepth);

                ValidationHelper.AddError(validationErrors,
                    "The depth(s) entered do not overlap the range of depths in the sonic or velocity log. Please choose a value between " +
                    Math.Round(LogicHelper.ConvertToUnit(depthReferenceCurve.Value(minDepthReferenceIndex), depRefUnits, depthUnits, UnitCatalogue.UnitCategories.Depth), 2, MidpointRounding.AwayFromZero)
                    + " and " +
                    Math.Round(LogicHelper.ConvertToUnit(depthReferenceCurve.Value(maxDepthReferenceIndex), depRefUnits, depthUnits, UnitCatalogue.UnitCategories.Depth), 2, MidpointRounding.AwayFromZero) + " " + depthUnits, uiElement);
            }
        }

        /// <summary>
        /// Runs checks in order and reports only the first that fails: the curve exists, its type
        /// is "depth" ignoring case and surrounding spaces, its units are valid depth units, and it
        /// has readings. A curve that passes all of these can still get a single warning for
        /// repeated values. Callers that test this result for being empty therefore also treat that
        /// warning as blocking.
        /// </summary>
        private IEnumerable<ValidationError<GenerateTimeCurveErrorElement>> ValidateDepthReferenceCurve(int? depthCurveNo, GenerateTimeCurveErrorElement errorElement, IWell well)
        {
            var validationErrors = new List<ValidationError<GenerateTimeCurveErrorElement>>();
            if (depthCurveNo.HasValue)
            {
                var curve = well.FindCurveByNumber(depthCurveNo.Value);
                if (curve == null)
                {
                    ValidationHelper.AddError(validationErrors, "Invalid depth curve", errorElement);
                }
                else if (curve.CurveType.ToLower().Trim() != "depth")
                {
                    ValidationHelper.AddError(validationErrors, "Selected curve is not of type 'Depth'", errorElement);
                }
                else if (!LogicHelper.UnitsAreValid(curve.Units, UnitCatalogue.UnitCategories.Depth))
                {
                    ValidationHelper.AddError(validationErrors, "Selected curve does not have valid depth units", errorElement);
                }
                else if (curve.LogReadings.Count == 0)
                {
                    ValidationHelper.AddError(validationErrors, "Selected curve does not contain any values.", errorElement);
                }
                else
                {
                    // Repeated depth readings, such as 1200, 1205, 1205, give the deviation
                    // warning.
                    bool isDuplicate = curve.LogReadings.GroupBy(reading => reading.Value).Any(pair => pair.Count() > 1);
                    if (isDuplicate)
                    {
                        ValidationHelper.AddWarning(validationErrors, "Selected depth curve is highly deviated and may not give accurate results at all depths", errorElement);
                        return validationErrors;
                    }
                }
            }
            else
            {
                // A missing selection is always an error, so each caller gets a result even when
                // no curve was chosen.
                ValidationHelper.AddError(validationErrors, "Please select a depth curve", errorElement);
            }
            return validationErrors;
        }

        /// <summary>
        /// Returns, as strings, the keys of the groups with more than one member, in the order the
        /// groups arrive.
        /// </summary>
        private string[] GetDuplicateKeys<K, V>(IEnumerable<IGrouping<K, V>> groupings)
        {
            return groupings.Where(group => group.Count() > 1).Select(group => group.Key.ToString()).ToArray();
        }

        /// <summary>
        /// Both ends are inclusive and their order does not matter; for example, extremes 500 and
        /// 100 with value 100 return true.
        /// </summary>
        private static bool IsValueInRange(double extreme1, double extreme2, double value)
        {
            var upper = Math.Max(extreme1, extreme2);
            var lower = Math.Min(extreme1, extreme2);
            return lower <= value && upper >= value;
        }

        /// <summary>
        /// Matches the datum type against the accepted names using the helper's case-insensitive
        /// comparer, so "msl" counts as mean sea level.
        /// </summary>
        private bool IsPermanentDatumMeanSeaLevel(string permanentDatumType)
        {
            return permDatumMSL.Contains(permanentDatumType,new LogicHelper.CaseInsensitiveComparer());
        }
    }
}
