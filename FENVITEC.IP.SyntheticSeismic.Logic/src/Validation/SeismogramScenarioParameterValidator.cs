/*
 * Checks one synthetic seismogram scenario against the working well and collects every problem as
 * an error or warning tagged with the UI element it belongs to. Validate is the only entry point
 * and runs the checks in a fixed order: names, curve types, the P, S and density curves, then
 * output sets and curve names. Each curve check first validates units and only then looks for data
 * gaps and, for velocity curves, value ranges. Nothing stops early, so a single call reports all
 * findings at once.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
	public class SeismogramScenarioParameterValidator
	{
		/// <summary>
		/// Threshold in seconds per metre used by the gap check in ValidateInterpolationInterval.
		/// The same value appears in MinimumAcceptedSonicValueSecPerMetreSpecification.
		/// </summary>
		private const double minValidSonicInSecPerMetre = 8.202099737532808e-05;
		/// <summary>
		/// These P and S limits go to LogicHelper.ValidateCurveDataRange, and only when the curve
		/// type is Velocity.
		/// </summary>
		private const double minPValueInMs = 600.0;
		private const double maxPValueInMs = 9000.0;
		private const double minSValueInMs = 300.0;
		private const double maxSValueInMs = 6000.0;
		/// <summary>
		/// A gap measured at or below this many feet is treated as no gap, so tiny floating-point
		/// leftovers raise no warning.
		/// </summary>
		private const double zeroComparisonTo5dp = 0.00001;
		private const string usPerFt = "us/ft";
		private SyntheticSeismogramScenarioParameters parameters;
		private SyntheticSeismicWell well;

		public SeismogramScenarioParameterValidator(SyntheticSeismogramScenarioParameters input, SyntheticSeismicWell workingWell)
		{
			parameters = input;
			well = workingWell;
		}

		/// <summary>
		/// Returns an empty list when there is no well or the scenario is not included. Otherwise
		/// it appends findings in the order checked. Callers can rank the result with
		/// MostSeriousError or test it with Contains.
		/// </summary>
		public List<ValidationError<SyntheticSeismogramScenarioErrorElement>> Validate()
		{
			List<ValidationError<SyntheticSeismogramScenarioErrorElement>> validationErrors = new List<ValidationError<SyntheticSeismogramScenarioErrorElement>>();

			if ((well != null) && (parameters.IsIncluded))
			{
				if (!IsScenarioNameSupplied())
				{
					validationErrors.AddError("A Scenario Name must be specified", SyntheticSeismogramScenarioErrorElement.ScenarioName);
				}

				if (!IsOutputSetSuffixSupplied())
				{
					validationErrors.AddError("An Output Suffix must be specified", SyntheticSeismogramScenarioErrorElement.OutputSetSuffix);
				}

				if (!IsOutputSetNameSupplied())
				{
					validationErrors.AddError("An Output Set Name must be specified", SyntheticSeismogramScenarioErrorElement.OutputSetName);
				}

				// A curve type of None adds its error here, but the curve is still looked up and
				// validated below. With None, ValidateUnitsOfInputCurve skips the unit category
				// checks and the gap check is skipped too.
				if (parameters.PCurveType == InputCurveType.None)
				{
					validationErrors.AddError("An Input Curve Type is required", SyntheticSeismogramScenarioErrorElement.PCurveType);
				}

				if (parameters.SCurveType == InputCurveType.None)
				{
					validationErrors.AddError("An Input Curve Type is required", SyntheticSeismogramScenarioErrorElement.SCurveType);
				}

				// The curve number is resolved against the well's own curves. A null result means
				// no curve was selected or the number matches none, and either way the same error
				// is reported.
				ICurve pCurve = well.Well.FindCurveByNumber(parameters.PCurveNumber);
				if (pCurve != null)
				{
					ValidatePCurve(pCurve, validationErrors);
				}
				else
				{
					validationErrors.AddError("A Compressional Input Curve is required", SyntheticSeismogramScenarioErrorElement.PCurveName);
				}

				ICurve sCurve = well.Well.FindCurveByNumber(parameters.SCurveNumber);
				if (sCurve != null)
				{
					ValidateSCurve(sCurve, validationErrors);
				}
				else
				{
					validationErrors.AddError("A Shear Input Curve is required", SyntheticSeismogramScenarioErrorElement.SCurveName);
				}

				ICurve densityCurve = well.Well.FindCurveByNumber(parameters.DensityCurveNumber);
				if (densityCurve != null)
				{
					ValidateDensityCurve(densityCurve, validationErrors);
				}
				else
				{
					validationErrors.AddError("A Density Input Curve is required", SyntheticSeismogramScenarioErrorElement.DensityCurveName);
				}
			
				// Runs even when earlier checks failed, so output set and curve name problems
				// appear alongside input problems.
				ValidateOutputSets(validationErrors);
			}

			return validationErrors;
		}

		/// <summary>
		/// The gap and range checks depend on the units being usable, so a units error suppresses
		/// them instead of piling up follow-on errors for this curve.
		/// </summary>
		private void ValidatePCurve(ICurve curve, List<ValidationError<SyntheticSeismogramScenarioErrorElement>> validationErrors)
		{
			bool unitsAreValid = ValidateUnitsOfInputCurve(curve, parameters.PCurveType, parameters.PCurveUnits, SyntheticSeismogramScenarioErrorElement.PCurveUnits, validationErrors);

			if (unitsAreValid)
			{
				if (parameters.PCurveType != InputCurveType.None) ValidateInterpolationInterval(curve, parameters.PCurveType, parameters.PCurveUnits, SyntheticSeismogramScenarioErrorElement.PCurveName, validationErrors);
				if (parameters.PCurveType == InputCurveType.Velocity) LogicHelper.ValidateCurveDataRange(curve, parameters.PCurveUnits, minPValueInMs, maxPValueInMs, SyntheticSeismogramScenarioErrorElement.PCurveName, validationErrors);
			}
		}

		private void ValidateSCurve(ICurve curve, List<ValidationError<SyntheticSeismogramScenarioErrorElement>> validationErrors)
		{
			bool unitsAreValid = ValidateUnitsOfInputCurve(curve, parameters.SCurveType, parameters.SCurveUnits, SyntheticSeismogramScenarioErrorElement.SCurveUnits, validationErrors);

			if (unitsAreValid)
			{
				if (parameters.SCurveType != InputCurveType.None) ValidateInterpolationInterval(curve, parameters.SCurveType, parameters.SCurveUnits, SyntheticSeismogramScenarioErrorElement.SCurveName, validationErrors);
				if (parameters.SCurveType == InputCurveType.Velocity) LogicHelper.ValidateCurveDataRange(curve, parameters.SCurveUnits, minSValueInMs, maxSValueInMs, SyntheticSeismogramScenarioErrorElement.SCurveName, validationErrors);
			}
		}

		/// <summary>
		/// The type is fixed to Density because density has no type selector, and no value range
		/// check is applied.
		/// </summary>
		private void ValidateDensityCurve(ICurve curve, List<ValidationError<SyntheticSeismogramScenarioErrorElement>> validationErrors)
		{
			bool unitsAreValid = ValidateUnitsOfInputCurve(curve, InputCurveType.Density, parameters.DensityCurveUnits, SyntheticSeismogramScenarioErrorElement.DensityCurveUnits, validationErrors);
			if (unitsAreValid)
			{
				ValidateInterpolationInterval(curve, InputCurveType.Density, parameters.DensityCurveUnits, SyntheticSeismogramScenarioErrorElement.DensityCurveName, validationErrors);
			}
		}

		/// <summary>
		/// An existing output set is rejected only when it already holds curves and its depth step
		/// or depth range differs from the well's default set. An empty or missing set passes, as
		/// does one whose depth curves cannot be compared.
		/// </summary>
		private void ValidateOutputSets(List<ValidationError<SyntheticSeismogramScenarioErrorElement>> validationErrors)
		{
			if (well != null)
			{
				ICurveSet outputSet = null;
				outputSet = well.Well.FindCurveSet(parameters.OutputSetName);

				if (outputSet != null)
				{
					ICurve outputCurveKB = outputSet.DepthCurve;
					ICurve baseWellCurveKB = well.Well.DefaultCurveSet.DepthCurve;

					if ((outputCurveKB != null) && (baseWellCurveKB != null))
					{
						bool inconsistentSampleRates = !LogicHelper.CurveDepthStepsAreSame(outputCurveKB, baseWellCurveKB) ||
							(!LogicHelper.CurveDepthRangesAreSame(outputCurveKB, baseWellCurveKB));

						if (inconsistentSampleRates && outputSet.CurveCount > 0)
						{
							validationErrors.AddError("The specified output set already exists and contains curves with a different depth range or step. Please delete this data or choose a different set", SyntheticSeismogramScenarioErrorElement.OutputSetName);
						}
					}
				}
				ValidateOutputCurveNames(validationErrors);
			}
		}

		private void ValidateOutputCurveNames(List<ValidationError<SyntheticSeismogramScenarioErrorElement>> validationErrors)
		{
			string gatherCurveError;
			bool gatherCurveNameIsValid = CurveUtils.ValidateCurveName(parameters.GatherCurveName, out gatherCurveError);
			if (!gatherCurveNameIsValid)
			{
				validationErrors.AddError(gatherCurveError, SyntheticSeismogramScenarioErrorElement.GatherCurveName);
			}

			// The reflectivity name matters only when reflectivity will be saved, so an invalid
			// name is ignored otherwise. The gather curve name is always checked.
			if (parameters.ShouldSaveReflectivity)
			{
				string reflectivityCurveNameError;
				bool reflectivityCurveNameIsValid = CurveUtils.ValidateCurveName(parameters.ReflectivityCurveName, out reflectivityCurveNameError);
				if (!reflectivityCurveNameIsValid)
				{
					validationErrors.AddError(reflectivityCurveNameError, SyntheticSeismogramScenarioErrorElement.ReflectivityCurveName);
				}
			}
		}

		/// <summary>
		/// Null and "" both count as missing. Whitespace-only text such as " " counts as supplied,
		/// because it is not trimmed.
		/// </summary>
		private bool IsScenarioNameSupplied()
		{
			if (parameters.ScenarioName == null) return false;
			return parameters.ScenarioName != string.Empty;
		}

		private bool IsOutputSetSuffixSupplied()
		{
			if (parameters.OutputSetSuffix == null) return false;
			return parameters.OutputSetSuffix != string.Empty;
		}

		private bool IsOutputSetNameSupplied()
		{
			if (parameters.OutputSetName == null) return false;
			return parameters.OutputSetName != string.Empty;
		}

		/// <summary>
		/// Measures the widest run of unusable samples, in feet, and warns when it is above the
		/// tolerance. The result is only a warning, so validation still passes. When the units
		/// convert to seconds per metre, a sample counts as invalid when it has a value and that
		/// value converts to at least the threshold; nulls are not counted on this path. Otherwise
		/// only null and zero samples are counted.
		/// </summary>
		private void ValidateInterpolationInterval(ICurve curve, InputCurveType curveType, string curveUnits, SyntheticSeismogramScenarioErrorElement uiElement, List<ValidationError<SyntheticSeismogramScenarioErrorElement>> validationErrors)
		{
			double biggestIntervalInFeetOfInvalidCurveDataVal = 0d;

			Func<double, double> convertToSecPerMetres = LogicHelper.TryGetConverterToSecPerM(curveUnits);
			if (convertToSecPerMetres != null)
			{
				Func<double?, bool> valueIsInvalid = valueInCurveUnits => valueInCurveUnits.HasValue && (convertToSecPerMetres((float)valueInCurveUnits.Value) >= minValidSonicInSecPerMetre);
				biggestIntervalInFeetOfInvalidCurveDataVal = LogicHelper.GetBiggestIntervalInFeetOfInvalidCurveData(curve, valueIsInvalid);
			}
			else
			{
				// can only deal with null / zero issues
				biggestIntervalInFeetOfInvalidCurveDataVal = LogicHelper.GetBiggestIntervalInFeetOfNullOrZeroData(curve);
			}
			

			// Example: a widest gap of 3.456 ft passes the tolerance and is reported as "3.46 ft
			// gaps", rounded to two decimals with midpoints away from zero.
			if (biggestIntervalInFeetOfInvalidCurveDataVal > zeroComparisonTo5dp)
			{
				validationErrors.AddWarning(String.Format("The selected Input Curve has {0} ft gaps of bad or null data. The gaps will be interpolated over.", Math.Round(biggestIntervalInFeetOfInvalidCurveDataVal, 2, MidpointRounding.AwayFromZero)), uiElement);
			}
		}

		/// <summary>
		/// Returns false only when no units were chosen or the chosen units are outside the
		/// category for the curve type. A curve without units and a mismatch with the curve's own
		/// units add warnings but still return true, so the later checks run.
		/// </summary>
		private bool ValidateUnitsOfInputCurve(ICurve curve, InputCurveType curveType, string selectedCurveUnits, SyntheticSeismogramScenarioErrorElement uiElement, List<ValidationError<SyntheticSeismogramScenarioErrorElement>> validationErrors)
		{
			bool unitsAreValid = true;

			if ((selectedCurveUnits != null) && (selectedCurveUnits.Trim() != String.Empty))
			{
				// Trimming means a curve whose units are only spaces also gets the "does not have
				// Units" warning.
				if (curve.Units.Trim() == String.Empty)
				{
					validationErrors.AddWarning("The Curve does not have Units", uiElement);
				}

				if (curveType != InputCurveType.None)
				{
					UnitCatalogue.UnitCategories unitTotest = LogicHelper.GetUnitCategoryForCurveType(curveType);

					if (!LogicHelper.IsUnitValid(selectedCurveUnits, unitTotest))
					{
						validationErrors.AddError(string.Format("Units ({0}) are not valid for this curve type.", selectedCurveUnits), uiElement);
						unitsAreValid = false;
					}
					else if (!LogicHelper.UnitsAreEquivalent(selectedCurveUnits, curve.Units, UnitCatalogue.GetCategory(unitTotest)))
					{
						validationErrors.AddWarning(string.Format("The selected Curve has Units of ({0}) which are not the same as the chosen Units ({1}).", curve.Units, selectedCurveUnits), uiElement);
					}
				}
			}
			else
			{
				// The enum name is formatted into the text, so a Velocity curve with blank units
				// gives "Velocity Input Curve Units are required".
				validationErrors.AddError(string.Format("{0} Input Curve Units are required", curveType), uiElement);
				unitsAreValid = false;
			}

			return unitsAreValid;
		}
	}
}
