/*
 * Checks synthetic seismogram settings against a working well and returns a list of errors,
 * warnings and information entries, each tagged with the UI element it concerns. The constructor
 * stores the parameters and the well. Validate creates a new list and passes it first through the
 * curves-tab checks, then through the options-tab checks. Every check appends to that shared list
 * through ValidationHelper rather than stopping early, so one call reports every problem found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
    public class SeismogramParameterValidator
    {
        /// <summary>
        /// Upper limit in degrees for Maximum Incidence, used both in the range test and in its
        /// error text.
        /// </summary>
        private const double maxIncidentInDegreesConst = 60;
        /// <summary>
        /// Text reported against a stack's range element when its lower bound falls below the full
        /// incidence range.
        /// </summary>
        private const string angleMinRangeWarningMsg = "The Min of this range of angles is less than the Min of the full range of incidence angles. The Min of the full range will be used instead";
        private const string angleMaxRangeWarningMsg = "The Max of this range of angles is more than the Max of the full range of incidence angles. The Max of the full range will be used instead";
        private const string duplicateStackNameMsg = "This Stack Name is used multiple times. Stack names must be unique";

        private SyntheticSeismogramParameters parameters;
        private SyntheticSeismicWell well;

        public SeismogramParameterValidator(SyntheticSeismogramParameters input, SyntheticSeismicWell workingWell)
        {
            parameters = input;
            well = workingWell;
        }

        /// <summary>
        /// An empty list means every check passed. Entries appear in check order: curve checks
        /// before option checks.
        /// </summary>
        public List<ValidationError<SyntheticSeismogramErrorElement>> Validate()
        {
            List<ValidationError<SyntheticSeismogramErrorElement>> validationErrors = new List<ValidationError<SyntheticSeismogramErrorElement>>();
            ValidateCurvesTab(validationErrors);
            ValidateOptionsTab(validationErrors);
            return validationErrors;
        }

        private void ValidateCurvesTab(List<ValidationError<SyntheticSeismogramErrorElement>> validationErrors)
        {
            // A null result means no curve with that number was found. The units and monotonicity
            // checks need a curve, so they run only in the non-null branch.
            ICurve timeCurve = well.Well.FindCurveByNumber(parameters.TimeCurveNumber);
            if (timeCurve != null)
            {
                ValidateUnitsOfTimeCurve(timeCurve, validationErrors);
                ValidateTimeCurveMonotonicity(timeCurve, validationErrors);
            }
            else
            {
                ValidationHelper.AddError(validationErrors, "A Time Curve is required", SyntheticSeismogramErrorElement.Curves);
            }
            // Duplicate scenario names are only informational, while duplicate output set names
            // below are errors.
            if (!ScenarioNamesAreUnique())
            {
                ValidationHelper.AddInformation(validationErrors, "Two scenarios have the same name which may make them hard to distinguish", SyntheticSeismogramErrorElement.Scenarios);
            }
            if (!OutputSetNamesAreUnique())
            {
                ValidationHelper.AddError(validationErrors, "Cannot use the same Output Set Name for multiple scenarios. Please change one of the Output Set Suffixes", SyntheticSeismogramErrorElement.Scenarios);
            }
        }

        private bool ScenarioNamesAreUnique()
        {
            // Null or blank names are skipped. The comparison is exact and case-sensitive, so
            // "Base" and "base" are not duplicates. Trim is used only for the blank test, so "A"
            // and "A " also count as different.
            var scenarioNames = parameters.ScenarioParameters.Where(s => s.ScenarioName != null && s.ScenarioName.Trim() != String.Empty).Select(s => s.ScenarioName);
            var duplicateResults = scenarioNames.GroupBy(s => s).Where(grouping => grouping.Count() > 1).ToList();
            return duplicateResults.Count < 1;
        }

        private bool OutputSetNamesAreUnique()
        {
            // Names are lowercased before grouping, so "Out" and "out" collide and produce an
            // error.
            var outputNames = parameters.ScenarioParameters.Where(s => s.OutputSetName != null && s.OutputSetName.Trim() != String.Empty).Select(s => s.OutputSetName.ToLower());
            var duplicateResults = outputNames.GroupBy(s => s).Where(grouping => grouping.Count() > 1).ToList();
            return duplicateResults.Count < 1;
        }

        private void ValidateUnitsOfTimeCurve(ICurve timeCurve, List<ValidationError<SyntheticSeismogramErrorElement>> validationErrors)
        {
            // The user must choose units. Comparing them with the curve's own units only gives
            // warnings, because the chosen units take precedence.
            if (parameters.TimeCurveUnits != null && parameters.TimeCurveUnits.Trim() != String.Empty)
            {
                // Blank curve units produce a warning. Otherwise the strings are compared exactly,
                // without trimming or case folding.
                if (timeCurve.Units.Trim() == String.Empty)
                {
                    ValidationHelper.AddWarning(validationErrors, "The Curve does not have Units", SyntheticSeismogramErrorElement.Curve);
                }
                else if (timeCurve.Units != parameters.TimeCurveUnits)
                {
                    ValidationHelper.AddWarning(validationErrors, $"The selected Curve has Units of ({timeCurve.Units}) which are not the same as the chosen Units", SyntheticSeismogramErrorElement.Curve);
                }
            }
            else
            {
                ValidationHelper.AddError(validationErrors, "Time Curve Units are required", SyntheticSeismogramErrorElement.Curve);
            }

            // This check runs whether or not units were chosen, so missing units can be reported
            // together with this conversion error.
            if (!CanConvertTimeCurveUnits())
            {
                ValidationHelper.AddError(validationErrors, $"It is not possible to convert the specified Time Curve Units into Milliseconds", SyntheticSeismogramErrorElement.Curve);
            }
        }

        private void ValidateTimeCurveMonotonicity(ICurve timeCurve, List<ValidationError<SyntheticSeismogramErrorElement>> validationErrors)
        {
            ValidationHelper.CurveMonotonicResult monotonic = ValidationHelper.ValidateCurveMonotonicity(timeCurve);
            // Only a NonMonotonic result is reported. Any other result from ValidationHelper
            // passes silently.
            if (monotonic == ValidationHelper.CurveMonotonicResult.NonMonotonic)
            {
                ValidationHelper.AddError(validationErrors, "Time curve contains time values that don't increase as depth increases, which is not permitted.", SyntheticSeismogramErrorElement.Curves);
            }
        }

        private bool CanConvertTimeCurveUnits()
        {
            Unit milliseconds = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Milliseconds);
            // The chosen units must belong to the Time category and be convertible to
            // milliseconds.
            return LogicHelper.CanConvertCurveUnits(UnitCatalogue.UnitCategories.Time, parameters.TimeCurveUnits, milliseconds);
        }

        private void ValidateOptionsTab(List<ValidationError<SyntheticSeismogramErrorElement>> validationErrors)
        {
            // These checks are independent, so several can fire at once. For example, Min = Max =
            // 10 with Step = 5 gives the equal-angles warning and also the step warning, since 5 >
            // 0.
            if (IsMinimumIncidenceNegative())
            {
                ValidationHelper.AddError(validationErrors, "Minimum Incidence cannot be negative", SyntheticSeismogramErrorElement.MinimumIncident);
            }
            if (IsMaximumIncidenceOutOfRange())
            {
                ValidationHelper.AddError(validationErrors, $"Maximum Incidence must be greater than the Minimum and at most {maxIncidentInDegreesConst} degrees.", SyntheticSeismogramErrorElement.MaximumIncident);
            }
            if (IsMaximumIncidenceEqualToMinimum())
            {
                ValidationHelper.AddWarning(validationErrors, $"Maximum Incidence is equal to Minimum Incidence. A single seismic trace will be produced.", SyntheticSeismogramErrorElement.MaximumIncident);
            }
            if (IsStepGreaterThanIncidenceAngleRange())
            {
                ValidationHelper.AddWarning(validationErrors, $"Step size exceeds the range between the Maximum and Minimum Incidence angles (Maximum  - Minimum).{Environment.NewLine}A single seismic trace will be produced.", SyntheticSeismogramErrorElement.Step);
            }
            ValidateStackNames(validationErrors);
            ValidateStackNamesAreUnique(validationErrors);
            ValidateStackAnglesWithinIncidenceRange(validationErrors);
        }

        private bool IsStepGreaterThanIncidenceAngleRange()
        {
            // This uses unrounded values. For example, Min 0, Max 30 and Step 40 trigger the
            // warning because 40 > 30.
            return parameters.IncidenceStepInDegrees > (parameters.MaxIncidenceInDegrees - parameters.MinIncidenceInDegrees);
        }

        private bool IsMaximumIncidenceEqualToMinimum()
        {
            return parameters.MaxIncidenceInDegrees == parameters.MinIncidenceInDegrees;
        }

        private bool IsMinimumIncidenceNegative()
        {
            return parameters.MinIncidenceInDegrees < 0;
        }

        private bool IsMaximumIncidenceOutOfRange()
        {
            // Both angles are rounded to one decimal before comparing, so Max 60.04 rounds to 60.0
            // and passes, while 60.05 rounds to 60.1 and fails. Likewise Min 10.04 with Max 10.0
            // both round to 10.0 and are not reported here.
            double maxRounded = Math.Round(parameters.MaxIncidenceInDegrees, 1, MidpointRounding.AwayFromZero);
            double minRounded = Math.Round(parameters.MinIncidenceInDegrees, 1, MidpointRounding.AwayFromZero);
            return maxRounded < minRounded || maxRounded > maxIncidentInDegreesConst;
        }

        private void ValidateStackNamesAreUnique(List<ValidationError<SyntheticSeismogramErrorElement>> validationErrors)
        {
            // Only active stacks with non-empty names are grouped, and ToUpper makes the grouping
            // case-insensitive, so "Near" and "NEAR" clash.
            var duplicateGroups = parameters.OutputStacks.Where(s => s.StackName != string.Empty && s.IsActive).GroupBy(s => s.StackName.ToUpper()).Where(grouping => grouping.Count() > 1).ToList();
            // The groups are flattened so that each member of a duplicate group gets its own error
            // on its name element. Three stacks named "Near" give three errors.
            var duplicateResults = duplicateGroups.SelectMany(group => group).ToList();
            foreach (OutputIncidenceStack stack in duplicateResults)
            {
                ValidationHelper.AddError(validationErrors, duplicateStackNameMsg, stack.NameErrorElement);
            }
        }

        private void ValidateStackAnglesWithinIncidenceRange(List<ValidationError<SyntheticSeismogramErrorElement>> validationErrors)
        {
            // Inactive stacks are ignored. The comparison uses unrounded values against the full
            // incidence range.
            foreach (OutputIncidenceStack stack in parameters.OutputStacks.Where(stack => stack.IsActive))
            {
                if (stack.MinIncidentAngleInDegrees < parameters.MinIncidenceInDegrees)
                {
                    ValidationHelper.AddError(validationErrors, angleMinRangeWarningMsg, stack.RangeErrorElement);
                }
                else if (stack.MaxIncidentAngleInDegrees > parameters.MaxIncidenceInDegrees)
                {
                    ValidationHelper.AddError(validationErrors, angleMaxRangeWarningMsg, stack.RangeErrorElement);
                }
            }
        }

        /// <summary>
        /// Each active stack's curve name is checked with CurveUtils, independently of the
        /// uniqueness check on stack names.
        /// </summary>
        private void ValidateStackNames(List<ValidationError<SyntheticSeismogramErrorElement>> validationErrors)
        {
            foreach (OutputIncidenceStack stack in parameters.OutputStacks)
            {
                if (stack.IsActive)
                {
                    // The validated field is CurveName, not StackName. The helper's out message
                    // becomes the error text, so its wording decides what the user sees.
                    bool validName = FENVITEC.IP.Core.Utils.CurveUtils.ValidateCurveName(stack.CurveName, out string msg);
                    if (!validName)
                    {
                        ValidationHelper.AddError(validationErrors, msg, stack.NameErrorElement);
                    }
                }
            }
        }
    }
}
