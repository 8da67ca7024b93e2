/*
 * Provides a generic base for well-log interpretations whose input curves, output curves and
 * parameters are each described by an enum, with attributes on each value for names, units,
 * subsections and limits. Construction fills the inherited curve-name and parameter arrays from
 * those attributes. Before each run, PrepareCurvesAndParams resolves names to well curves,
 * registers them with one shared curve data iterator and validates the zone parameters. The
 * Calculate methods then step that iterator through each zone's depths, reading inputs and writing
 * outputs, with -999 and NaN swapped at the boundary and units converted on demand. The same state
 * is saved to and loaded from the project database and parameter-set files, and is written to
 * audit events and printed reports.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Internal;
using FENVITEC.IP.API.Log;
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.API.DbUpgrade;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.FrameworkConfig;
using static AppConstants.MessageBox;
using FENVITEC.IP.Core.Interpretation;
using FENVITEC.IP.Core.Interpretation.Model;
using FENVITEC.IP.Core.Interpretation.Result;
using FENVITEC.IP.Core.Misc.Model;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.Database;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Events;
using FENVITEC.IP.Interpretation.Attributes;
using FENVITEC.IP.Interpretation.Dependencies;
using FENVITEC.IP.Interpretation.Interfaces;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services.Interfaces.Printing;
using FENVITEC.IP.Services.Interfaces.SupportFileName;
using FENVITEC.IP.Services.Interfaces.ProgressIndicator;
using FENVITEC.IP.Services.Interfaces.AuditLogging;
using FENVITEC.IP.Utils.DelphiCompatibility;
using FENVITEC.IP.Events.IPToolbox;
using FENVITEC.IP.Events.Misc;
using FENVITEC.IP.Services.Interfaces;
using FENVITEC.IP.Services.Interfaces.MessageBox;
using FENVITEC.IP.Units;
using PRIRORA.Common.Utils;
using PRIRORA.Common.Utils.Extensions;
using TFontStyles = Borland.Vcl.TFontStyles;
using TFontPitch = Borland.Vcl.TFontPitch;
namespace FENVITEC.IP.Interpretation
{
    /// <summary>
    ///     Abstract base class for interpretations that use curve and parameters enums for more robustness.
    /// </summary>
    /// <typeparam name="TParamEnum">Enumeration containing parameter types and attributes.</typeparam>
    /// <typeparam name="TCurveInEnum">Enumeration containing input curve types and attributes</typeparam>
    /// <typeparam name="TCurveOutEnum">Enumeration containing output curve types and attributes.</typeparam>
    public abstract class InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum> : Interp, IParameterReader<TParamEnum>, ISupportSubSections
    {
        /// <summary>
        /// Characters per printed line at 10 pt fixed pitch. It is the width of the horizontal rule
        /// and the line budget used when choosing how many table columns fit.
        /// </summary>
        private const int lineLength10ptCourier = 90;
        /// <summary>
        /// Characters per line at 14 pt; the print header title is padded to this width.
        /// </summary>
        private const int lineLength14ptCourier = 67;

        // The zones grid has five fixed parameters at the beginning and then the parameters specified
        // by TParamEnum
        protected const int GridFixedParamCount = 5;

        // Value used by the curve store to mark a missing value
        private const double CurveNullValue = -999d;

        /// <summary>
        /// Written and assigned in place of a curve name for curves flagged unused, so those slots
        /// save and load as blank while the slot count still matches the enum.
        /// </summary>
        private readonly string EmptyCurveName = String.Empty;

        /// <summary>
        /// Allowed text values of string parameters, keyed by the parameter's integer enum value.
        /// Only InitZn fills it, and the first set recorded for a key is kept; GetParaText reads
        /// from it.
        /// </summary>
        private readonly Dictionary<int, String[]> stringParamAllowedValues = new Dictionary<int, String[]>();

        /// <summary>
        /// Per-run cache of the unit resolved for each input curve, so GetInputCurveQuantity parses
        /// a curve's unit text once per run rather than at every depth step. InitializeCalculations
        /// clears it.
        /// </summary>
        private Dictionary<ICurve, Unit> inputCurveUnitConversion = new Dictionary<ICurve, Unit>();

        /// <summary>
        /// Per-run cache from a depth-varying parameter's curve name to the well curve found for
        /// it. A name that matched nothing is cached as null, so later lookups give NaN without
        /// searching the well again. InitializeCalculations clears it.
        /// </summary>
        private Dictionary<string, ICurve> inputParameterCurveCache = new Dictionary<string, ICurve>();

        protected Unit Feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);

        protected UnitCategory DepthCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Depth);

        /// <summary>
        /// Input curves resolved by PrepareInputCurves for the current run. A key may be an
        /// alternative curve type rather than the one first asked for, because ValidateInputCurve
        /// can substitute it.
        /// </summary>
        protected Dictionary<TCurveInEnum, ICurve> InputCurves = new Dictionary<TCurveInEnum, ICurve>();

        /// <summary>
        /// TVD reference curve for each input curve whose units are a pressure gradient.
        /// InputTvdReferenceTypes holds the matching depth type, and both maps are filled together,
        /// so a key in one is also in the other.
        /// </summary>
        protected readonly Dictionary<TCurveInEnum, ICurve> InputTvdReferenceCurves = new Dictionary<TCurveInEnum, ICurve>();

        protected readonly Dictionary<TCurveInEnum, DepthReferenceType> InputTvdReferenceTypes = new Dictionary<TCurveInEnum, DepthReferenceType>();

        /// <summary>
        /// Output curves found or created by PrepareOutputCurve for the current run; the output
        /// setters and getters skip or reject output types that are absent here.
        /// </summary>
        protected readonly Dictionary<TCurveOutEnum, ICurve> OutputCurves = new Dictionary<TCurveOutEnum, ICurve>();

        /// <summary>
        /// True for each output type the current run must compute, either because its use flag is
        /// on or because a used output depends on it. SetupOutputCurves and PrepareCurves reset
        /// every type to false.
        /// </summary>
        protected readonly Dictionary<TCurveOutEnum, bool> CalculateOutputs = new Dictionary<TCurveOutEnum, bool>();

        /// <summary>
        /// TVD reference curve for a depth-varying parameter whose curve is a pressure gradient,
        /// keyed by zone number and parameter, so the same parameter may use a different reference
        /// curve in each zone.
        /// </summary>
        protected readonly Dictionary<Tuple<int, TParamEnum>, ICurve> ParamTvdReferenceCurves = new Dictionary<Tuple<int, TParamEnum>, ICurve>();

        protected readonly Dictionary<Tuple<int, TParamEnum>, DepthReferenceType> ParamTvdReferenceTypes = new Dictionary<Tuple<int, TParamEnum>, DepthReferenceType>();

        private const string parameterSetFileExtension = ".set";

        /// <summary>
        /// Audit text templates; {0} takes the decoded audit event name.
        /// </summary>
        private const string auditBeginStringFormat = "{0} begin audit logging run";
        private const string auditEndStringFormat = "{0} end audit logging run";
        private const string auditCalculationStringFormat = "Well run {0}";
        private const string paramsAuditTitleFormat = "{0} PARAMETERS";
        private const string paramsAuditWellFormat = "Well : {0}";
        private const string paramsAuditDateFormat = "Date : {0} {1}";
        /// <summary>
        /// Left-aligns the label in 45 characters before the colon, so a 10-character label is
        /// followed by 35 spaces and then ' : value'.
        /// </summary>
        private const string paramsAuditAlignedFormat = "{0, -45} : {1}";
        /// <summary>
        /// Zone heading with the zone number, top depth and unit, then bottom depth and unit.
        /// </summary>
        private const string paramsAuditZoneTitleFormat = "Zone Number {0} Top : {1} {2} Bottom : {3} {4}";
        private const string paramsAuditInCurvesTitle = "Input Curves";
        private const string paramsAuditOutCurvesTitle = "Output Curves";

        /// <summary>
        /// Created on first use from the well and shared by every read and write of curve values.
        /// Its current depth is the depth that all value lookups below refer to.
        /// </summary>
        private ICurveDataIterator _iterator;

        private readonly UIConfig<TParamEnum> _uiConfig;

        /// <summary>
        /// Backing field; the ParameterList property creates a default list bound to this object
        /// when nothing was assigned.
        /// </summary>
        private IParameterList<TParamEnum> _parameterList;

        /// <summary>
        /// Well the interpretation runs on. It is null when built without a well, in which case
        /// Iterator throws and curve lookups cannot run.
        /// </summary>
        protected internal IWell LocalWell;

        /// <summary>
        /// Subsections printed one after another when PrintParams is called without a subsection;
        /// when null or empty the report is printed in a single pass.
        /// </summary>
        protected List<Enum> subsectionsToPrint;

        /// <summary>
        /// Builds an interpretation for a given well and parameter list, passing -1 as the well
        /// index when the well is null. The setup steps call virtual methods, so overrides in
        /// derived classes run before the derived constructor body and must not rely on fields that
        /// body sets.
        /// </summary>
        protected InterpretationBase(IWell testWell, int setNumber, ZoneSet parameterSetType, IParameterList<TParamEnum> paramList, IServiceContainer serviceContainer)
            : base(testWell == null ? -1 : testWell.IndexNumber, setNumber, parameterSetType, "", DateTime.Now, serviceContainer)
        {
            ValidateEnumerations();
            _uiConfig = new UIConfig<TParamEnum>();
            LocalWell = testWell;
            // The parameter list must be in place before NumPara is read at the end; the curve
            // setup steps do not use it.
            ParameterList = paramList;
            CurveDependencies = new CurveDependencyCollection<TParamEnum, TCurveInEnum, TCurveOutEnum>();
            // Input setup runs before output setup, and output setup resets CalculateOutputs.
            SetupInputCurves();
            SetupOutputCurves();
            NumPara = ParameterList.Count;
        }

        /// <summary>
        /// Builds an interpretation from a stored well number. No parameter list is passed in, so
        /// ParameterList creates the default list on first access.
        /// </summary>
        protected InterpretationBase(int wellNumber, int setNumber, ZoneSet parameterSetType, string displayName, DateTime createDate, IServiceContainer serviceContainer)
            : base(wellNumber, setNumber, parameterSetType, displayName, createDate, serviceContainer)
        {
            ValidateEnumerations();
            _uiConfig = new UIConfig<TParamEnum>();
            if (wellNumber != -1)
            {
                // A well number of -1 means no well, which leaves LocalWell null. The curve setup
                // below then leaves the input curve names empty.
                LocalWell = FENVITEC.IP.Core.Curves.Globals.Well[wellNumber];
            }
            CurveDependencies = new CurveDependencyCollection<TParamEnum, TCurveInEnum, TCurveOutEnum>();
            SetupInputCurves();
            SetupOutputCurves();
            // Reading ParameterList here creates the default list bound to this object.
            NumPara = ParameterList.Count;
        }

        public UIConfig<TParamEnum> UIConfig { get { return _uiConfig; } }

        /// <summary>
        /// Creates the curve data iterator from LocalWell on first access and throws when no well
        /// is set. The same iterator is reused afterwards; PrepareCurvesAndParams removes its
        /// curves before each preparation and registers the new ones.
        /// </summary>
        protected ICurveDataIterator Iterator
        {
            get
            {
                if (_iterator == null)
                {
                    if (LocalWell != null)
                    {
                        _iterator = LocalWell.GetCurveDataIterator();
                    }
                    else
                    {
                        throw new Exception("No Well set.");
                    }
                }
                return _iterator;
            }
        }

        /// <summary>
        /// Joins the zone set type's text with the set number, so set 3 of a type whose text is
        /// 'ZS' gives 'ZS3'. LoadFromDB uses it as the fallback storage key for older projects.
        /// </summary>
        public string ParameterSetFullName
        {
            get { return String.Format("{0}{1}", ZoneSetManager.GetStringFromZoneSet(ZoneSetType), ParaSetNum); }
        }

        protected List<TCurveInEnum> _inputCurveEnumValues;
        /// <summary>
        /// All input curve enum values, built once by Enum.GetValues, which returns them in
        /// ascending value order. Loops over inputs and the 1-based name arrays rely on this order.
        /// </summary>
        protected internal List<TCurveInEnum> InputCurveEnumValues
        {
            get
            {
                if (_inputCurveEnumValues == null)
                {
                    _inputCurveEnumValues = ((TCurveInEnum[])Enum.GetValues(typeof(TCurveInEnum))).ToList();
                }
                return _inputCurveEnumValues;
            }
        }

        protected List<TCurveOutEnum> _outputCurveEnumValues;
        /// <summary>
        /// All output curve enum values, cached on first read like InputCurveEnumValues.
        /// BuildOutputPrintingLists reads the backing field directly; the base SetupOutputCurves
        /// fills it during construction.
        /// </summary>
        protected internal List<TCurveOutEnum> OutputCurveEnumValues
        {
            get
            {
                if (_outputCurveEnumValues == null)
                {
                    _outputCurveEnumValues = ((TCurveOutEnum[])Enum.GetValues(typeof(TCurveOutEnum))).ToList();
                }
                return _outputCurveEnumValues;
            }
        }

        protected List<TParamEnum> _paramEnumValues;

        private IParameterSetFileReader<TParamEnum, TCurveInEnum, TCurveOutEnum> _parameterSetFileReader;
        /// <summary>
        /// Created on first read and bound to this object; the setter lets a different reader be
        /// supplied.
        /// </summary>
        protected IParameterSetFileReader<TParamEnum, TCurveInEnum, TCurveOutEnum> ParameterSetFileReader
        {
            get { return _parameterSetFileReader ?? (_parameterSetFileReader = new ParameterSetFileReader<TParamEnum, TCurveInEnum, TCurveOutEnum>(this)); }
            set { _parameterSetFileReader = value; }
        }

        private IParameterSetFileWriter<TParamEnum, TCurveInEnum, TCurveOutEnum> _parameterSetFileWriter;
        /// <summary>
        /// Created on first read and bound to this object; the setter lets a different writer be
        /// supplied.
        /// </summary>
        protected IParameterSetFileWriter<TParamEnum, TCurveInEnum, TCurveOutEnum> ParameterSetFileWriter
        {
            get { return _parameterSetFileWriter ?? (_parameterSetFileWriter = new ParameterSetFileWriter<TParamEnum, TCurveInEnum, TCurveOutEnum>(this)); }
            set { _parameterSetFileWriter = value; }
        }

        protected string parameterSetTypeName;
        /// <summary>
        /// Output-to-input and output-to-output dependencies. CreateCurveDependencies overrides
        /// fill it through AddDependencyToCollection, and it is consulted when choosing required
        /// curves and when building extended error details.
        /// </summary>
        protected CurveDependencyCollection<TParamEnum, TCurveInEnum, TCurveOutEnum> CurveDependencies { get; set; }

        /// <summary>
        /// Parameter descriptions and per-zone values. The first constructor assigns it; otherwise
        /// it is created lazily and bound to this object.
        /// </summary>
        protected IParameterList<TParamEnum> ParameterList
        {
            get
            {
                if (_parameterList == null)
                {
                    _parameterList = new ParameterList<TParamEnum>(this);
                }
                return _parameterList;
            }
            set { _parameterList = value; }
        }

        /// <summary>
        /// Runs the calculation for one zone. The public Calculate methods call it between
        /// InitializeCalculations and FinalizeCalculations, so curves and iterator are already
        /// prepared.
        /// </summary>
        protected abstract bool CalculateInternal(InterpSettings settings, IZone zone);

        /// <summary>
        /// Writes audit events for a successful validation; CheckInput calls it only after
        /// PrepareCurvesAndParams succeeds.
        /// </summary>
        protected abstract void RecordAuditHistory(Enum subSection);

        /// <summary>
        /// Delegates to the parameter list, so the inherited grid logic shows only the parameters
        /// that belong to the subsection.
        /// </summary>
        protected override bool IsParameterUsedForSubSection(int parameterIndex, Enum subSection)
        {
            return ParameterList.IsParameterUsedForSubSection(parameterIndex, subSection);
        }

        #region Enum Getters and Helpers

        // These functions are used to get the curve/parameter attributes for a given value in an enumeration
        // They exist to cut down on the number of casts that are required in repeated code blocks
        protected internal InputCurveTypeDetailsAttribute GetInCurveAttributes(TCurveInEnum val)
        {
            // The value is cast through object because a generic type parameter cannot be cast
            // straight to Enum. The result is null when the enum value has no such attribute.
            return ((Enum)(object)val).GetAttributeOfType<InputCurveTypeDetailsAttribute>();
        }

        protected InputCurveOptionalityAttribute GetInCurveOptionalityAttributes(TCurveInEnum val)
        {
            return ((Enum)(object)val).GetAttributeOfType<InputCurveOptionalityAttribute>();
        }

        protected InputCurveUnitsAttribute GetInCurveUnitsAttribute(TCurveInEnum val)
        {
            return ((Enum)(object)val).GetAttributeOfType<InputCurveUnitsAttribute>();
        }

        protected internal OutputCurveTypeDetailsAttribute GetOutCurveAttributes(TCurveOutEnum val)
        {
            // When the output's units come from the UI configuration, the
            // UpdateOutputCurveSettings hook runs on every lookup, so an override can adjust the
            // units on the returned attribute.
            OutputCurveTypeDetailsAttribute outcurveAttributes = ((Enum)(object)val).GetAttributeOfType<OutputCurveTypeDetailsAttribute>();
            if (outcurveAttributes != null && outcurveAttributes.UnitsOrigin == UnitsOrigin.FromUIConfig)
            {
                UpdateOutputCurveSettings(outcurveAttributes);
            }
            return outcurveAttributes;
        }

        /// <summary>
        /// Allows updating the output curve units after reading from the UI config.
        /// </summary>
        /// <param name="outputCurveSettings">Output curve attribute settings.</param>
        protected virtual void UpdateOutputCurveSettings(OutputCurveTypeDetailsAttribute outputCurveSettings)
        {
        }


        /// <summary>
        /// Joins the alternative input descriptions with ', ', so alternatives described A, B and C
        /// give 'A, B, C'. It returns 'No alternatives' when none are declared or the list is
        /// empty. Alternatives are stored as Enum and cast back to the input curve type.
        /// </summary>
        protected string GetAlternativesDescriptionList(InputCurveOptionalityAttribute optionalityAttributes)
        {
            if (!optionalityAttributes.HasAlternatives || optionalityAttributes.AlternativeInputCurves.Count == 0)
            {
                return "No alternatives";
            }

            StringBuilder output = new StringBuilder();

            // Need to get attributes for first one out of loop so can add appropriately
            InputCurveTypeDetailsAttribute attributes = GetInCurveAttributes((TCurveInEnum)(object)optionalityAttributes.AlternativeInputCurves[0]);
            output.Append(attributes.Description);

            // Loop for the rest
            for (int index = 1; index < optionalityAttributes.AlternativeInputCurves.Count; index++)
            {
                attributes = GetInCurveAttributes((TCurveInEnum)(object)optionalityAttributes.AlternativeInputCurves[index]);
                output.AppendFormat(", {0}", attributes.Description);
            }

            return output.ToString();
        }

        /// <summary>
        ///     Convert the enumeration value contains flagged values and converts it into a list of each individual section.
        ///     If an individual subsection is passed it we return a list with a single value of the subsection passed in.
        /// </summary>
        /// <param name="subSection"></param>
        /// <returns></returns>
        protected virtual List<Enum> GetSectionEnumsAsList(Enum subSections)
        {
            if (subSections == null)
            {
                return new List<Enum>();
            }

            return EnumHelper.GetListFlags(subSections);
        }

        /// <summary>
        ///     Hook for validating the enumeration types used for curves and parameters. No validation is currently performed.
        /// </summary>
        private void ValidateEnumerations()
        {
        }

        /// <summary>
        /// Checks that TTargetEnum is an enum, has no duplicate values and that its largest value
        /// does not exceed its member count. Five members valued 1 to 5 pass; values 1, 2 and 7
        /// fail as having missing values.
        /// </summary>
        private void ValidateEnumeration<TTargetEnum>()
        {
            if (!typeof(TTargetEnum).IsEnum)
            {
                throw new ArgumentException("Expected enumerated type");
            }

            TTargetEnum[] enumValues = (TTargetEnum[])Enum.GetValues(typeof(TTargetEnum));
            var distinctEnumValues = enumValues.ToList().Distinct();

            if (distinctEnumValues.Count() != enumValues.Length)
            {
                throw new ApplicationException(String.Format("Enumeration {0} has duplicate values", typeof(TTargetEnum).Name));
            }

            var largestEnumValue = EnumHelper.GetValue(distinctEnumValues.Last() as Enum);
            if (largestEnumValue > enumValues.Length)
            {
                throw new ApplicationException(String.Format("Enumeration {0} has missing values", typeof(TTargetEnum).Name));
            }
        }


        #endregion

        #region Addition interpretation parts

        /// <summary>
        ///     The current version for the interpretation for saving the database.
        ///     Should be in the format "VX.YY" where XX is the major version number and Y is the revision number.
        /// </summary>
        protected internal abstract string VersionText { get; }

        /// <summary>
        ///     Determine the number of input curves to display on A tab
        /// </summary>
        public override int InCrvNamesCount
        {
            get { return InputCurveEnumValues.Count; }
        }

        /// <summary>
        ///     Determine the number of output curves to display on A tab
        /// </summary>
        public override int OutCrvNamesCount
        {
            get { return OutputCurveEnumValues.Count; }
        }

        /// <summary>
        ///     Sets up the input curve names, input curve labels and inCrvName arrays
        /// </summary>
        protected virtual void SetupInputCurves()
        {
            foreach (var curveType in InputCurveEnumValues)
            {
                InputCurveTypeDetailsAttribute attributes = GetInCurveAttributes(curveType);
                ICurve matchingCurve = LocalWell == null ? null : LocalWell.FindCurve(attributes.DefaultValue);
                // Use the default provided if we can't find the curve by the name in the Enum
                // If it is not found than we attempt to locate by curve type use if that fails then
                // it simply isn't set to anything
                if (matchingCurve == null && LocalWell != null)
                {
                    matchingCurve = LocalWell.FindCurveByType(attributes.CurveType);
                }

                string inputCurveName = matchingCurve == null ? String.Empty : matchingCurve.FullName;
                var enumIntValue = EnumHelper.GetValue(curveType as Enum);

                set_InCrvName(enumIntValue, inputCurveName);
                set_InCrvLbl(enumIntValue, attributes.Name);
            }
        }

        /// <summary>
        ///     Setup the output curve names, labels and inCrvUse arrays
        /// </summary>
        protected virtual void SetupOutputCurves()
        {
            // Clearing first keeps the Add below from throwing when setup runs again.
            CalculateOutputs.Clear();
            foreach (var curveType in OutputCurveEnumValues)
            {
                // Output names start as the attribute's default name and use flags as the
                // attribute's default; the curve itself is found or created only during
                // preparation.
                OutputCurveTypeDetailsAttribute attributes = GetOutCurveAttributes(curveType);
                var enumIntValue = EnumHelper.GetValue(curveType as Enum);

                set_OutCrvName(enumIntValue, attributes.DefaultValue);
                set_OutCrvLbl(enumIntValue, attributes.Name);
                set_OutCrvUse(enumIntValue, attributes.UseCurve);
                CalculateOutputs.Add(curveType, false);
            }
        }

        /// <summary>
        ///     Sets up the tab names and what parameters appear where.
        ///     This class assumes that we are displaying all parameters on the
        ///     second tab.
        ///     If we wish to do anything else this function should be overridden
        /// </summary>
        protected virtual void SetupTabs()
        {
            // Tab 0 holds the fixed zone columns. Tab 1 lists every parameter, with grid column 1
            // onward mapped to the parameter enum values in list order.
            NumTabs = 1;
            int tabIndex = 0;

            NumParTab[tabIndex] = GridFixedParamCount;
            tabIndex++;

            TabName[tabIndex] = "Parameters";
            NumParTab[tabIndex] = ParameterList.Count;
            int gridColumnIndex = 1;
            foreach (var parameterType in ParameterList.EnumValues)
            {
                IntrpTab[tabIndex, gridColumnIndex] = EnumHelper.GetValue(parameterType as Enum);
                gridColumnIndex++;
            }
        }
        /// <summary>
        /// Subsection-aware hook for derived classes; the base ignores the subsection and sets up
        /// all parameters.
        /// </summary>
        protected virtual void SetupTabs(Enum subSection)
        {
            SetupTabs();
        }


        /// <summary>
        /// Fills a zone with each parameter's default value, picking the setter from the runtime
        /// type of the default (string, bool or float) and skipping other types. String defaults
        /// also record the allowed text values that GetParaText offers.
        /// </summary>
        public override void InitZn(int znNum)
        {
            foreach (var paramType in ParameterList.EnumValues)
            {
                var attributes = ParameterList.GetAttributes(paramType);
                var paramValue = attributes.DefaultValue();
                if (paramValue is string)
                {
                    RecordStringParamValues(paramType, attributes.AllowedStringValues);
                    SetParameter(znNum, paramType, (string)paramValue);
                }
                else if (paramValue is bool)
                {
                    SetParameter(znNum, paramType, (bool)paramValue);
                }
                else if (paramValue is float)
                {
                    SetParameter(znNum, paramType, (float)paramValue);
                }
            }
        }

        /// <summary>
        ///     Gets the input curve label at the specified index. Applies a subsection filter to the index based on past working
        ///     of the interpretation.
        /// </summary>
        /// <param name="index">Index of the input curve label to display on tab A.</param>
        /// <param name="subSection">Subsection being displayed.</param>
        /// <returns>String containing the label or empty string of no value found.</returns>
        public override string GetInputCurveLabel(int index, Enum subSection)
        {
            // The index is the enum integer value; the label text depends on whether the curve is
            // optional in that subsection.
            TCurveInEnum curveType = (TCurveInEnum)Enum.ToObject(typeof(TCurveInEnum), index);
            InputCurveTypeDetailsAttribute attributes = GetInCurveAttributes(curveType);
            return attributes.GetDescription(IsInputCurveOptional(curveType, subSection));
        }
        

        /// <summary>
        ///     Gets the parameter name at the specified index.
        /// </summary>
        /// <param name="index">Index of the name to retrieve</param>
        /// <returns>Name of the parameter or exepction if no value found. Not specific to zones.</returns>
        public override string GetParameterName(int index)
        {
            return ParameterList.GetName(index);
        }

        /// <summary>
        /// Keeps the first allowed-value set seen for each parameter; later calls for the same
        /// parameter leave it unchanged.
        /// </summary>
        private void RecordStringParamValues(TParamEnum paramType, String[] allowedValues)
        {
            var paramIntValue = EnumHelper.GetValue(paramType as Enum);
            if (!stringParamAllowedValues.ContainsKey(paramIntValue))
            {
                stringParamAllowedValues.Add(paramIntValue, allowedValues);
            }
        }

        /// <summary>
        ///     Sets a parameter for the zone at the specified index.
        /// </summary>
        /// <param name="zoneIndex">Zone to set the parameter on.</param>
        /// <param name="parameterIndex">Index of the parameter to set.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="parameterDataType">Type of the parameter data.</param>
        /// <param name="realValue">Value to set if the paramater data type is a real.</param>
        /// <param name="stringValue">Vlaue to set if the parameter data type is string.</param>
        /// <param name="booleanValue">Value to set if the parameter data type is boolean.</param>
        /// <returns></returns>
        protected IParameter SetParameter(int zoneIndex, int parameterIndex,
            string parameterName, ParameterType parameterDataType,
            float realValue, string stringValue, bool booleanValue)
        {
            InterpParameter parameter = null;
            // Zone 1 is created on demand when it does not exist yet, so defaults can be written
            // into a fresh set. Any other missing zone makes the method return null without
            // writing. Zones are numbered from 1 here and read through the zero-based accessor.
            if (zoneIndex == 1 && !ZnTrue[zoneIndex])
            {
                NewZone(ref zoneIndex);
            }
            if (GetZn_ZeroBased(zoneIndex - 1) != null)
            {
                parameter = GetZn_ZeroBased(zoneIndex - 1).Para[parameterIndex] as InterpParameter;

                parameter.Name = parameterName;
                switch (parameterDataType)
                {
                    case ParameterType.Bool:
                        parameter.PType = "Bool";
                        parameter.Bool = booleanValue;
                        break;
                    // A depth-varying parameter keeps its current type string; only its numeric
                    // value changes.
                    case ParameterType.VariesWithDepth:
                        parameter.Val = realValue;
                        break;
                    case ParameterType.Real:
                        parameter.PType = "Real";
                        parameter.Val = realValue;
                        break;
                    case ParameterType.String:
                        parameter.PType = "Text";
                        parameter.Text = stringValue;
                        break;
                }
            }

            return parameter;
        }

        /// <summary>
        /// Wrapper function for the main SetParameter to simplify setting a parameter from 
        /// the 
        /// </summary>
        /// <param name="zoneIndex"></param>
        /// <param name="parameterType"></param>
        /// <param name="parameterDataType"></param>
        /// <param name="realValue"></param>
        /// <param name="stringValue"></param>
        /// <param name="booleanValue"></param>
        /// <returns></returns>
        protected IParameter SetParameter(int zoneIndex, TParamEnum parameterType,
            ParameterType parameterDataType,
            float realValue, string stringValue, bool booleanValue)
        {
            // Resolves the enum to its integer index and raw name, then uses the index-based
            // overload.
            return SetParameter(zoneIndex, EnumHelper.GetValue(parameterType as Enum),
                ParameterList.GetAttributes(parameterType).RawName,
                parameterDataType, realValue, stringValue, booleanValue);
        }

        /// <summary>
        /// Sets a numeric value with the Real type; the Real branch reads neither the text nor the
        /// bool argument.
        /// </summary>
        protected IParameter SetParameter(int zoneIndex, TParamEnum parameterType, float numericValue)
        {
            return SetParameter(zoneIndex, parameterType, ParameterType.Real, numericValue, "", true);
        }

        /// <summary>
        /// Sets a text value with the String type; only the text argument is read.
        /// </summary>
        protected IParameter SetParameter(int zoneIndex, TParamEnum parameterType, string textValue)
        {
            return SetParameter(zoneIndex, parameterType, ParameterType.String, 0, textValue, false);
        }

        /// <summary>
        /// Sets a flag with the Bool type; only the bool argument is read.
        /// </summary>
        protected IParameter SetParameter(int zoneIndex, TParamEnum parameterType, bool boolValue)
        {
            return SetParameter(zoneIndex, parameterType, ParameterType.Bool, 0, "", boolValue);
        }


        /// <summary>
        ///     Determine the input curve indices to display in the input curve lists (and also validate index input data).
        ///     Will be overridden unless interpration only has one subsection.
        /// </summary>
        /// <returns>A list of indexes of curves to display in the UI. Indexed at 1, not at 0.</returns>
        public override List<int> GetInputCurveIndices(Enum subSection)
        {
            // Loop over the enum values and determine the curves to use
            var indices = new List<int>();
            // Keeps the enum values whose attributes place them in the subsection, in ascending
            // enum order. SetInputCurveOrder can then reorder the list in place before it is
            // returned.
            foreach (var curveType in InputCurveEnumValues)
            {
                InputCurveTypeDetailsAttribute attributes = GetInCurveAttributes(curveType);
                if (attributes.IsUsedForSubSection(subSection))
                {
                    indices.Add(EnumHelper.GetValue(curveType as Enum));
                }
            }
            SetInputCurveOrder(subSection, indices);
            return indices;
        }

        /// <summary>
        /// Hook that may reorder or edit the index list in place; the base leaves it unchanged.
        /// </summary>
        protected virtual void SetInputCurveOrder(Enum subSection, List<int> inputCurveIndices)
        {
        }

        /// <summary>
        ///     Determine the output curve indices to display in the output curve lists (and also validate index input data).
        ///     Will be overridden unless interpretation only has one subsection.
        /// </summary>
        /// <returns>A list of indices of curves to display in the UI. Indexed at 1, not at 0.</returns>

        public override List<int> GetOutputCurveIndices(Enum subSection)
        {
            // Loop over the enum values and determine the curves to use
            var indices = new List<int>();
            // Same selection as for inputs, using the output attributes and SetOutputCurveOrder.
            foreach (var curveType in OutputCurveEnumValues)
            {
                OutputCurveTypeDetailsAttribute attributes = GetOutCurveAttributes(curveType);
                if (attributes.IsUsedForSubSection(subSection))
                {
                    indices.Add(EnumHelper.GetValue(curveType as Enum));
                }
            }
            SetOutputCurveOrder(subSection, indices);
            return indices;
        }

        protected virtual void SetOutputCurveOrder(Enum subSection, List<int> outputCurveIndices)
        { }

        /// <summary>
        ///     Return the set of parameter indices to be used on the parameters grid.
        /// </summary>
        public override List<int> GetParamIndices(Enum subSection)
        {
            // Loop over the enum values and determine the ones to use
            var indices = ParameterList.GetIndicesForSubSection(subSection);
            // SetParamOrder receives the list built by the parameter list and may reorder it in
            // place.
            SetParamOrder(subSection, indices);
            return indices;
        }

        protected virtual void SetParamOrder(Enum subSection, List<int> parameterIndices) { }

        /// <summary>
        ///     Places the default values for the parameters onto the zone indicated by zonenum
        /// </summary>
        public override void SetDefaults(int znum)
        {
            // Writes defaults into a zone like InitZn, but tests bool before float and string and
            // does not record allowed string values. DefaultValue() is called again for each test
            // and for each cast.
            foreach (var param in ParameterList.EnumValues)
            {
                var attributes = ParameterList.GetAttributes(param);
                if (attributes.DefaultValue() is bool)
                {
                    SetParameter(znum, param, (bool)attributes.DefaultValue());
                }
                else if (attributes.DefaultValue() is float)
                {
                    SetParameter(znum, param, (float)attributes.DefaultValue());
                }
                else if (attributes.DefaultValue() is string)
                {
                    SetParameter(znum, param, (string)attributes.DefaultValue());
                }
            }
        }

        /// <summary>
        /// Sets up the input, output curves and parameters of the interpretation. See also, ZoneSetupNotNamed
        /// and Init Interp.
        /// </summary>
        public override void SetupPara()
        {
            // Base setup runs first, then the tab layout, which depends on the parameter count.
            base.SetupPara();
            SetupTabs();
        }

        /// <summary>
        /// Sets up the input, output curves and parameters of the interpretation with settings to apply option to limit on subsection to setup for. See also, 
        /// ZoneSetupNotNamed and Init Interp.
        /// </summary>
        /// <param name="settings">Sections of the interpretation that should be used for setup. Or to setup for all sections if NULL.</param>
        public virtual void SetupPara(InterpSettings settings)
        {
            // Same as SetupPara() but passes the settings' subsection, or null when settings is
            // null, to the subsection-aware tab setup.
            base.SetupPara();
            Enum subSection = GetSettingsSubSection(settings);
            SetupTabs(subSection);
        }

        /// <summary>
        /// This is an iterator method, so the lookup runs when the caller enumerates, not at the
        /// call. A parameter with no recorded allowed values yields nothing.
        /// </summary>
        public override IEnumerable<String> GetParaText(int para, int zone)
        {
            // Get the index from the provided integer value
            var allowedValues = stringParamAllowedValues.ContainsKey(para) ? stringParamAllowedValues[para] : null;
            if (allowedValues != null)
            {
                foreach (var item in allowedValues)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Reads directly from the inherited zone array, with zoneIndex as that array's index and
        /// the enum value as the parameter slot.
        /// </summary>
        public IParameter GetParameter(int zoneIndex, TParamEnum parameterType)
        {
            return Zn[zoneIndex].Para[EnumHelper.GetValue(parameterType as Enum)];
        }
        /// <summary>
        /// Curve-aware value: a depth-varying parameter is read from its curve at the iterator's
        /// current depth.
        /// </summary>
        public double GetParameterNumericValue(int zoneIndex, TParamEnum parameterType)
        {
            return GetParameterNumericValue(zoneIndex, parameterType, false);
        }
        /// <summary>
        /// Provides access to the values in the parameter target zone taking into account pointing at curves
        /// rather than actual values.
        /// </summary>
        /// <param name="zoneIndex"></param>
        /// <param name="parameterType"></param>
        /// <returns></returns>
        public double GetParameterNumericValue(int zoneIndex, TParamEnum parameterType, bool ignoreCurves)
        {
            // A depth-varying parameter's numeric value is replaced by its curve's value at the
            // current iterator depth, or by NaN when ignoreCurves is set. On every path the -999
            // marker becomes NaN, and other values are converted to calculation units. A fixed
            // value of -999 returns NaN; 2.5 whose default unit equals the calculation unit
            // returns 2.5.
            IParameter parameter = ParameterList.GetParam(zoneIndex, parameterType);
            double paramValueDouble = parameter.NumericValue;
            if (parameter.ParameterType == ParameterType.VariesWithDepth)
            {
                if (ignoreCurves)
                {
                    return double.NaN;
                }
                ICurve paramCurve;
                // The lookup result, including null, is cached under the curve name for the rest
                // of the run.
                if (!inputParameterCurveCache.TryGetValue(parameter.CurveNameValue, out paramCurve))
                {
                    paramCurve = LocalWell.FindCurve(parameter.CurveNameValue);
                    inputParameterCurveCache.Add(parameter.CurveNameValue, paramCurve);
                }

                if (paramCurve != null)
                {
                    // This needs the curve to be on the iterator, which
                    // ValidateAndPrepareCurveParameter does during preparation.
                    paramValueDouble = Iterator.ValueByCurve[paramCurve];
                    if (paramValueDouble == CurveNullValue)
                    {
                        paramValueDouble = double.NaN;
                    }
                    else
                    {
                        paramValueDouble = ConvertParameterCurveValue(parameterType, paramCurve, paramValueDouble, zoneIndex);
                    }
                }
                else
                {
                    paramValueDouble = double.NaN;
                }
            }
            else if (paramValueDouble == CurveNullValue)
            {
                paramValueDouble = double.NaN;
            }
            else
            {
                // A fixed value has no curve, so conversion falls back to the parameter's default
                // unit.
                paramValueDouble = ConvertParameterCurveValue(parameterType, null, paramValueDouble, zoneIndex);
            }
            return paramValueDouble;
        }

        /// <summary>
        /// Converts to the parameter's calculation unit. Missing unit attributes or a missing
        /// calculation unit return the value unchanged. The source unit comes from the curve's unit
        /// text when there is a curve, else from the parameter's default unit. A convertible unit
        /// is converted directly, a pressure gradient going to a pressure is combined with a TVD,
        /// and any other mismatch returns the value unconverted.
        /// </summary>
        private double ConvertParameterCurveValue(TParamEnum parameterType, ICurve paramCurve, double paramValDouble, int zoneNumber)
        {
            InputCurveUnitsAttribute unitAttributes = ParameterList.GetUnitAttributes(parameterType);
            if (unitAttributes != null)
            {
                Unit calculationUnit = unitAttributes.CalculationUnit;
                if (calculationUnit == null)
                {
                    return paramValDouble;
                }

                Unit paramUnits = null;
                if (paramCurve != null)
                {
                    paramUnits = GetInputCurveUnitObject(paramCurve, unitAttributes);
                }

                if (paramUnits == null)
                {
                    var paramAttributes = ParameterList.GetAttributes(parameterType);
                    paramUnits = UnitCatalogue.GetUnit(paramAttributes.DefaultUnit);
                }

                if (paramUnits != null)
                {
                    if (paramUnits.CanConvert(calculationUnit))
                    {
                        paramValDouble = paramUnits.ToUnit(calculationUnit, paramValDouble);
                    }
                    else if (paramUnits.Category.CategoryType == UnitCatalogue.UnitCategories.PressureGradient &&
                        calculationUnit.Category.CategoryType == UnitCatalogue.UnitCategories.Pressure)
                    {
                        // The input parameter value is a gradient and something has gone wrong with the frikking conversion so we need
                        // to multiply by TVD
                        paramValDouble = GetPressureFromGradientForParameter((PressureUnit)calculationUnit, paramUnits, parameterType, paramValDouble, zoneNumber);
                    }
                }
            }

            return paramValDouble;
        }

        /// <summary>
        /// Reads the default input TVD reference curve at the current iterator depth. With no such
        /// curve it returns false, a TVD of -999, no unit and type None. The value read here is not
        /// checked for -999.
        /// </summary>
        protected virtual bool GetTVDForInputPressureGradient(out double tvd, out Unit tvdUnit, out DepthReferenceType tvdType)
        {
            ICurve depthCurve;
            GetDefaultInputTvdReferenceCurve(out depthCurve, out tvdType);
            if (depthCurve == null)
            {
                tvd = CurveNullValue;
                tvdUnit = null;
                tvdType = DepthReferenceType.None;
                return false;
            }

            tvdUnit = depthCurve.MeasurementUnit;
            tvd = Iterator.ValueByCurve[depthCurve];
            return true;
        }

        /// <summary>
        /// Uses the TVD curve recorded for this zone and parameter when its type is not None, else
        /// the default input TVD curve. It returns NaN when no default exists or when the TVD or
        /// the gradient is -999; otherwise the pressure unit computes pressure from depth and
        /// gradient.
        /// </summary>
        protected double GetPressureFromGradientForParameter(
            PressureUnit calculationUnit, Unit inputGradientUnit, TParamEnum parameterType,
            double inputGradientValue, int zoneNumber)
        {
            DepthReferenceType tvdType;
            ICurve tvdCurve = null;
            Tuple<int, TParamEnum> parameterKey = new Tuple<int, TParamEnum>(zoneNumber, parameterType);
            bool useDefaultTvdCurve = true;
            if (ParamTvdReferenceCurves.ContainsKey(parameterKey) && ParamTvdReferenceTypes.ContainsKey(parameterKey))
            {
                tvdType = ParamTvdReferenceTypes[parameterKey];
                if (tvdType != DepthReferenceType.None)
                {
                    tvdCurve = ParamTvdReferenceCurves[parameterKey];
                    useDefaultTvdCurve = false;
                }
            }

            double tvd;
            Unit tvdUnit;
            if (useDefaultTvdCurve)
            {
                if (!GetTVDForInputPressureGradient(out tvd, out tvdUnit, out tvdType))
                {
                    return double.NaN;
                }
            }
            else
            {
                tvdUnit = tvdCurve.MeasurementUnit;
                tvd = Iterator.ValueByCurve[tvdCurve];
            }

            if (tvd == CurveNullValue || inputGradientValue == CurveNullValue)
            {
                return double.NaN;
            }

            return calculationUnit.CalculatePressureFromDepthAndGradient(tvd, tvdUnit, inputGradientValue, inputGradientUnit);
        }

        /// <summary>
        /// Checks to see if the curve is marked as optional or require if the interpretation is not in use.
        /// </summary>
        /// <param name="curveType"></param>
        /// <returns></returns>
        protected bool IsInputCurveOptional(TCurveInEnum curveType, Enum subSection)
        {
            // A curve without an optionality attribute is treated as mandatory in every
            // subsection.
            InputCurveOptionalityAttribute attribute = GetInCurveOptionalityAttributes(curveType);
            if (attribute == null)
            {
                return false;
            }
            return attribute.IsOptional(subSection);
        }
        /// <summary>
        /// Trims surrounding whitespace from the stored name, so a blank name becomes empty.
        /// </summary>
        protected internal string GetInputCurveName(TCurveInEnum inputCurveType)
        {
            var inputCurveIndex = EnumHelper.GetValue(inputCurveType as Enum);
            return get_InCrvName(inputCurveIndex).Trim();
        }

        protected internal void SetInputCurveName(TCurveInEnum inputCurveType, string name)
        {
            var inputCurveIndex = EnumHelper.GetValue(inputCurveType as Enum);
            set_InCrvName(inputCurveIndex, name);
        }

        /// <summary>
        /// Returns only the value part of GetInputCurveQuantity.
        /// </summary>
        protected double GetInputCurveValue(TCurveInEnum inputCurveType, bool convertUnits = false, int zoneNumber = -1, ICurve inputCurve = null)
        {
            return GetInputCurveQuantity(inputCurveType, convertUnits, zoneNumber, inputCurve).Value;
        }

        /// <summary>
        /// Returns NaN with no unit when the type was not prepared or maps to a null curve. A
        /// passed curve replaces the prepared one but still uses this type's unit attributes. The
        /// value is read at the iterator's current depth with -999 turned into NaN; with
        /// convertUnits and unit attributes present it is converted, and the quantity's unit
        /// becomes the calculation unit.
        /// </summary>
        protected Quantity GetInputCurveQuantity(TCurveInEnum inputCurveType, bool convertUnits = false, int zoneNumber = -1, ICurve inputCurve = null)
        {
            Quantity quantity = new Quantity(double.NaN);
            if (InputCurves.ContainsKey(inputCurveType))
            {
                if (inputCurve == null)
                {
                    inputCurve = InputCurves[inputCurveType];
                }
                if (inputCurve != null)
                {
                    InputCurveUnitsAttribute inputCurveUnitAttributes = GetInCurveUnitsAttribute(inputCurveType);
                    // Unit resolution parses unit text, so the result is cached per curve until
                    // InitializeCalculations clears it.
                    if (inputCurveUnitConversion.ContainsKey(inputCurve))
                    {
                        quantity.Unit = inputCurveUnitConversion[inputCurve];
                    } else {
                        quantity.Unit = GetInputCurveUnitObject(inputCurve, inputCurveUnitAttributes);
                        inputCurveUnitConversion[inputCurve] = quantity.Unit;
                    }


                    double value = Iterator.ValueByCurve[inputCurve];
                    quantity.Value = value == CurveNullValue ? double.NaN : value;

                    if (convertUnits && inputCurveUnitAttributes != null)
                    {
                        quantity.Value = ConvertInputCurveValue(quantity.Value, quantity.Unit,
                            inputCurveUnitAttributes.CalculationUnit, inputCurveType);
                        quantity.Unit = inputCurveUnitAttributes.CalculationUnit;
                    }
                }
            }
            return quantity;
        }

        /// <summary>
        /// Returns NaN when the input was not prepared, and throws when the type has no attributes
        /// or is not an array curve. The x and y indices go straight to the iterator's array
        /// accessor, which the other array methods here address from 1.
        /// </summary>
        protected double GetInputArrayCurvePointValue(TCurveInEnum inputCurveType, int xDimensionIndex, int yDimensionIndex, bool convertUnits = false, int zoneNumber = -1)
        {
            if (!InputCurves.ContainsKey(inputCurveType))
            {
                return double.NaN;
            }

            InputCurveTypeDetailsAttribute inputCurveAttributes = GetInCurveAttributes(inputCurveType);
            VerifyArrayCurve(inputCurveAttributes);
            ICurve inputCurve = InputCurves[inputCurveType];
            double curveValue = GetArrayCurveIndividualValue(xDimensionIndex, yDimensionIndex, inputCurve);
            // Conversion needs both unit attributes and a calculation unit; otherwise the raw
            // value is returned.
            if (convertUnits)
            {
                InputCurveUnitsAttribute inputCurveUnitAttributes = GetInCurveUnitsAttribute(inputCurveType);
                Unit inputCurveUnit = GetInputCurveUnitObject(inputCurve, inputCurveUnitAttributes);
                if (inputCurveUnitAttributes != null && inputCurveUnitAttributes.CalculationUnit != null)
                {
                    return ConvertInputCurveValue(curveValue, inputCurveUnit, inputCurveUnitAttributes.CalculationUnit, inputCurveType);
                }
                return curveValue;
            }
            return curveValue;
        }

        /// <summary>
        /// Unlike the point reader, an unprepared input throws. The result holds the attribute's
        /// XDimension entries, one per x index from 1, at the given y index, converted element by
        /// element when units apply.
        /// </summary>
        protected double[] GetInputArrayCurveOneDimensionalXArrayValues(TCurveInEnum inputCurveType, int yDimensionIndex, bool convertUnits = false)
        {
            if (!InputCurves.ContainsKey(inputCurveType))
            {
                throw new ArgumentException("The specified curve does not exist");
            }
            InputCurveTypeDetailsAttribute inputCurveAttributes = GetInCurveAttributes(inputCurveType);
            ICurve inputCurve = InputCurves[inputCurveType];
            double[] curveValues = GetArrayCurveOneDimensionalXArray(yDimensionIndex, inputCurveAttributes, inputCurve);
            InputCurveUnitsAttribute inputCurveUnitAttributes = GetInCurveUnitsAttribute(inputCurveType);
            Unit inputCurveUnit = GetInputCurveUnitObject(inputCurve, inputCurveUnitAttributes);
            if (convertUnits && inputCurveUnitAttributes != null && inputCurveUnitAttributes.CalculationUnit != null)
            {
                for (int itemIndex = 0; itemIndex < curveValues.Length; itemIndex++)
                {
                    curveValues[itemIndex] = ConvertInputCurveValue(curveValues[itemIndex], inputCurveUnit, inputCurveUnitAttributes.CalculationUnit, inputCurveType);
                }
            }
            return curveValues;
        }

        /// <summary>
        /// Mirror of the x reader, taking YDimension values along y at a fixed x index.
        /// </summary>
        protected double[] GetInputArrayCurveOneDimensionalYArrayValues(TCurveInEnum inputCurveType, int xDimensionIndex, bool convertUnits = false)
        {
            if (!InputCurves.ContainsKey(inputCurveType))
            {
                throw new ArgumentException("The specified curve does not exist");
            }
            InputCurveTypeDetailsAttribute inputCurveAttributes = GetInCurveAttributes(inputCurveType);
            ICurve inputCurve = InputCurves[inputCurveType];
            double[] curveValues = GetArrayCurveOneDimensionalYArray(xDimensionIndex, inputCurveAttributes, inputCurve);
            InputCurveUnitsAttribute inputCurveUnitAttributes = GetInCurveUnitsAttribute(inputCurveType);
            Unit inputCurveUnit = GetInputCurveUnitObject(inputCurve, inputCurveUnitAttributes);
            if (convertUnits && inputCurveUnitAttributes != null && inputCurveUnitAttributes.CalculationUnit != null)
            {
                for (int itemIndex = 0; itemIndex < curveValues.Length; itemIndex++)
                {
                    curveValues[itemIndex] = ConvertInputCurveValue(curveValues[itemIndex], inputCurveUnit, inputCurveUnitAttributes.CalculationUnit, inputCurveType);
                }
            }
            return curveValues;
        }

        /// <summary>
        /// Reads an XDimension by YDimension grid, with element [i, j] holding array index (i+1,
        /// j+1), and converts every element when units apply.
        /// </summary>
        protected double[,] GetInputArrayCurveTwoDimensionalArrayValues(TCurveInEnum inputCurveType, bool convertUnits = false)
        {
            if (!InputCurves.ContainsKey(inputCurveType))
            {
                throw new ArgumentException("The specified curve does not exist");
            }
            InputCurveTypeDetailsAttribute inputCurveAttributes = GetInCurveAttributes(inputCurveType);
            VerifyArrayCurve(inputCurveAttributes);
            ICurve inputCurve = InputCurves[inputCurveType];
            double[,] curveValues = GetArrayCurveTwoDimensionalArray(inputCurveAttributes, inputCurve);
            if (convertUnits)
            {
                InputCurveUnitsAttribute inputCurveUnitAttributes = GetInCurveUnitsAttribute(inputCurveType);
                Unit inputCurveUnit = GetInputCurveUnitObject(inputCurve, inputCurveUnitAttributes);
                if (inputCurveUnitAttributes != null && inputCurveUnitAttributes.CalculationUnit != null)
                {
                    for (int iteratorIndex = 0; iteratorIndex < curveValues.GetLength(0); iteratorIndex++)
                    {
                        for (int iteratorCurveIndex = 0; iteratorCurveIndex < curveValues.GetLength(1); iteratorCurveIndex++)
                        {
                            curveValues[iteratorIndex, iteratorCurveIndex] = ConvertInputCurveValue(curveValues[iteratorIndex, iteratorCurveIndex], inputCurveUnit, inputCurveUnitAttributes.CalculationUnit, inputCurveType);
                        }
                    }
                }
            }
            return curveValues;
        }

        /// <summary>
        /// Returns null when the type was not prepared this run; print and audit code use this to
        /// skip unresolved inputs.
        /// </summary>
        protected ICurve GetInputCurveObject(TCurveInEnum inputCurveType)
        {
            if (!InputCurves.ContainsKey(inputCurveType))
            {
                return null;
            }
            ICurve curve = InputCurves[inputCurveType];
            return curve;
        }

        /// <summary>
        /// Returns the raw unit text of the prepared curve, or an empty string when there is none.
        /// </summary>
        protected string GetInputCurveUnits(TCurveInEnum inputCurveType)
        {
            if (!InputCurves.ContainsKey(inputCurveType))
            {
                return "";
            }

            string curveUnits = "";
            ICurve curve = InputCurves[inputCurveType];
            if (curve != null)
            {
                curveUnits = curve.Units;
            }
            return curveUnits;
        }

        /// <summary>
        /// Checks run in this order. With no calculation unit the value is kept. With an unknown
        /// source unit the value is treated as base units and converted from base. Equal units keep
        /// the value, and convertible units convert directly. Pressure gradient to pressure and
        /// pressure to gradient go through the input's TVD. Any other pair falls through to
        /// converting from base.
        /// </summary>
        protected double ConvertInputCurveValue(double originalValue,
            Unit inputCurveUnit, Unit calculationUnit, TCurveInEnum inputCurveType)
        {
            if (calculationUnit == null)
            {
                return originalValue;
            }

            if (inputCurveUnit == null)
            {
                return calculationUnit.FromBase(originalValue);
            } 

            if (inputCurveUnit == calculationUnit)
            {
                return originalValue;
            }

            if (inputCurveUnit.CanConvert(calculationUnit))
            {
                return inputCurveUnit.ToUnit(calculationUnit, originalValue);
            }
            else
            {
                if (inputCurveUnit.Category.CategoryType == UnitCatalogue.UnitCategories.PressureGradient &&
                    calculationUnit.Category.CategoryType == UnitCatalogue.UnitCategories.Pressure)
                {
                    // The input curve is a gradient and something has gone wrong with the frikking conversion so we need
                    // to multiply by TVD
                    return GetPressureFromGradientInputForInputCurve((PressureUnit)calculationUnit, inputCurveUnit, 
                        inputCurveType, originalValue);
                }
                else if (inputCurveUnit.Category.CategoryType == UnitCatalogue.UnitCategories.Pressure &&
                    calculationUnit.Category.CategoryType == UnitCatalogue.UnitCategories.PressureGradient)
                {
                    return GetGradientFromPressureInputForInputCurve((PressureGradientUnit)calculationUnit, inputCurveUnit, inputCurveType, originalValue);
                }
            }

            return calculationUnit.FromBase(originalValue);
        }

        /// <summary>
        /// Plops out the value that was passed in converted into calculation units
        /// It will sort out pressures and pressure gradients (which is non trivial due
        /// to the depth dependency) as well. The function will return double.NaN if
        /// it fails.
        /// </summary>
        /// <param name="calculationUnit"></param>
        /// <param name="inputCurveUnit"></param>
        /// <param name="inputCurveType"></param>
        /// <param name="originalValue"></param>
        /// <returns></returns>
        protected double GetPressureFromGradientInputForInputCurve(PressureUnit calculationUnit, Unit inputGradientUnit, 
            TCurveInEnum inputType, double inputGradientValue)
        {
            // The TVD comes from the reference curve recorded for this input, or from the default;
            // with no TVD the result is NaN.
            double tvd;
            DepthReferenceType tvdType;
            Unit tvdUnit;
            if (!GetTvdForInput(inputType, out tvd, out tvdType, out tvdUnit))
            {
                return double.NaN;
            }

            return calculationUnit.CalculatePressureFromDepthAndGradient(tvd, tvdUnit, inputGradientValue, 
                inputGradientUnit);
        }

        /// <summary>
        /// Inverse of the gradient path: the gradient unit derives a gradient from TVD and
        /// pressure. It returns NaN when no TVD can be found.
        /// </summary>
        protected double GetGradientFromPressureInputForInputCurve(PressureGradientUnit calculationUnit, Unit inputPressureUnit,
            TCurveInEnum inputType, double inputPressureValue)
        {
            double tvd;
            DepthReferenceType tvdType;
            Unit tvdUnit;
            if (!GetTvdForInput(inputType, out tvd, out tvdType, out tvdUnit))
            {
                return double.NaN;
            }

            return calculationUnit.CalculateGradientFromDepthAndPressure(tvd, tvdUnit, inputPressureValue, inputPressureUnit);
        }

        /// <summary>
        /// Looks up the type's unit attributes and resolves the curve's unit with them.
        /// </summary>
        protected Unit GetInputCurveUnitObject(TCurveInEnum inputCurveType, ICurve inputCurve)
        {
            var inputCurveUnitAttributes = GetInCurveUnitsAttribute(inputCurveType);
            return GetInputCurveUnitObject(inputCurve, inputCurveUnitAttributes);
        }

        /// <summary>
        /// Without unit attributes the unit is unknown (null). With one expected category, the
        /// curve's unit text is parsed in that category and the calculation unit is passed as the
        /// second argument. With several categories, the first that strictly recognises the text is
        /// returned at once. If nothing was found, the calculation unit is used, so unrecognised
        /// unit text is treated as already being in calculation units.
        /// </summary>
        protected Unit GetInputCurveUnitObject(ICurve inputCurve, InputCurveUnitsAttribute unitsAttribute)
        {
            // If the curve units are empty or null then bugger this for a joke
            // it is also possible to not have any set of attributes for some reason
            if (unitsAttribute == null)
            {
                return null;
            }

            Unit curveUnits = null;

            if (unitsAttribute.ExpectedCategories != null && unitsAttribute.ExpectedCategories.Count != 0)
            {
                if (unitsAttribute.ExpectedCategories.Count == 1)
                {
                    curveUnits = unitsAttribute.ExpectedCategories[0].GetUnitFromString(inputCurve.Units,
                        unitsAttribute.CalculationUnit);
                }
                else
                {
                    foreach (var category in unitsAttribute.ExpectedCategories)
                    {
                        var possibleUnit = category.GetUnitFromStringStrict(inputCurve.Units);
                        if (possibleUnit != null)
                        {
                            return possibleUnit;
                        }
                    }
                }
            }

            if (curveUnits == null && unitsAttribute.CalculationUnit != null)
            {
                curveUnits = unitsAttribute.CalculationUnit;
            }


            return curveUnits;
        }

        /// <summary>
        /// Trims surrounding whitespace from the stored output name.
        /// </summary>
        protected internal string GetOutputCurveName(TCurveOutEnum outputCurveType)
        {
            var outputCurveIndex = EnumHelper.GetValue(outputCurveType as Enum);
            return get_OutCrvName(outputCurveIndex).Trim();
        }

        /// <summary>
        /// Does nothing for a blank name or for a name not found in the well; otherwise the curve
        /// is removed through its own curve set.
        /// </summary>
        protected void DeleteOutputCurve(TCurveOutEnum outputCurve)
        {
            string curveName = GetOutputCurveName(outputCurve);
            if (string.IsNullOrWhiteSpace(curveName)) return;

            ICurve curve = LocalWell.FindCurve(curveName);

            if (curve != null)
            {
                curve.CurveSet.DeleteCurve(curve);
            }
        }
        protected internal void SetOutputCurveName(TCurveOutEnum outputCurveType, string name)
        {
            var outputCurveIndex = EnumHelper.GetValue(outputCurveType as Enum);
            set_OutCrvName(outputCurveIndex, name);
        }

        /// <summary>
        /// Writes only when the output's use flag is on and the curve was prepared. A passed curve
        /// replaces the prepared one, NaN is stored as -999, and the value lands at the iterator's
        /// current depth.
        /// </summary>
        protected void SetOutputCurveValue(TCurveOutEnum outputCurveType, double value, ICurve outputCurve = null)
        {
            bool useCurve = GetOutputCurveUse(outputCurveType);
            if (useCurve && OutputCurves.ContainsKey(outputCurveType))
            {
                if (outputCurve == null)
                {
                    outputCurve = OutputCurves[outputCurveType];
                }
                if (outputCurve != null)
                {
                    value = NanToNull(value);
                    Iterator.ValueByCurve[outputCurve] = value;
                }
            }
        }

        /// <summary>
        /// Same rules as SetOutputCurveValue for one cell of an array output; throws when the type
        /// is not an array curve.
        /// </summary>
        protected void SetOutputArrayCurveIndividualValue(TCurveOutEnum outputCurveType,
            int xDimensionIndex, int yDimensionIndex, double value)
        {
            bool useCurve = GetOutputCurveUse(outputCurveType);
            if (useCurve && OutputCurves.ContainsKey(outputCurveType))
            {
                OutputCurveTypeDetailsAttribute outputCurveAttributes = GetOutCurveAttributes(outputCurveType);
                VerifyArrayCurve(outputCurveAttributes);
                ICurve outputCurve = OutputCurves[outputCurveType];
                if (outputCurve != null)
                {
                    Iterator.ArrayValueByCurve[outputCurve, xDimensionIndex, yDimensionIndex] = NanToNull(value);
                }
            }
        }

        /// <summary>
        /// Writes the values to x indices 1 to Length at the given y, then fills the remaining x
        /// indices up to the curve's XDimension with -999. Three values on a curve with XDimension
        /// 5 set x 1 to 3 and null x 4 and 5.
        /// </summary>
        protected void SetOutputArrayCurveOneDimensionalXArrayValues(TCurveOutEnum outputCurveType, int yDimensionIndex, double[] values)
        {
            bool useCurve = GetOutputCurveUse(outputCurveType);
            if (useCurve && OutputCurves.ContainsKey(outputCurveType))
            {
                OutputCurveTypeDetailsAttribute outputCurveAttributes = GetOutCurveAttributes(outputCurveType);
                VerifyArrayCurve(outputCurveAttributes);
                ICurve outputCurve = OutputCurves[outputCurveType];
                ICurve outputCurveForXDimension = outputCurve;
                for (int index = 1; index <= values.Length; index++)
                {
                    // need to do this to have the correct index on the array curve
                    Iterator.ArrayValueByCurve[outputCurve, index, yDimensionIndex] = NanToNull(values[index - 1]);
                }
                for (int index = values.Length + 1; index <= outputCurveForXDimension.XDimension; index++)
                {
                    Iterator.ArrayValueByCurve[outputCurve, index, yDimensionIndex] = CurveNullValue;
                }
            }
        }

        /// <summary>
        /// Mirror of the x writer: writes along y at a fixed x and nulls the y indices beyond the
        /// values up to the curve's YDimension.
        /// </summary>
        protected void SetOutputArrayCurveOneDimensionalYArrayValues(TCurveOutEnum outputCurveType, int xDimensionIndex, double[] values)
        {
            bool useCurve = GetOutputCurveUse(outputCurveType);
            if (useCurve && OutputCurves.ContainsKey(outputCurveType))
            {
                OutputCurveTypeDetailsAttribute outputCurveAttributes = GetOutCurveAttributes(outputCurveType);
                VerifyArrayCurve(outputCurveAttributes);
                ICurve outputCurve = OutputCurves[outputCurveType];
                ICurve outputCurveForYDimension = outputCurve;
                for (int index = 1; index <= values.Length; index++)
                {
                    // need to do this to have the correct index on the array curve
                    Iterator.ArrayValueByCurve[outputCurve, xDimensionIndex, index] = NanToNull(values[index - 1]);
                }
                for (int index = values.Length + 1; index <= outputCurveForYDimension.YDimension; index++)
                {
                    Iterator.ArrayValueByCurve[outputCurve, xDimensionIndex, index] = CurveNullValue;
                }
            }
        }

        /// <summary>
        /// Writes values[i, j] to array index (i+1, j+1), nulls each row's y cells beyond the
        /// values' width, then nulls whole rows beyond the values' height up to the curve's
        /// dimensions. A 2 by 3 grid on a 4 by 5 curve fills six cells and nulls the other
        /// fourteen.
        /// </summary>
        protected void SetOutputArrayCurveTwoDimensionalArrayValues(TCurveOutEnum outputCurveType, double[,] values)
        {
            bool useCurve = GetOutputCurveUse(outputCurveType);
            if (useCurve && OutputCurves.ContainsKey(outputCurveType))
            {
                OutputCurveTypeDetailsAttribute outputCurveAttributes = GetOutCurveAttributes(outputCurveType);
                VerifyArrayCurve(outputCurveAttributes);
                ICurve outputCurve = OutputCurves[outputCurveType];
                ICurve outputCurveForSizeDimensions = outputCurve;
                for (int valueXIndex = 1; valueXIndex <= values.GetLength(0); valueXIndex++)
                {
                    for (int valueYIndex = 1; valueYIndex <= values.GetLength(1); valueYIndex++)
                    {
                        Iterator.ArrayValueByCurve[outputCurve, valueXIndex, valueYIndex] = NanToNull(values[valueXIndex - 1, valueYIndex - 1]);
                    }
                    for (int valueYIndex = values.GetLength(1) + 1; valueYIndex <= outputCurveForSizeDimensions.YDimension; valueYIndex++)
                    {
                        Iterator.ArrayValueByCurve[outputCurve, valueXIndex, valueYIndex] = CurveNullValue;
                    }
                }
                for (int valueXIndex = values.GetLength(0) + 1; valueXIndex <= outputCurveForSizeDimensions.XDimension; valueXIndex++)
                {
                    for (int valueYIndex = 1; valueYIndex <= outputCurveForSizeDimensions.YDimension; valueYIndex++)
                    {
                        Iterator.ArrayValueByCurve[outputCurve, valueXIndex, valueYIndex] = CurveNullValue;
                    }
                }
            }

        }

        /// <summary>
        /// Returns NaN for an unprepared output, a null curve or the -999 marker; the value is read
        /// at the current iterator depth.
        /// </summary>
        protected double GetOutputCurveValue(TCurveOutEnum outputCurveType)
        {
            if (!OutputCurves.ContainsKey(outputCurveType))
            {
                return double.NaN;
            }

            ICurve outputCurve = OutputCurves[outputCurveType];
            double value = double.NaN;
            if (outputCurve != null)
            {
                value = Iterator.ValueByCurve[outputCurve];
                if (value == CurveNullValue)
                {
                    return double.NaN;
                }
            }
            return value;
        }

        /// <summary>
        /// An unprepared output gives NaN; a non-array type throws.
        /// </summary>
        protected double GetOutputArrayCurvePointValue(TCurveOutEnum outputCurveType, int xDimensionIndex, int yDimensionIndex)
        {
            if (!OutputCurves.ContainsKey(outputCurveType))
            {
                return double.NaN;
            }

            OutputCurveTypeDetailsAttribute outputCurveAttributes = GetOutCurveAttributes(outputCurveType);
            VerifyArrayCurve(outputCurveAttributes);
            ICurve outputCurve = OutputCurves[outputCurveType];
            double curveValue = GetArrayCurveIndividualValue(xDimensionIndex, yDimensionIndex, outputCurve);
            return curveValue;
        }

        /// <summary>
        /// Unlike the point reader, an unprepared output throws.
        /// </summary>
        protected double[] GetOutputArrayCurveOneDimensionalXArrayValues(TCurveOutEnum outputCurveType, int yDimensionIndex)
        {
            if (!OutputCurves.ContainsKey(outputCurveType))
            {
                throw new ArgumentException("The specified curve does not exist");
            }
            CurveTypeDetailsAttribute outputCurveAttributes = GetOutCurveAttributes(outputCurveType);
            VerifyArrayCurve(outputCurveAttributes);
            ICurve outputCurve = OutputCurves[outputCurveType];
            double[] curveValues = GetArrayCurveOneDimensionalXArray(yDimensionIndex, outputCurveAttributes, outputCurve);
            return curveValues;
        }

        protected double[] GetOutputArrayCurveOneDimensionalYArrayValues(TCurveOutEnum outputCurveType, int xDimensionIndex)
        {
            if (!OutputCurves.ContainsKey(outputCurveType))
            {
                throw new ArgumentException("The specified curve does not exist");
            }
            OutputCurveTypeDetailsAttribute outputCurveAttributes = GetOutCurveAttributes(outputCurveType);
            VerifyArrayCurve(outputCurveAttributes);
            ICurve outputCurve = OutputCurves[outputCurveType];
            double[] curveValues = GetArrayCurveOneDimensionalYArray(xDimensionIndex, outputCurveAttributes, outputCurve);
            return curveValues;
        }

        protected double[,] GetOutputArrayCurveTwoDimensionalArrayValues(TCurveOutEnum outputCurveType)
        {
            if (!OutputCurves.ContainsKey(outputCurveType))
            {
                throw new ArgumentException("The specified curve does not exist");
            }
            OutputCurveTypeDetailsAttribute outputCurveAttributes = GetOutCurveAttributes(outputCurveType);
            VerifyArrayCurve(outputCurveAttributes);
            ICurve outputCurve = OutputCurves[outputCurveType];
            double[,] curveValues = GetArrayCurveTwoDimensionalArray(outputCurveAttributes, outputCurve);
            return curveValues;
        }

        /// <summary>
        /// Reads the use flag from the inherited 1-based array at the enum's integer value.
        /// </summary>
        protected internal bool GetOutputCurveUse(TCurveOutEnum outputCurveType)
        {
            var outputCurveIndex = EnumHelper.GetValue(outputCurveType as Enum);
            var curveUse = get_OutCrvUse(outputCurveIndex);
            return curveUse;
        }

        protected internal void SetOutputCurveUse(TCurveOutEnum outputCurveType, bool use)
        {
            var outputCurveIndex = EnumHelper.GetValue(outputCurveType as Enum);
            set_OutCrvUse(outputCurveIndex, use);
        }

        /// <summary>
        /// Uses the reference curve recorded for this input during preparation, else the default
        /// from GetTVDForInputPressureGradient. A recorded entry with a null curve, or with a curve
        /// that has no measurement unit, gives false, NaN and type None. The value is read at the
        /// current iterator depth.
        /// </summary>
        protected bool GetTvdForInput(TCurveInEnum curveType, out double tvdValue, out DepthReferenceType tvdType, out Unit tvdUnit)
        {
            ICurve tvdReferenceCurve;
            if (InputTvdReferenceCurves.ContainsKey(curveType))
            {
                tvdReferenceCurve = InputTvdReferenceCurves[curveType];
                tvdType = InputTvdReferenceTypes[curveType];
            }
            else
            {
                if (GetTVDForInputPressureGradient(out tvdValue, out tvdUnit, out tvdType)) return true;
                return false;
            }

            if (tvdReferenceCurve == null || tvdReferenceCurve.MeasurementUnit == null)
            {
                tvdValue = double.NaN;
                tvdUnit = null;
                tvdType = DepthReferenceType.None;
                return false;
            }

            tvdUnit = tvdReferenceCurve.MeasurementUnit;
            tvdValue = Iterator.ValueByCurve[tvdReferenceCurve];
            return true;
        }

        /// <summary>
        /// Same choice as GetTvdForInput but returns the curve and type instead of a value, falling
        /// back to the overridable default.
        /// </summary>
        protected void GetTvdReferenceCurveForInput(TCurveInEnum curveType, out ICurve tvdReferenceCurve, out DepthReferenceType tvdReferenceType)
        {
            if (InputTvdReferenceCurves.ContainsKey(curveType))
            {
                tvdReferenceCurve = InputTvdReferenceCurves[curveType];
                tvdReferenceType = InputTvdReferenceTypes[curveType];
            }
            else
            {
                GetDefaultInputTvdReferenceCurve(out tvdReferenceCurve, out tvdReferenceType);
            }
        }


        /// <summary>
        /// The default TVD reference is the well's TVD curve; its type is MD when the well reports
        /// an MD curve and TVD otherwise.
        /// </summary>
        private void GetDefaultTvdReferenceCurve(out ICurve tvdReferenceCurve, out DepthReferenceType tvdReferenceType)
        {
            tvdReferenceCurve = LocalWell.TVDCurve;
            tvdReferenceType = LocalWell.IsMDCurve ? DepthReferenceType.MD : DepthReferenceType.TVD;
        }

        /// <summary>
        ///     Get TVD reference curve and type to use by default. Can be overridden if not the same as this base implementation.
        /// </summary>
        protected virtual void GetDefaultInputTvdReferenceCurve(out ICurve tvdReferenceCurve, out DepthReferenceType tvdReferenceType)
        {
            GetDefaultTvdReferenceCurve(out tvdReferenceCurve, out tvdReferenceType);
        }

        /// <summary>
        ///     Gets the default TVD reference curve and type to be used for gradient output curves before curves are calculated.
        ///     Can be overridden if not the same as this base implementation.
        /// </summary>
        protected virtual void GetDefaultOutputTvdReferenceCurve(out ICurve tvdReferenceCurve, out DepthReferenceType tvdReferenceType)
        {
            GetDefaultTvdReferenceCurve(out tvdReferenceCurve, out tvdReferenceType);
        }

        #endregion

        #region Db Save / Load

        /// <summary>
        ///     Attempts to load the parameter set from the VLF.
        /// </summary>
        public override void LoadFromDB(IDatabaseSession session)
        {
            // Reads the record written by SaveToDB in the same order: version text, zones and
            // parameters, input curve count and names, output curve count with name and use pairs,
            // then derived-class data. Any exception is caught and traced, so a failed load leaves
            // whatever zones were rebuilt before the failure.
            try
            {
                var projectManager = (IDatabaseAccess)ProjectManager.Instance;
                byte[] parameterSetData = projectManager.GetMiscObject(session, GetSaveObjectName());
                // When the primary object is missing and the well's version number is below a
                // fixed threshold, the older key ParameterSetFullName is tried instead.
                if (parameterSetData == null && LocalWell.WellVersion < 430002)
                {
                    // for older projects the parameter set full name was the name translated to the ZoneType + param setnumber + more for each zone.
                    parameterSetData = projectManager.GetMiscObject(session, ParameterSetFullName);
                }
                // With no stored data, a failed-to-load event is published and the zones are left
                // unchanged.
                if (parameterSetData != null)
                {
                    BinObject.TbinObj readObject = new BinObject.TbinObj();
                    readObject.SetObj(parameterSetData, parameterSetData.Length);

                    DeleteAllZones();
                    InitZones();
                    string versionString = "";
                    readObject.Get(ref versionString);
                    ReadParasInObj(readObject, false);
                    int inputCurvesCount = 0;
                    readObject.Get(ref inputCurvesCount);
                    // A count above 20000 is treated as corrupt data, and the load stops after the
                    // zones and parameters have already been replaced.
                    if (inputCurvesCount > 20000)
                    {
                        Trace.TraceInformation("Invalid {0} input curve count ({1}), abandoning load from DB", ParameterSetFullName, inputCurvesCount);
                        return;
                    }
                    // Every stored name is read to keep the stream aligned, but only indices
                    // within the enum's range are applied, and curves flagged unused get a blank
                    // name. The loop index is used as the enum value, so enum values are expected
                    // to run from 1 to the member count.
                    for (var index = 1; index <= inputCurvesCount; index++)
                    {
                        string curveName = ReadDataItem(readObject);
                        if (index <= InputCurveEnumValues.Count)
                        {
                            if (IsInputCurveInUse((TCurveInEnum)(object)index))
                            {
                                set_InCrvName(index, curveName);
                            }
                            else
                            {
                                set_InCrvName(index, EmptyCurveName);
                            }
                        }
                    }
                    int outputCurvesCount = 0;
                    readObject.Get(ref outputCurvesCount);
                    if (outputCurvesCount > 20000)
                    {
                        Trace.TraceInformation("Invalid {0} output curve count ({1}), abandoning load from DB", ParameterSetFullName, outputCurvesCount);
                        return;
                    }
                    for (var index = 1; index <= outputCurvesCount; index++)
                    {
                        string curveName = ReadDataItem(readObject);
                        // The use flag is stored as text; text that does not parse as a bool
                        // counts as true.
                        string useValue = ReadDataItem(readObject);
                        if (index <= OutputCurveEnumValues.Count)
                        {
                            if (IsOutputCurveInUse((TCurveOutEnum)(object)index))
                            {
                                set_OutCrvName(index, curveName);
                                bool useAsBool;
                                if (!bool.TryParse(useValue, out useAsBool))
                                {
                                    useAsBool = true;
                                }
                                set_OutCrvUse(index, useAsBool);
                            }
                            else
                            {
                                set_OutCrvName(index, EmptyCurveName);
                                set_OutCrvUse(index, false);
                            }
                        }
                    }

                    // Derived classes read their extra data last and receive the version text read
                    // at the start.
                    LoadMiscellaneousData(readObject, versionString);
                }
                else
                {
                    ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<ParameterSetFailedToLoadAsDataMissingFromDatabaseEvent>().Publish(new InterpEventArgs(this, true));
                }
            }
            catch (Exception e)
            {
                var errorMessage = String.Format("Error loading from database for well number {1}: \n{0}",
                    e.Message, LocalWell.DatabaseNumber);
                Trace.TraceError(errorMessage);
            }
        }


        /// <summary>
        ///     Attempts to save the parameter set to the VLF.
        /// </summary>
        public override void SaveToDB(IDatabaseSession session)
        {
            // Builds the binary record in the order LoadFromDB reads it and hands it to the
            // project manager with the default depth unit. A false result or any exception is
            // caught and traced rather than reported to the caller.
            try
            {
                // Get the object data.
                BinObject.TbinObj writeObject = new BinObject.TbinObj();
                writeObject.Put(VersionText);

                // Write zones and parameters
                StoreParasInObj(writeObject);


                // Write input curve names
                writeObject.Put(InputCurveEnumValues.Count);
                for (var index = 1; index <= InputCurveEnumValues.Count; index++)
                {
                    // Unused curves are written as blank names so the number of slots still
                    // matches the enum count.
                    if (IsInputCurveInUse((TCurveInEnum)(object)index))
                    {
                        writeObject.Put(get_InCrvName(index));
                    }
                    else
                    {
                        writeObject.Put(EmptyCurveName);
                    }
                }

                // Write output curve names and usage details
                writeObject.Put(OutputCurveEnumValues.Count);
                for (var index = 1; index <= OutputCurveEnumValues.Count; index++)
                {
                    if (IsOutputCurveInUse((TCurveOutEnum)(object)index))
                    {
                        writeObject.Put(get_OutCrvName(index));
                        writeObject.Put(get_OutCrvUse(index).ToString());
                    }
                    else
                    {
                        writeObject.Put(EmptyCurveName);
                        writeObject.Put(false);
                    }
                }

                SaveMiscellaneousData(writeObject);

                // The write position after the last Put is the record size in bytes; the buffer is
                // sized to it before the data is copied out.
                int objectSize = writeObject.GetPos();
                byte[] parameterSetData = new byte[objectSize];
                writeObject.GetObj(ref objectSize, ref parameterSetData);

                /* Write to database */
                var projectManager = (IDatabaseAccess)ProjectManager.Instance;

                if (
                    !projectManager.SetZoneSet(session, GetSaveObjectName(), objectSize, parameterSetData,
                        LocalWell.DefaultCurveSet.DepthCurve.Units, LocalWell.ZoneSetManager as IZoneSetDuplicator))
                {
                    writeObject.Free();
                    throw new ApplicationException();
                }
            }

            catch (Exception e)
            {
                var errorMessage = String.Format("Error writing to database for well number {1}: \n{0}",
                    e.Message, LocalWell.DatabaseNumber);
                Trace.TraceError(errorMessage);
            }
        }

        /// <summary>
        /// Hooks that write and read extra data after the curve sections; a derived class must read
        /// in the same order it writes.
        /// </summary>
        protected virtual void SaveMiscellaneousData(BinObject.TbinObj dataObj) { }
        protected virtual void LoadMiscellaneousData(BinObject.TbinObj readObject, string versionString) { }


        /// <summary>
        /// Reads one array cell at the current depth and turns -999 into NaN.
        /// </summary>
        private double GetArrayCurveIndividualValue(int xDimensionIndex, int yDimensionIndex, ICurve arrayCurve)
        {
            double curveValue = Iterator.ArrayValueByCurve[arrayCurve, xDimensionIndex, yDimensionIndex];
            return NullToNan(curveValue);
        }

        /// <summary>
        /// Throws for missing attributes or for a non-array curve type, before any array access.
        /// </summary>
        private static void VerifyArrayCurve(CurveTypeDetailsAttribute details)
        {
            if (details == null)
            {
                throw new ArgumentException("The specified curve type does not have an associated attributes object");
            }
            if (!details.IsArray)
            {
                throw new ArgumentException("The specified curve is not an array curve");
            }
        }

        /// <summary>
        /// Collects XDimension values at x = 1 to XDimension for the given y; a null curve gives
        /// null.
        /// </summary>
        private double[] GetArrayCurveOneDimensionalXArray(int yDimensionIndex, CurveTypeDetailsAttribute attributeDetails, ICurve arrayCurve)
        {
            VerifyArrayCurve(attributeDetails);
            if (arrayCurve != null)
            {
                double[] curveValues = new double[attributeDetails.XDimension];
                for (int xIndex = 1; xIndex <= attributeDetails.XDimension; xIndex++)
                {
                    curveValues[xIndex - 1] = NullToNan(Iterator.ArrayValueByCurve[arrayCurve, xIndex, yDimensionIndex]);
                }
                return curveValues;
            }
            return null;
        }

        private double[] GetArrayCurveOneDimensionalYArray(int xDimensionIndex, CurveTypeDetailsAttribute attributeDetails, ICurve arrayCurve)
        {
            VerifyArrayCurve(attributeDetails);
            if (arrayCurve == null)
            {
                return null;
            }
            double[] curveValues = new double[attributeDetails.YDimension];
            for (int yIndex = 1; yIndex <= attributeDetails.YDimension; yIndex++)
            {
                curveValues[yIndex - 1] = NullToNan(Iterator.ArrayValueByCurve[arrayCurve, xDimensionIndex, yIndex]);
            }
            return curveValues;
        }

        /// <summary>
        /// Unlike the one-dimensional readers it does not verify the attributes itself; its callers
        /// do that first.
        /// </summary>
        private double[,] GetArrayCurveTwoDimensionalArray(CurveTypeDetailsAttribute attributeDetails, ICurve arrayCurve)
        {
            if (arrayCurve != null)
            {
                double[,] curveValues = new double[attributeDetails.XDimension, attributeDetails.YDimension];
                for (int xIndex = 1; xIndex <= attributeDetails.XDimension; xIndex++)
                {
                    for (int yIndex = 1; yIndex <= attributeDetails.YDimension; yIndex++)
                    {
                        curveValues[xIndex - 1, yIndex - 1] = NullToNan(Iterator.ArrayValueByCurve[arrayCurve, xIndex, yIndex]);
                    }
                }
                return curveValues;
            }
            return null;
        }

        #endregion

        #region Save and Load of Parameter set functions

        /// <summary>
        /// Writes every subsection.
        /// </summary>
        public override void WriteParaSet(string filePath)
        {
            WriteParaSet(filePath, null);
        }

        /// <summary>
        /// Forces the '.set' extension, so 'zones.txt' becomes 'zones.set'. It then writes header,
        /// input curves, output curves, derived options and zones in the order ReadParaSet reads
        /// them. A refresh event follows a successful write. Failures are shown only when ShowError
        /// is set and are not rethrown.
        /// </summary>
        public override void WriteParaSet(string filePath, Enum subSection)
        {
            filePath = Path.ChangeExtension(filePath, parameterSetFileExtension);
            try
            {
                using (StreamWriter writer = ParameterSetFileWriter.CreateFileWriter(filePath))
                {
                    ParameterSetFileWriter.WriteParameterSetFileHeader(writer, subSection);
                    ParameterSetFileWriter.WriteInputCurvesToFile(writer, subSection);
                    ParameterSetFileWriter.WriteOutputCurvesToFile(writer, subSection);
                    WriteOptionsToFile(writer, subSection);
                    ParameterSetFileWriter.WriteZones(writer, subSection);
                }

                // Force a reload so that updated parameters are loaded
                var message = new WellEventArgs(LocalWell);
                ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DBRefreshEvent>().Publish(message);
            }
            catch (Exception e)
            {
                if (ShowError)
                {
                    var errorMessage = String.Format("Error writing Parameter set: {1}{0}{1} ", e.Message,
                        Environment.NewLine);
                    MessageBox.Show(errorMessage, "Parameter Set Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Hook for derived options, written between the output curves and the zones.
        /// </summary>
        protected virtual void WriteOptionsToFile(StreamWriter fileWriter, Enum subSection)
        { }

        public override Boolean ReadParaSet(string filePath)
        {
            return ReadParaSet(filePath, null);
        }

        /// <summary>
        /// Asks the user before overwriting, even when ShowError is off, and returns false on No.
        /// The header is validated before zones are deleted, so a rejected header leaves the
        /// existing zones intact. Any error makes the method return false, with the message shown
        /// only when ShowError is set.
        /// </summary>
        public override bool ReadParaSet(string filePath, Enum subSection)
        {
            bool successfulLoad = true;
            var warningMessage = String.Format("Loading the selected Parameter Set file will overwrite all Zones in {0}, are you certain you wish to proceed?",
                DisplayName);
            var dialogResult = MessageBox.Show(warningMessage, "Overwrite Existing Zones?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dialogResult == System.Windows.Forms.DialogResult.No)
            {
                return false;
            }

            try
            {
                using (TextReader reader = ParameterSetFileReader.CreateFileReader(filePath))
                {
                    ParameterSetFileReader.ValidateParameterSetFileHeader(reader, subSection);
                    DeleteAllZones();
                    InitZones();
                    ParameterSetFileReader.ReadInputCurvesFromFile(reader);
                    ParameterSetFileReader.ReadOutputCurvesFromFile(reader);
                    ReadOptionsFromFile(reader);
                    ParameterSetFileReader.ReadZones(reader, false);
                    // Listeners hear about the change only after every section has been read.
                    var loadMessage = new InterpEventArgs(this, true);
                    ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<ParameterSetChangedEvent>().Publish(loadMessage);
                }
            }
            catch (Exception e)
            {
                // need to ensure we have a zone or we would fail in Grids later
                if (ZoneCount == 0)
                {
                    int newZoneNumber = 0;
                    NewZone(ref newZoneNumber);
                }
                if (ShowError)
                {
                    var errorMessage = String.Format("Error reading Parameter set: {0}{1}{0}{0}Parameters and options may be in an invalid state",
                        Environment.NewLine, e.Message);
                    MessageBox.Show(errorMessage, "Parameter Set Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                successfulLoad = false;
            }
            return successfulLoad;
        }

        /// <summary>
        /// Hook for derived options, read at the same point where WriteOptionsToFile writes them.
        /// </summary>
        protected virtual void ReadOptionsFromFile(TextReader fileReader) { }


        #endregion Save and Load of Parameter set functions

        #region Curve Validation (CurveValidation.cs)

        /// <summary>
        /// Overridable entry that by default runs the settings-only check.
        /// </summary>
        public virtual bool CheckInput(InterpSettings settings, ref bool yesToAll)
        {
            return CheckInput(settings);
        }

        /// <summary>
        /// Checks if the selected curves and parameters are valid for this type of interpretation before calculation.
        /// </summary>
        /// <returns>True if things look ok, false if not.</returns>
        protected bool CheckInput(InterpSettings settings)
        {
            return CheckInput(settings, null);
        }

        /// <summary>
        /// Validation runs when settings are null or ask for it; otherwise the method returns true
        /// without preparing anything. An empty zone set fails at once without a message. On
        /// success the audit history for the subsection is recorded, which relies on the output
        /// curves just prepared.
        /// </summary>
        public virtual bool CheckInput(InterpSettings settings, IMessageBoxWithShowDetails showMessageWithDetailsForm)
        {
            if (settings == null || settings.IsValidationRequired)
            {
                // If there are no zones then we cannot validate this thing
                if (ZoneCount == 0)
                {
                    return false;
                }

                var subSection = GetSettingsSubSection(settings);

                var valid = PrepareCurvesAndParams(subSection, ShowError, showMessageWithDetailsForm);
                if (!valid)
                {
                    return false;
                }

                RecordAuditHistory(subSection);
            }

            return true;
        }

        /// <summary>
        /// Gets and validates the curves and parameters for the interpretation. The validation prepares the curves so they are available. This includes validating if curves in the wells exist and are the expected type.
        /// In addition to the standard real parameters, "curve as parameter" values are also checked for existence and type. Functionality assumes no curves and parameters are initially selected so validations
        /// are not required.
        /// </summary>
        /// <param name="subSection">Subsection of the interpretation to prepare, or null to prepare all subsections.</param>
        /// <param name="displayError">True to allow display of an error messages, false otherise.</param>
        /// <returns>True if the curve and parameter validation are successful, false otherwise.</returns>
        protected virtual bool PrepareCurvesAndParams(Enum subSection, bool displayError, IMessageBoxWithShowDetails showMessageWithDetailsForm)
        {
            // Handle weird case where ZoneCount is 0 or condition where we are looking at single zone
            bool prepareAllSections = subSection == null;
            string errorMessage = string.Empty;
            string extendedErrorMessage = string.Empty;
            var zoneCountIsZero = false;

            // If we have not loaded the well do it now
            if (!LocalWell.IsLoaded)
            {
                // Curves must be loaded before their names can be resolved and their values read.
                LocalWell.LoadDataFromDB();
            }

            if (GetZnLength() == 0)
            {
                zoneCountIsZero = true;
                errorMessage = "No zones have been defined";
            }

            // Clear the curve iterator. We need to recreate it basically each time
            // we attempt to do anything in the over all process
            foreach (ICurve outCurve in Iterator.Curves)
            {
                Iterator.Remove(outCurve);
            }


            // Stops at the first failing stage, in the order zone check, curves, parameters,
            // derived data. Each stage writes its own errorMessage, and the well identity is
            // prefixed only when the message is shown.
            if (zoneCountIsZero || !PrepareCurves(prepareAllSections, subSection, ref errorMessage, ref extendedErrorMessage)
                || !PrepareParameters(prepareAllSections, subSection, ref errorMessage)
                || !ValidateMiscellaneousData(prepareAllSections, subSection, ref errorMessage))
            {
                if (displayError)
                {
                    if (DispWellIdentityWithError)
                    {
                        errorMessage = string.Format("Well : {0}{1}{2}", LocalWell.Identity.IndexedExtendedPwi,
                            Environment.NewLine, errorMessage);
                    }
                    ShowValidationErrorMessage(subSection, errorMessage, extendedErrorMessage, showMessageWithDetailsForm);
                }
                return false;
            }
            // On success, a details form left open by an earlier failure is closed.
            if (showMessageWithDetailsForm != null && showMessageWithDetailsForm.Visible)
            {
                showMessageWithDetailsForm.Close();
            }
            return true;
        }

        /// <summary>
        /// Uses a plain message box when there are no extended details or no details form;
        /// otherwise it updates a form that is already visible or opens it with both messages.
        /// </summary>
        private void ShowValidationErrorMessage(Enum subSection, string errorMessage, string extendedErrorMessage, IMessageBoxWithShowDetails showMessageWithDetailsForm)
        {
            var caption = GetValidationErrorMessageBoxCaption(subSection);

            if (String.IsNullOrWhiteSpace(extendedErrorMessage) || showMessageWithDetailsForm == null)
            {
                MessageBox.Show(errorMessage, caption);
                return;
            }

            if (showMessageWithDetailsForm.Visible)
            {
                showMessageWithDetailsForm.UpdateMessages(errorMessage, extendedErrorMessage);
            }
            else
            {
                showMessageWithDetailsForm.Show(errorMessage, extendedErrorMessage, caption);
            }

        }

        /// <summary>
        /// Gives, for example, 'Invalid Name Parameter Set (A,B)' for a subsection value with two
        /// flags described A and B; with no subsection the bracketed part is left out.
        /// </summary>
        private string GetValidationErrorMessageBoxCaption(Enum subSection)
        {
            StringBuilder captionBuilder = new StringBuilder();
            captionBuilder.AppendFormat("Invalid {0} Parameter Set", DisplayName);
            if (subSection != null)
            {
                captionBuilder.AppendFormat(" ({0})", String.Join(",", GetSectionEnumsAsList(subSection).Select(EnumHelper.GetDescription)));
            }
            return captionBuilder.ToString();
        }

        /// <summary>
        ///     Goes through the list of input curves required for the interpretations and ensures those curves actually exist.
        /// </summary>
        /// <param name="subSection">Subsection to validate curves for.</param>
        /// <param name="requiredInputCurves">Input curves that are required.</param>
        /// <param name="errorMessage">Any error message to display if the validationo fails.</param>
        /// <param name="additionalErrorMessageDetails">Any extended error message to display if the validationo fails.</param>
        /// <returns>True if validation successful, false otherwise. Will also list the curves that are missing in the input set</returns>        
        protected virtual bool PrepareInputCurves(Enum subSection, List<TCurveInEnum> requiredInputCurves, ref string errorMessage, ref string additionalErrorMessageDetails)
        {
            // All three maps are rebuilt from scratch on each preparation, which also keeps the
            // Add calls below from meeting keys from an earlier run.
            InputCurves.Clear();
            InputTvdReferenceCurves.Clear();
            InputTvdReferenceTypes.Clear();
            foreach (var inputCurveEnumValue in requiredInputCurves)
            {
                TCurveInEnum curveType = inputCurveEnumValue;
                ICurve inputCurve;
                // curveType is passed by ref because validation may substitute an alternative
                // input, and the substitute is what gets stored. A valid optional input with no
                // curve yields null and is skipped.
                if (ValidateInputCurve(subSection, ref curveType, true, out inputCurve, ref errorMessage, ref additionalErrorMessageDetails))
                {
                    if (inputCurve != null && !InputCurves.ContainsKey(curveType))
                    {
                        InputCurves.Add(curveType, inputCurve);
                        Iterator.Add(inputCurve);
                        var inputCurveUnit = GetInputCurveUnitObject(curveType, inputCurve);
                        // Only inputs whose resolved unit is a pressure gradient need a TVD
                        // reference, and only when the curve names one with a type other than
                        // None. That reference curve is also put on the iterator so its values
                        // follow the depth.
                        if (inputCurveUnit != null && inputCurveUnit.Category.CategoryType == UnitCatalogue.UnitCategories.PressureGradient)
                        {
                            if (inputCurve.TvdRefCurve != null)
                            {
                                DepthReferenceType refCurveType = inputCurve.TvdRefCurveType;
                                if (refCurveType != DepthReferenceType.None)
                                {
                                    InputTvdReferenceCurves.Add(curveType, inputCurve.TvdRefCurve);
                                    InputTvdReferenceTypes.Add(curveType, refCurveType);
                                    Iterator.Add(inputCurve.TvdRefCurve);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The first invalid input stops preparation; its messages are already set.
                    return false;
                }
            }

            

            return true;
        }

        /// <summary>
        /// Overload for callers that do not need the extended error text.
        /// </summary>
        protected bool ValidateInputCurve(Enum subSection, ref TCurveInEnum curveType, bool searchAlternatives, out ICurve inputCurve, ref string errorMessage)
        {
            string additionalErrorMessage = string.Empty;
            return ValidateInputCurve(subSection, ref curveType, searchAlternatives, out inputCurve, ref errorMessage, ref additionalErrorMessage);
        }

        /// <summary>
        /// A blank name passes when the curve is optional; otherwise alternatives are tried when
        /// allowed and declared, and it fails if none fits. A named curve passes when found in the
        /// well, or when optional even if not found, in which case the curve is null. Alternatives
        /// are tried with searchAlternatives false, so an alternative's own alternatives are not
        /// followed. Each failure sets a message naming the mandatory subsections, plus extended
        /// details from the dependency collection.
        /// </summary>
        protected bool ValidateInputCurve(Enum subSection, ref TCurveInEnum curveType, bool searchAlternatives, out ICurve inputCurve, ref string errorMessage, ref string extendedErrorMessage)
        {
            string curveName = GetInputCurveName(curveType);
            InputCurveTypeDetailsAttribute attributes = GetInCurveAttributes(curveType);
            InputCurveOptionalityAttribute optionalityAttributes = GetInCurveOptionalityAttributes(curveType);

            bool hasOptionalAttributes = optionalityAttributes != null;

            string mandatorySubSectionsText = string.Join(",", GetMandatorySubSections(attributes, optionalityAttributes).Select(EnumHelper.GetDescription));
            bool curveOptional = IsInputCurveOptional(curveType, subSection);
            inputCurve = null;
            if (String.IsNullOrWhiteSpace(curveName))
            {
                if (curveOptional)
                {
                    return true;
                }
                if (searchAlternatives && hasOptionalAttributes && optionalityAttributes.HasAlternatives)
                {
                    if (ValidateAlternativeInputs(subSection, ref curveType, optionalityAttributes.AlternativeInputCurves, out inputCurve))
                    {
                        return true;
                    }
                    errorMessage = String.Format(
                        "'{0}' input curve is not specified for {1}.{2}Alternatives ({3}) are not specified or do not exist.",
                        attributes.Description, mandatorySubSectionsText, Environment.NewLine, GetAlternativesDescriptionList(optionalityAttributes));
                    extendedErrorMessage = CreateInputCurveValidationExtendedInfoErrorMessage(curveType);
                    return false;
                }
                errorMessage = String.Format("'{0}' input curve is not specified for {1}.",
                    attributes.Description, mandatorySubSectionsText);
                extendedErrorMessage = CreateInputCurveValidationExtendedInfoErrorMessage(curveType);
                return false;
            }
            inputCurve = LocalWell.FindCurve(curveName, true);
            if (inputCurve != null || curveOptional)
            {
                return true;
            }
            if (searchAlternatives && hasOptionalAttributes && optionalityAttributes.HasAlternatives)
            {
                if (ValidateAlternativeInputs(subSection, ref curveType, optionalityAttributes.AlternativeInputCurves, out inputCurve))
                {
                    return true;
                }
                errorMessage = String.Format(
                    "'{0}' input curve '{1}' does not exist for {2}.{3}Alternatives ({4}) are not specified or do not exist.",
                    attributes.Description, curveName, mandatorySubSectionsText, Environment.NewLine,
                    GetAlternativesDescriptionList(optionalityAttributes));
                extendedErrorMessage = CreateInputCurveValidationExtendedInfoErrorMessage(curveType);
                return false;
            }
            errorMessage = String.Format("'{0}' input curve '{1}' does not exist for {2}", attributes.Description, curveName,
                mandatorySubSectionsText);
            extendedErrorMessage = CreateInputCurveValidationExtendedInfoErrorMessage(curveType);
            return false;
        }

        /// <summary>
        /// Mandatory subsections are the curve's subsections minus its optional ones, found by
        /// subtracting flag values: subsections 7 (flags 1, 2 and 4) minus optional 2 gives 5, that
        /// is flags 1 and 4. The subtraction matches a set difference only when the optional flags
        /// are a subset of the curve's flags.
        /// </summary>
        private List<Enum> GetMandatorySubSections(InputCurveTypeDetailsAttribute curveDetails, InputCurveOptionalityAttribute optionalityAttributes)
        {
            // We select either the no optional subsections if there is this type of attribute, otherwise just use the straight subsections
            Enum mandatorySubSections = null;
            if (optionalityAttributes != null && optionalityAttributes.OptionalSubSections != null)
            {
                var intValue = EnumHelper.GetValue(curveDetails.SubSections) - EnumHelper.GetValue(optionalityAttributes.OptionalSubSections);
                mandatorySubSections = GetSections(intValue);
            } else {
                mandatorySubSections = curveDetails.SubSections;
            }
            return GetSectionEnumsAsList(mandatorySubSections);
        }

        /// <summary>
        /// Lists the descriptions of switched-on output curves that depend on the input, leaving
        /// out those a derived class excludes. If none of them is switched on, the result is empty
        /// even though the heading was appended, because noTransgressions stays false.
        /// </summary>
        private string CreateInputCurveValidationExtendedInfoErrorMessage(TCurveInEnum inputCurveType)
        {
            var noTransgressions = false;

            var erroneousCurveInputInfo = new StringBuilder();

            var outputCurveDependencies = CurveDependencies.FindOutputsUsingInput(inputCurveType);
            var outputCurveDependenciesExceptionsList = GetInputCurveDependenciesToExcludeFromValidationErrorMessage();
            outputCurveDependencies.RemoveAll((outputCurveDependency => outputCurveDependenciesExceptionsList.Contains(outputCurveDependency)));
            if (outputCurveDependencies.Count > 0)
            {
                erroneousCurveInputInfo.Append("Switch off the creation of output curves and change all parameters using the following models:");
                foreach (TCurveOutEnum outputCurveDependency in outputCurveDependencies.Where(GetOutputCurveUse))
                {
                    noTransgressions = true;
                    var attributes = GetOutCurveAttributes(outputCurveDependency);
                    erroneousCurveInputInfo.AppendFormat("{0}{1}", Environment.NewLine, attributes.Description);
                }
            }

            return !noTransgressions ? string.Empty : erroneousCurveInputInfo.ToString();
        }

        /// <summary>
        /// Hook returning outputs to leave out of that list; the base excludes nothing.
        /// </summary>
        protected virtual List<TCurveOutEnum> GetInputCurveDependenciesToExcludeFromValidationErrorMessage()
        {
            List<TCurveOutEnum> inputCurveDependenciesToIgnore = new List<TCurveOutEnum>();
            return inputCurveDependenciesToIgnore;
        }

        /// <summary>
        /// Tries the alternatives in declared order and stops at the first valid one, writing its
        /// type back through curveType. Error text from the alternatives is discarded. An optional
        /// alternative with no name counts as valid, with a null curve.
        /// </summary>
        private bool ValidateAlternativeInputs(Enum subSection, ref TCurveInEnum curveType, List<Enum> alternativeInputCurves, out ICurve inputCurve)
        {
            inputCurve = null;
            string alternativeErrorMessage = string.Empty;
            foreach (Enum alternativeCurveType in alternativeInputCurves)
            {
                TCurveInEnum alternativeCurveTypeCasted = (TCurveInEnum)(object)alternativeCurveType;
                if (ValidateInputCurve(subSection, ref alternativeCurveTypeCasted, false, out inputCurve, ref alternativeErrorMessage))
                {
                    curveType = alternativeCurveTypeCasted;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Scans zone numbers 1 to 1000, skipping zones not in use, and checks each parameter that
        /// belongs to the subsection, or all of them when preparing all sections. It returns false
        /// at the first problem with errorMessage set. The TVD maps are cleared first so each zone
        /// and parameter key is added at most once.
        /// </summary>
        protected bool PrepareParameters(bool prepareAllSections, Enum subSection, ref string errorMessage)
        {
            ParamTvdReferenceCurves.Clear();
            ParamTvdReferenceTypes.Clear();
            // Validate the parameters in each of the active zones.
            for (var zoneIndex = 1; zoneIndex <= 1000; zoneIndex++)
            {
                if (!ZnTrue[zoneIndex])
                {
                    continue;
                }
                foreach (var paramEnum in ParameterList.EnumValues)
                {
                    var attributes = ParameterList.GetAttributes(paramEnum);
                    string paramSubsectionText = String.Join(",", GetSectionEnumsAsList(attributes.SubSections).Select(EnumHelper.GetDescription));
                    if (!prepareAllSections && !attributes.IsUsedForSubSection(subSection)) continue;

                    var param = ParameterList.GetParam(zoneIndex, paramEnum);
                    if (param.ParameterType == ParameterType.VariesWithDepth)
                    {
                        // A depth-varying parameter must be allowed to take curves, and its curve
                        // must exist; no range checks apply to it.
                        if (!attributes.AllowCurves)
                        {
                            errorMessage = String.Format("Curves must not be selected for parameter '{0}' for {1}",
                                attributes.Description, paramSubsectionText);
                            return false;
                        }

                        // Make sure the curve in the cell actually exists
                        if (!ValidateAndPrepareCurveParameter(zoneIndex, paramEnum, param, attributes, out errorMessage))
                        {
                            return false;
                        }
                        continue;
                    }

                    if (param.ParameterType == ParameterType.String)
                    {
                        // Text is matched against the allowed values ignoring case in the current
                        // culture, so 'yes' matches 'Yes'; with no allowed list, any text passes.
                        if (attributes.AllowedStringValues != null && attributes.AllowedStringValues.Length > 0)
                        {
                            bool valueMatched = false;
                            foreach (var allowedValue in attributes.AllowedStringValues)
                            {
                                if (allowedValue.Equals(param.TextValue, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    valueMatched = true;
                                    break;
                                }
                            }
                            if (!valueMatched)
                            {
                                errorMessage = String.Format("'{0}' is not a valid value for parameter '{1}' for {2}",
                                    param.TextValue, attributes.Description, paramSubsectionText);
                                return false;
                            }
                        }
                    }
                    else if (param.ParameterType == ParameterType.Real)
                    {
                        var paramValue = param.NumericValue;

                        InputCurveUnitsAttribute unitAttrbutes = ParameterList.GetUnitAttributes(paramEnum);
                        var calcUnit = unitAttrbutes != null ? GetUnitSymbol(unitAttrbutes.CalculationUnit) : String.Empty;
                        // A NaN limit means no bound. With MinValue 0 and a value of -0.1 the
                        // check fails, and the message names the zone by number and display name.
                        if (!float.IsNaN(attributes.MinValue) && paramValue < attributes.MinValue)
                        {
                            errorMessage =
                                String.Format(
                                    "In zone ({0}) '{1}', parameter '{2}' is less than the minimum allowable value of {3:0.##} {4} for {5}.",
                                    zoneIndex, GetZn_ZeroBased(zoneIndex - 1).DisplayName, attributes.Name,
                                    attributes.MinValue, calcUnit, paramSubsectionText);
                            return false;
                        }
                        if (!float.IsNaN(attributes.MaxValue) && paramValue > attributes.MaxValue)
                        {
                            errorMessage =
                                String.Format(
                                    "In zone ({0}) '{1}', parameter '{2}' is greater than the maximum allowable value of {3:0.##} {4} for {5}.",
                                    zoneIndex, GetZn_ZeroBased(zoneIndex - 1).DisplayName, attributes.Name,
                                    attributes.MaxValue, calcUnit, paramSubsectionText);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        ///     Validate and prepare a generic parameter curve which is stored in one of the parameters, e.g. - permeability
        ///     locator
        /// </summary>
        private bool ValidateAndPrepareCurveParameter(int zoneIndex, TParamEnum parameterType, IParameter param,
            ParameterTypeDetailsAttribute attributes, out string errorMessage)
        {
            // Fails for a blank or unknown curve name. A found curve is put on the iterator so
            // GetParameterNumericValue can read it at each depth. A pressure-gradient curve with a
            // reference TVD curve also records that curve for this zone and parameter and puts it
            // on the iterator.
            string paramCurveName = param.CurveNameValue;
            if (String.IsNullOrWhiteSpace(paramCurveName))
            {
                errorMessage = String.Format("'{0}' parameter curve is not specified.", attributes.Description);
                return false;
            }
            ICurve paramCurve = LocalWell.FindCurve(paramCurveName, true);
            if (paramCurve == null)
            {
                errorMessage = String.Format("'{0}' parameter curve '{1}' does not exist.", attributes.Description, paramCurveName);
                return false;
            }
            Iterator.Add(paramCurve);
            InputCurveUnitsAttribute unitAttrbutes = ParameterList.GetUnitAttributes(parameterType);
            Unit curveUnits = GetInputCurveUnitObject(paramCurve, unitAttrbutes);

            if (curveUnits != null && curveUnits.Category.CategoryType == UnitCatalogue.UnitCategories.PressureGradient)
            {
                DepthReferenceType refCurveType = paramCurve.TvdRefCurveType;
                if (refCurveType != DepthReferenceType.None && paramCurve.TvdRefCurve != null)
                {
                    var parameterKey = new Tuple<int, TParamEnum>(zoneIndex, parameterType);
                    ParamTvdReferenceCurves.Add(parameterKey, paramCurve.TvdRefCurve);
                    ParamTvdReferenceTypes.Add(parameterKey, refCurveType);
                    Iterator.Add(paramCurve.TvdRefCurve);
                }
            }
            errorMessage = "";
            return true;
        }

        /// <summary>
        ///     Gets the curve name, curve set and units to use for an output curve.
        /// </summary>
        /// <param name="curveType"></param>
        /// <param name="curveDetails"></param>
        /// <param name="curveName"></param>
        /// <param name="curveSet"></param>
        /// <param name="curveUnits"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        protected bool GetOutputCurveDetails(TCurveOutEnum curveType,
            OutputCurveTypeDetailsAttribute curveDetails,
            out string curveName, out ICurveSet curveSet, out string curveUnits, ref string errorMessage)
        {
            // Splits the stored full name into curve name and curve set name. An empty set name
            // means the well's default set, while a named set must exist. Units come from
            // GetOutputCurveUnits, which can depend on inputs; PrepareCurves prepares the inputs
            // before the outputs.
            string fullName = GetOutputCurveName(curveType);
            string mandatorySubSectionsText = string.Join(",", GetSectionEnumsAsList(curveDetails.SubSections).Select(EnumHelper.GetDescription));
            curveName = null;
            curveSet = null;
            curveUnits = null;
            if (!CurveUtils.GetCurveName(fullName, out curveName))
            {
                errorMessage = String.Format("'{0}' output curve name '{1}' is invalid for {2}",
                    curveDetails.Description, fullName, mandatorySubSectionsText);
                return false;
            }
            string curveSetName;
            if (!CurveUtils.GetCurveSetName(fullName, out curveSetName))
            {
                errorMessage = String.Format("'{0}' output set name is invalid for {1}", curveDetails.Description,
                    mandatorySubSectionsText);
                return false;
            }
            if (curveSetName == String.Empty)
            {
                curveSet = LocalWell.DefaultCurveSet;
            }
            else if (!CurveUtils.FindCurveSet(LocalWell, fullName, out curveSet))
            {
                errorMessage = String.Format("'{0}' output set name is invalid for {1}", curveDetails.Description,
                    mandatorySubSectionsText);
                return false;
            }
            curveUnits = GetOutputCurveUnits(curveDetails);
            return true;
        }

        /// <summary>
        ///     Prepares a required output curve, creating it in the well if needed.
        /// </summary>
        /// <param name="requiredOutputCurve">Output curve to prepare.</param>
        /// <param name="referenceCurveAssigned">Whether the iterator reference curve set has been assigned.</param>
        /// <param name="workingSetAssigned">Whether the output working set has been assigned.</param>
        /// <param name="errorMessage">Any error message to display if the validation fails.</param>
        /// <returns>True if validation successful, false otherwise.</returns>
        protected bool PrepareOutputCurve(TCurveOutEnum requiredOutputCurve, ref bool referenceCurveAssigned, ref bool workingSetAssigned, ref string errorMessage)
        {
            // Validates the name, finds or creates the curve in its set (as an array curve when
            // the attributes say so) and registers it on the iterator. A locked curve fails. A
            // gradient output gets the default output TVD reference before any values exist.
            ICurve outGradientTvdRefCurve = null;
            DepthReferenceType outGradientRefCurveType = DepthReferenceType.None;
            OutputCurveTypeDetailsAttribute curveDetails = GetOutCurveAttributes(requiredOutputCurve);
            string mandatorySubSectionsText = string.Join(",", GetSectionEnumsAsList(curveDetails.SubSections).Select(EnumHelper.GetDescription));

            string curveName;
            ICurveSet curveSet;
            string curveUnits;
            if (!GetOutputCurveDetails(requiredOutputCurve, curveDetails, out curveName, out curveSet, out curveUnits,
                ref errorMessage))
            {
                return false;
            }
            string curveNameValidationMessage;
            if (!CurveUtils.ValidateCurveName(curveName, out curveNameValidationMessage))
            {
                errorMessage = String.Format("'{0}' output curve name '{1}' is invalid for {2}.{3}{4}",
                    curveDetails.Description,
                    curveName, mandatorySubSectionsText, Environment.NewLine, curveNameValidationMessage);
                return false;
            }
            // The two ref flags carry across calls, so only the first prepared output sets the
            // iterator's reference set and depth curve, and the well's output working set when the
            // well supports it.
            if (!referenceCurveAssigned)
            {
                Iterator.SetReferenceCurveSet(curveSet);
                Iterator.Add(curveSet.DepthCurve);
                referenceCurveAssigned = true;
            }
            ICurve outputCurve;
            if (curveDetails.IsArray)
            {
                outputCurve = CurveUtils.FindOrCreateArrayCurve(curveSet, curveName, curveUnits, curveDetails.Description,
                    curveDetails.XDimension, curveDetails.YDimension, false);
            }
            else
            {
                outputCurve = CurveUtils.FindOrCreateCurve(curveSet, curveName, curveUnits, curveDetails.Description);
            }

            if (!workingSetAssigned)
            {
                var localIWell = LocalWell as IWellInternal;
                if (localIWell != null)
                {
                    localIWell.SetOutWorkingSet(outputCurve.ID);
                    workingSetAssigned = true;
                }
            }

            if (outputCurve.Locked)
            {
                errorMessage = String.Format("'{0}' output curve name '{1}' is locked for {2}.{3}{4}",
                    curveDetails.Description,
                    curveName, mandatorySubSectionsText, Environment.NewLine, curveNameValidationMessage);
                return false;
            }
            // The curve type is set from the attributes even when the curve already existed.
            outputCurve.CurveType = curveDetails.CurveType;

            if (curveDetails.IsGradientOutput)
            {
                if (outGradientTvdRefCurve == null)
                {
                    // We create an output curve of gradient type, we need to grab/predict beforehand what the reference curve will be
                    GetDefaultOutputTvdReferenceCurve(out outGradientTvdRefCurve, out outGradientRefCurveType);
                }
                outputCurve.TvdRefCurve = outGradientTvdRefCurve;
                outputCurve.TvdRefCurveType = outGradientRefCurveType;
            }
            OutputCurves.Add(requiredOutputCurve, outputCurve);
            Iterator.Add(outputCurve);
            return true;
        }

        /// <summary>
        /// Clears the previous outputs, then prepares the required ones in list order and stops at
        /// the first failure.
        /// </summary>
        protected virtual bool PrepareOutputCurves(List<TCurveOutEnum> requiredOutputCurves, ref string errorMessage)
        {
            bool referenceCurveAssigned = false;
            bool workingSetAssigned = false;
            OutputCurves.Clear();
            foreach (var requiredOutputCurve in requiredOutputCurves)
            {
                if (!PrepareOutputCurve(requiredOutputCurve, ref referenceCurveAssigned, ref workingSetAssigned, ref errorMessage))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Hardcoded units come from the attribute. Copied units come from the named input only if
        /// that input was prepared this run. Anything else gives an empty unit string.
        /// </summary>
        protected string GetOutputCurveUnits(OutputCurveTypeDetailsAttribute curveDetails)
        {
            string curveUnits = "";
            if (curveDetails.UnitsOrigin == UnitsOrigin.SpecifiedHardcoded)
            {
                curveUnits = curveDetails.CurveUnits;
            }
            else if (curveDetails.UnitsOrigin == UnitsOrigin.CopyFromInputCurve)
            {
                if (curveDetails.UnitsInputCurve != null)
                {
                    var unitInputCurveIndex = curveDetails.UnitsInputCurve as Enum;
                    // The attribute stores the input as Enum; its integer value is cast to this
                    // interpretation's input enum.
                    TCurveInEnum unitInputCurve = (TCurveInEnum)(object)EnumHelper.GetValue(unitInputCurveIndex);
                    if (InputCurves.ContainsKey(unitInputCurve))
                    {
                        curveUnits = InputCurves[unitInputCurve].Units;
                    }
                }
            }
            return curveUnits;
        }

        /// <summary>
        ///     Prepares the input and output curves for the calculation. This includes ensuring output curves are created etc.
        /// </summary>
        /// <param name="prepareAllSections"></param>
        /// <param name="subSection"></param>
        /// <param name="errorMessage"></param>
        /// <param name="extendedErrorMessage"></param>
        /// <returns></returns>
        private bool PrepareCurves(bool prepareAllSections, Enum subSection, ref string errorMessage, ref string extendedErrorMessage)
        {
            // Create the curve dependencies and process them before inputs and outputs
            CreateCurveDependencies();

            var requiredInputCurves = new List<TCurveInEnum>();
            var requiredOutputCurves = new List<TCurveOutEnum>();

            // Initialize the calculation of the output curve result map so that we do not waste
            // time calculating things that have already been calculated
            CalculateOutputs.Clear();
            foreach (var curveType in OutputCurveEnumValues)
            {
                CalculateOutputs.Add(curveType, false);
            }

            // Go through the set list of output curves and append the input curve requirements to the list
            // Identify the output curves which are going to need to be dependencies
            foreach (var curveType in OutputCurveEnumValues)
            {
                OutputCurveTypeDetailsAttribute curveDetails = GetOutCurveAttributes(curveType);
                if (!prepareAllSections && !curveDetails.IsUsedForSubSection(subSection))
                {
                    continue;
                }

                // Only outputs that are switched on are required. Each marks itself and the
                // outputs it uses for calculation, and its inputs are merged without duplicates.
                // Outputs used only as dependencies are flagged in CalculateOutputs but are not
                // prepared as curves here.
                var curveUse = GetOutputCurveUse(curveType);
                if (curveUse)
                {
                    requiredOutputCurves.Add(curveType);
                    CalculateOutputs[curveType] = true;

                    List<TCurveInEnum> usedInputs = CurveDependencies.FindInputsUsedByCurve(curveType);
                    List<TCurveOutEnum> usedOutputs = CurveDependencies.FindOutputsUsedByCurve(curveType);
                    foreach (TCurveOutEnum output in usedOutputs)
                    {
                        CalculateOutputs[output] = true;
                    }
                    requiredInputCurves = requiredInputCurves.Union(usedInputs).ToList();
                }
            }
            // Inputs are prepared before outputs because output units may be copied from inputs.
            return PrepareInputCurves(subSection, requiredInputCurves, ref errorMessage, ref extendedErrorMessage) &&
                   PrepareOutputCurves(requiredOutputCurves, ref errorMessage);
        }

        /// <summary>
        /// Hook where derived classes register dependencies; PrepareCurves calls it on every
        /// preparation.
        /// </summary>
        protected virtual void CreateCurveDependencies()
        {
        }

        /// <summary>
        /// Hook for extra checks after curves and parameters; returning false reports errorMessage
        /// like the other stages.
        /// </summary>
        protected virtual bool ValidateMiscellaneousData(bool prepareAllSections, Enum subSection, ref string errorMessage)
        {
            return true;
        }

        /// <summary>
        ///     Sets all output curves to nulls based on the passed settings or all output curves if settings provided is null.
        /// </summary>
        protected void NullResultCurves(InterpSettings settings)
        {
            // We null the curves off if is an output curve, and the subsection matches what we are looking for, or we are doing
            // them all.
            var subSection = GetSettingsSubSection(settings);
            // An output is nulled only if it is in the subsection (or no subsection is given),
            // switched on and already prepared; outputs not yet prepared are skipped.
            foreach (var curveType in OutputCurveEnumValues)
            {
                var attributes = GetOutCurveAttributes(curveType);
                if ((subSection != null) && (!attributes.IsUsedForSubSection(subSection)))
                {
                    continue;
                }

                var curveIndex = EnumHelper.GetValue(curveType as Enum);
                if (!get_OutCrvUse(curveIndex) || !OutputCurves.ContainsKey(curveType))
                {
                    continue;
                }

                var outputCurve = OutputCurves[curveType];
                if (outputCurve != null)
                {
                    outputCurve.NullCurve();
                }
            }
        }

        #endregion

        #region Calculation and related functions

        /// <summary>
        /// Drops the per-run unit and parameter-curve caches, prepares curves and parameters
        /// without showing errors, and only then runs the base initialization.
        /// </summary>
        public virtual bool InitializeCalculations(InterpSettings settings)
        {
            inputCurveUnitConversion.Clear();
            inputParameterCurveCache.Clear();
            if (!PrepareCurvesAndParams(GetSettingsSubSection(settings), false, null))
            {
                return false;
            }
            return base.InitializeCalculations();
        }


        /// <summary>
        /// Moves the iterator to the zone top and calls performCalc once per depth step until the
        /// depth passes the zone bottom or the data ends, then publishes a recalculated event. It
        /// returns true whenever it completes.
        /// </summary>
        protected bool Calculate(PerformCalculation performCalc, InterpSettings settings, int zone)
        {
            bool moreCurveDataRemains;
            for (moreCurveDataRemains = Iterator.MoveToDepth(Zn[zone].TopDepth, false);
                Iterator.Depth <= Zn[zone].BottomDepth && moreCurveDataRemains != false;
                moreCurveDataRemains = Iterator.MoveNext())
            {
                performCalc(settings, Iterator.Depth, zone, Iterator.Index);
            }

            var evtMessage = new InterpEventArgs(this, GetSettingsSubSection(settings), Zn[zone], true);
            ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<ParameterSetRecalculatedEvent>().Publish(evtMessage);

            return true;
        }

        /// <summary>
        ///     Expects the calculations to have been initialized before being called.
        /// </summary>
        /// <param name="performCalc"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        protected bool Calculate(PerformCalculation performCalc, InterpSettings settings)
        {
            // Optionally nulls the outputs first, then runs each active zone numbered 1 to 1000.
            // Because of the && short-circuit, once a zone returns false no later zone is
            // calculated.
            var calculationSucceeded = true;
            if (NullResultBeforeCalc)
            {
                NullResultCurves(settings);
            }

            for (int zoneNumber = 1; zoneNumber <= 1000; zoneNumber++)
            {
                if (ZnTrue[zoneNumber])
                {
                    calculationSucceeded = calculationSucceeded && Calculate(performCalc, settings, zoneNumber);
                }
            }

            return calculationSucceeded;
        }

        protected virtual void PostCalculationProcessing(InterpSettings settings, IEnumerable<IZone> zones) { }

        /// <summary>
        /// Runs one zone between InitializeCalculations and FinalizeCalculations. The finally block
        /// finalizes even when the calculation throws, and a failed finalization turns the result
        /// false.
        /// </summary>
        public bool Calculate(InterpSettings settings, IZone zone)
        {
            if (zone == null || !CanRun())
            {
                return false;
            }

            var initializationSucceeded = InitializeCalculations(settings);
            if (!initializationSucceeded)
            {
                return false;
            }

            var calculationSucceeded = true;
            try
            {
                calculationSucceeded = CalculateInternal(settings, zone);

                PostCalculationProcessing(settings, Enumerable.Repeat(zone, 1));
            }
            finally
            {
                if (!FinalizeCalculations())
                {
                    calculationSucceeded = false;
                }
            }

            return calculationSucceeded;
        }

        /// <summary>
        /// Base entry without settings; null settings means no subsection.
        /// </summary>
        protected override bool CalculateInternal(IZone zone)
        {
            return CalculateInternal(null, zone);
        }

        /// <summary>
        /// Null entries in zones are skipped. After the first zone returns false, &amp;&amp; stops
        /// calling CalculateInternal for the rest, but post-processing still receives the full
        /// sequence.
        /// </summary>
        public bool Calculate(InterpSettings settings, IEnumerable<IZone> zones)
        {
            if (zones == null || !CanRun())
            {
                return false;
            }

            var initializationSucceeded = InitializeCalculations(settings);
            if (!initializationSucceeded)
            {
                return false;
            }

            var calculationSucceeded = true;
            try
            {
                foreach (var zone in zones)
                {
                    if (zone == null) continue;

                    calculationSucceeded = calculationSucceeded &&
                                              CalculateInternal(settings, zone);
                }
                PostCalculationProcessing(settings, zones);
            }
            finally
            {
                if (!FinalizeCalculations())
                {
                    calculationSucceeded = false;
                }
            }

            return calculationSucceeded;
        }

        /// <summary>
        /// Results are nulled before InitializeCalculations, so this acts on the output curves from
        /// the previous preparation. The per-zone results are not combined; only initialization and
        /// finalization decide the return value.
        /// </summary>
        public bool CalculateAllZones(InterpSettings settings)
        {
            if (!CanRun())
            {
                return false;
            }

            if (NullResultBeforeCalc)
            {
                NullResultCurves(settings);
            }

            var initializationSucceeded = InitializeCalculations(settings);
            if (!initializationSucceeded)
            {
                return false;
            }

            var calculationSucceeded = true;
            try
            {
                var zoneList = Zones;
                foreach (var zone in zoneList)
                {
                    CalculateInternal(settings, zone);
                }
                PostCalculationProcessing(settings, zoneList);
            }
            finally
            {
                if (!FinalizeCalculations())
                {
                    calculationSucceeded = false;
                }
            }

            return calculationSucceeded;
        }

        /// <summary>
        /// Declines when manual recalculation is set. The parameter's index is looked up first;
        /// ParaChangeCalculate runs only when a parameter is given, while
        /// PreCalculateParameterChange runs in every case with that index.
        /// </summary>
        public bool CalculateZone(InterpSettings settings, IZone zone, IParameter parameter)
        {
            if (zone == null || !CanRun() || ManuallyReCalculate) return false;

            var initializationSucceeded = InitializeCalculations(settings);
            if (!initializationSucceeded)
            {
                return false;
            }

            var calculationSucceeded = true;
            try
            {
                var parameterIndex = GetParameterIndex(zone, parameter);
                if (parameter != null)
                {
                    ParaChangeCalculate(zone.ZoneIndex, parameterIndex);
                }
                PreCalculateParameterChange(zone, parameterIndex);
                calculationSucceeded = CalculateInternal(settings, zone);

                PostCalculationProcessing(settings, Enumerable.Repeat(zone, 1));
            }
            finally
            {
                if (!FinalizeCalculations())
                {
                    calculationSucceeded = false;
                }
            }

            return calculationSucceeded;
        }

        #endregion

        #region Copy

        /// <summary>
        /// Copies only between instances of the same generic base with identical enum types;
        /// otherwise it optionally warns and copies nothing. After the base copy, derived data
        /// follows through CopyMiscellaneousData.
        /// </summary>
        public override void CopyParamSet(Interp cpySet, bool dispMess)
        {
            if (!(cpySet is InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum>))
            {
                if (dispMess)
                {
                    MessageBox.Show(String.Format("{0} parameters cannot be copied to a {1} parameter set", cpySet.DisplayName, DisplayName),
                        "Cannot copy parameter set");
                }
                return;
            }
            base.CopyParamSet(cpySet, dispMess);

            CopyMiscellaneousData(cpySet as InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum>, dispMess);
        }

        /// <summary>
        /// Without a subsection this is the full copy. With one, only curves and parameters whose
        /// subsections share a flag with it are copied, followed by links and derived data.
        /// </summary>
        public virtual void CopyParamSet(Interp copyFromZoneSet, InterpSettings settings, bool displayMessage = true)
        {
            var subsection = GetSettingsSubSection(settings);
            if (subsection == null)
            {
                CopyParamSet(copyFromZoneSet, displayMessage);
                return;
            }

            if (!(copyFromZoneSet is InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum>))
            {
                if (displayMessage)
                {
                    MessageBox.Show(
                        String.Format("{0} parameters cannot be copied to a {1} parameter set",
                            copyFromZoneSet.DisplayName, DisplayName),
                        "Cannot copy parameter set");
                }
                return;
            }

            CopyInputCurves(copyFromZoneSet, subsection);
            CopyOutputCurves(copyFromZoneSet, subsection);
            CopyParameters(copyFromZoneSet, subsection);
            CopyLinks(copyFromZoneSet);

            CopyMiscellaneousData(copyFromZoneSet as InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum>, displayMessage);
        }

        /// <summary>
        /// Links are recreated only when both sets belong to the same active well and CanLink
        /// reports that other links may be copied and that this set is a link set. Negative entries
        /// in the source link list are skipped.
        /// </summary>
        private void CopyLinks(Interp copySet)
        {
            bool canCopyOtherLinks = false;
            bool iAmALinkSet = false;
            bool canCreateSelfLink = (ActiveWell == copySet.ActiveWell) && CanLink(copySet.ParaSetNum, ref canCopyOtherLinks, ref iAmALinkSet);
            canCreateSelfLink = canCreateSelfLink && canCopyOtherLinks && iAmALinkSet;

            int otherNumLinks = copySet.NumLinks;
            if (canCreateSelfLink && otherNumLinks > 0)
            {
                for (int linkIndex = 0; linkIndex < copySet.LinkInterp.Length; linkIndex++)
                {
                    if (copySet.LinkInterp[linkIndex] >= 0)
                    {
                        CreateLink(copySet.LinkInterp[linkIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Copies zone by zone for zones 1 to this set's ZoneCount, reading the same zone numbers
        /// from the source, so the source needs at least as many zones.
        /// </summary>
        private void CopyParameters(Interp copySet, Enum subsection)
        {
            foreach (var parameterType in ParameterList.EnumValues)
            {
                var paramAttributes = ParameterList.GetAttributes(parameterType);
                if (paramAttributes.SubSections != null && EnumHelper.HaveCommonFlag(subsection, paramAttributes.SubSections))
                {
                    for (var zoneIndex = 1; zoneIndex <= ZoneCount; zoneIndex++)
                    {
                        var parameter =
                            copySet.Zn[zoneIndex].Para[EnumHelper.GetValue(parameterType as Enum)] as IParameter;
                        switch (parameter.ParameterType)
                        {
                            case ParameterType.Bool:
                                SetParameter(zoneIndex, parameterType, parameter.BoolValue);
                                break;
                            case ParameterType.VariesWithDepth:
                                // A depth-varying parameter copies its curve name through the
                                // string setter and then takes back the Curve type.
                                ((InterpParameter)SetParameter(zoneIndex, parameterType, parameter.CurveNameValue)).PType = "Curve";
                                break;
                            case ParameterType.Real:
                                SetParameter(zoneIndex, parameterType, parameter.NumericValue);
                                break;
                            case ParameterType.String:
                                SetParameter(zoneIndex, parameterType, parameter.TextValue);
                                break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the name and use flag of each output that shares a subsection flag.
        /// </summary>
        private void CopyOutputCurves(Interp copySet, Enum subsection)
        {
            foreach (var curveType in OutputCurveEnumValues)
            {
                var curveAttributes = GetOutCurveAttributes(curveType);
                if (curveAttributes.SubSections != null &&
                    EnumHelper.HaveCommonFlag(subsection, curveAttributes.SubSections))
                {
                    SetOutputCurveName(curveType,
                        copySet.get_OutCrvName(EnumHelper.GetValue(curveType as Enum)));
                    SetOutputCurveUse(curveType,
                        copySet.get_OutCrvUse(EnumHelper.GetValue(curveType as Enum)));
                }
            }
        }

        /// <summary>
        /// Copies only names; input curves have no use flag.
        /// </summary>
        private void CopyInputCurves(Interp copySet, Enum subsection)
        {
            foreach (var curveType in InputCurveEnumValues)
            {
                var curveAttributes = GetInCurveAttributes(curveType);
                if (curveAttributes.SubSections != null && EnumHelper.HaveCommonFlag(subsection, curveAttributes.SubSections))
                {
                    SetInputCurveName(curveType, copySet.get_InCrvName(EnumHelper.GetValue(curveType as Enum)));
                }
            }

        }

        protected virtual void CopyMiscellaneousData(InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum> sourceInterp, bool displayErrors) { }

        #endregion

        #region Audit History

        /// <summary>
        /// Sends a begin marker to the well's audit handler so the events that follow are grouped
        /// under one run; EndAuditRun sends the closing marker.
        /// </summary>
        protected void BeginAuditRun(object interpClass, AuditEventType eventType)
        {
            string auditEventName = AuditingDecode.AuditEvent(eventType);

            var auditDescription = String.Format(auditBeginStringFormat, auditEventName);

            ((LocalWell as IAuditable)).SendEvent(new AuditEventArgs
                (interpClass, auditEventName, AuditEventType.BeginAuditRun, auditDescription));
        }

        protected void EndAuditRun(object interpClass, AuditEventType eventType)
        {
            string auditEventName = AuditingDecode.AuditEvent(eventType);
            var auditDescription = String.Format(auditEndStringFormat, auditEventName);

            ((LocalWell as IAuditable)).SendEvent(new AuditEventArgs
                (interpClass, auditEventName, AuditEventType.EndAuditRun, auditDescription));
        }

        /// <summary>
        /// Sends one event whose extra text is the full parameter report from
        /// CreateParameterAuditString. The event names theWell as its source but is sent through
        /// LocalWell's audit handler.
        /// </summary>
        public void LogCalculationRanEvent(Enum subSection, AuditEventType eventType, IWell theWell)
        {
            string auditEventName = AuditingDecode.AuditEvent(eventType);
            var auditDescription = String.Format(auditCalculationStringFormat, auditEventName);
            string auditParameters = CreateParameterAuditString(subSection, auditEventName);

            ((LocalWell as IAuditable)).SendEvent(new AuditEventArgs
                (theWell, theWell.DisplayName, eventType, auditDescription, auditParameters));
        }

        /// <summary>
        /// Does nothing when no audit logger service is registered.
        /// </summary>
        public void LogOutputCurveChangedEvent(ICurve outputCurve, AuditEventType eventType)
        {
            var auditLogger = ServiceContainer.GetService<IWellAuditLoggerService>();
            if (auditLogger == null) return;
            auditLogger.AddEvent(outputCurve, eventType);
        }

        /// <summary>
        /// The order is begin marker, calculation event, one changed event per switched-on output
        /// in the subsection, then end marker. OutputCurves is indexed directly, so this must
        /// follow a successful preparation that included those outputs.
        /// </summary>
        protected void RecordSectionAuditHistory(Enum subSection, AuditEventType auditEventType)
        {
            BeginAuditRun(this, auditEventType);
            LogCalculationRanEvent(subSection, auditEventType, LocalWell);

            foreach (var curveType in OutputCurveEnumValues)
            {
                OutputCurveTypeDetailsAttribute attributes = GetOutCurveAttributes(curveType);
                if (GetOutputCurveUse(curveType) && attributes.IsUsedForSubSection(subSection))
                {
                    LogOutputCurveChangedEvent(OutputCurves[curveType], auditEventType);
                }
            }
            EndAuditRun(this, auditEventType);
        }

        /// <summary>
        /// Builds the report: title, well, date and time, the input curves resolved this run, the
        /// switched-on output names, then for each active zone a heading and every parameter in the
        /// subsection. A null subsection includes everything.
        /// </summary>
        private string CreateParameterAuditString(Enum subSection, string calcName)
        {
            StringBuilder auditParametersString = new StringBuilder();
            auditParametersString.AppendFormat(paramsAuditTitleFormat, calcName.ToUpper()).AppendLine().AppendLine();
            auditParametersString.AppendFormat(paramsAuditWellFormat, LocalWell.DisplayName).AppendLine();
            auditParametersString.AppendFormat(paramsAuditDateFormat, DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString()).AppendLine().AppendLine();

            auditParametersString.AppendLine(paramsAuditInCurvesTitle);
            auditParametersString.AppendLine("------------");
            foreach (var inputCurveType in InputCurveEnumValues)
            {
                InputCurveTypeDetailsAttribute details = GetInCurveAttributes(inputCurveType);
                if (subSection != null && !details.IsUsedForSubSection(subSection))
                {
                    continue;
                }

                ICurve inputCurve = GetInputCurveObject(inputCurveType);
                string inputCurveName = inputCurve == null ? String.Empty : inputCurve.FullName;
                if (!String.IsNullOrWhiteSpace(inputCurveName))
                {
                    auditParametersString.AppendFormat(paramsAuditAlignedFormat, details.Description, inputCurveName).AppendLine();
                }
            }

            auditParametersString.AppendLine();
            auditParametersString.AppendLine(paramsAuditOutCurvesTitle);
            auditParametersString.AppendLine("-------------");
            foreach (var outputCurveType in OutputCurveEnumValues)
            {
                OutputCurveTypeDetailsAttribute details = GetOutCurveAttributes(outputCurveType);
                if (subSection != null && !details.IsUsedForSubSection(subSection))
                {
                    continue;
                }

                int curveIndex = EnumHelper.GetValue(outputCurveType as Enum);
                bool outputCurveInUse = get_OutCrvUse(curveIndex);
                if (!outputCurveInUse)
                {
                    continue;
                }
                string curveName = get_OutCrvName(curveIndex).Trim();
                auditParametersString.AppendFormat(paramsAuditAlignedFormat, details.Description, curveName).AppendLine();
            }
            auditParametersString.AppendLine();

            for (int zoneIndex = 1; zoneIndex <= 1000; zoneIndex++)
            {
                if (!ZnTrue[zoneIndex])
                {
                    continue;
                }

                // Add the zones
                InterpZone zone = Zn[zoneIndex];
                auditParametersString.AppendFormat(paramsAuditZoneTitleFormat, zone.Number,
                    zone.TopDepth, zone.Units, zone.BottomDepth, zone.Units).AppendLine();
                auditParametersString.AppendLine("-------------------------------------------------------------------------");

                // Add the parameters
                IParameter parameter;
                string parameterValue;
                foreach (var parameterType in ParameterList.EnumValues)
                {
                    parameter = ParameterList.GetParam(zoneIndex, parameterType);
                    var parameterDetails = ParameterList.GetAttributes(parameterType);
                    if (subSection != null && !parameterDetails.IsUsedForSubSection(subSection))
                    {
                        continue;
                    }

                    // Depth-varying parameters report their curve name; unknown types report a
                    // blank value.
                    switch (parameter.ParameterType)
                    {
                        case ParameterType.Bool:
                            parameterValue = parameter.BoolValue.ToString();
                            break;
                        case ParameterType.VariesWithDepth:
                            parameterValue = parameter.CurveNameValue;
                            break;
                        case ParameterType.Real:
                            parameterValue = parameter.NumericValue.ToString();
                            break;
                        case ParameterType.String:
                            parameterValue = parameter.TextValue;
                            break;
                        default:
                            parameterValue = String.Empty;
                            break;
                    }
                    auditParametersString.AppendFormat(paramsAuditAlignedFormat, parameterDetails.Description, parameterValue).AppendLine();
                }

                auditParametersString.AppendLine();
            }

            return auditParametersString.ToString();
        }

        #endregion

        #region  Print (IntrpGr.GridPrint, InterProces.AddParamsToStrings, InterpBase.CreateParamString, InterpBase.ParamCount)

        /// <summary>
        /// Prepares curves and parameters first without showing errors, so resolved input curve
        /// names are available; the report still prints if preparation fails. It prints input
        /// curves, output curves, then each zone's parameters, repeated per entry of
        /// subsectionsToPrint when no subsection is chosen.
        /// </summary>
        public virtual void PrintParams(InterpSettings settings, TextWriter writer, bool noHeader = false)
        {
            // for print no menu selection has been done we need to prepare curves and parameters as we are not coming in through zone validation
            InterpSettings localSettings = new InterpSettings();
            localSettings.SubSection = settings == null ? null: settings.SubSection;
            PrepareCurvesAndParams(localSettings.SubSection, false, null);

            if (!noHeader)
            {
                PrintHeader(writer, localSettings);
                writer.WriteLine();
            }
            PrintInputCurvesHeader(writer);

            if (!MultipleSubsectionsToPrint(localSettings))
            {
                PrintInputCurves(writer, localSettings);
            }
            else
            {
                foreach (var subsection in subsectionsToPrint)
                {
                    PrintSubsectionHeader(writer, subsection);
                    var inputCurveSettings = new InterpSettings {SubSection = subsection};
                    PrintInputCurves(writer, inputCurveSettings);
                    writer.WriteLine();
                }
            }
            writer.WriteLine();
            PrintOutputCurvesHeader(writer);
            if (!MultipleSubsectionsToPrint(localSettings))
            {
                PrintOutputCurves(writer, localSettings);
            }
            else
            {
                foreach (var subsection in subsectionsToPrint)
                {
                    PrintSubsectionHeader(writer, subsection);
                    var outputCurveSettings = new InterpSettings {SubSection = subsection};
                    PrintOutputCurves(writer, outputCurveSettings);
                    writer.WriteLine();
                }
            }

            // The zone name column is at least 10 wide, or the longest zone name plus 2.
            var zoneInfoWidth = 10;
            for (var zoneIndex = 1; zoneIndex <= ZoneCount; zoneIndex++)
            {
                zoneInfoWidth = Math.Max(Zn[zoneIndex].ZnName.Length + 2, zoneInfoWidth);
            }
            writer.WriteLine();

            const int zoneTopWidth = 2;
            // The top column width is the length of the default depth curve's bottom depth text
            // plus its unit text plus 2, so '3500.5' with 'm' gives 9.
            var topColumnWidth = LocalWell.DefaultCurveSet.DepthCurve.BottomDepth.ToString().Length +
                                 LocalWell.DefaultCurveSet.DepthCurve.Units.Length + zoneTopWidth;
            const int zonePrintingIndenting = 6;
            for (var zoneIndex = 1; zoneIndex <= ZoneCount; zoneIndex++)
            {
                PrintZoneHeader(writer, zoneIndex, zonePrintingIndenting, zoneInfoWidth, topColumnWidth);
                if (!MultipleSubsectionsToPrint(localSettings))
                {
                    PrintParametersForZone(ref writer, zoneIndex, localSettings, 2);
                }
                else
                {
                    foreach (var subsection in subsectionsToPrint)
                    {
                        writer.WriteLine();
                        PrintSubsectionHeader(writer, subsection);

                        var parameterSettings = new InterpSettings {SubSection = subsection};
                        PrintParametersForZone(ref writer, zoneIndex, parameterSettings, 2);
                    }
                    writer.WriteLine();
                }
            }

            writer.Flush();
        }

        /// <summary>
        /// The literal name 'Printer' selects a printer writer; any other name opens a file. A
        /// nonzero I/O result aborts with an optional error message; otherwise the writer is closed
        /// after printing even if printing throws.
        /// </summary>
        public virtual void PrintParams(InterpSettings settings, String fileName, bool noHeader = false)
        {
            IPrinterService printerService = ServiceContainer.GetService<IPrinterService>();
            TextWriter writer;
            if (fileName == "Printer")
            {
                writer = printerService.CreatePrinterWriter("Zone Set", false);
            }
            else
            {
                writer = DelphiFileRoutines.AssignAndRewriteFile(fileName);
            }
            if (DelphiFileRoutines.IOResult != 0)
            {
                if (writer != null)
                {
                    writer.Close();
                }
                string errorMessage = "Can not output Zones set file : file " + fileName;
                if (ShowError)
                {
                    ShowMessage(errorMessage, IPMessageBoxIcon.Error, IPMessageBoxButtons.OK);
                }
                return;
            }
            try
            {
                PrintParams(settings, writer : writer, noHeader : noHeader);
            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Per-subsection printing applies only when no subsection was chosen and a non-empty list
        /// is set.
        /// </summary>
        private bool MultipleSubsectionsToPrint(InterpSettings localSettings)
        {
            return (localSettings.SubSection == null && subsectionsToPrint != null && subsectionsToPrint.Count > 0);
        }

        /// <summary>
        /// Font style changes on the printer canvas bracket the line, so the heading prints bold
        /// when the writer targets the printer.
        /// </summary>
        private static void PrintSubsectionHeader(TextWriter writer, Enum subsection)
        {
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsBold;
            writer.WriteLine(EnumHelper.GetDescription(subsection));
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsClear;
        }

        /// <summary>
        /// Builds the label and value lists for the zone and fits as many columns as a 10 pt line
        /// allows.
        /// </summary>
        private void PrintParametersForZone(ref TextWriter writer, int zoneNumber, InterpSettings localSettings, int parameterFormattingCharacterCount)
        {
            List<string> parameterLabels, parameterValues;
            BuildZoneParameterTable(zoneNumber, localSettings, out parameterLabels, out parameterValues);
            int parameterColumnCount = FindColumnCount(parameterLabels.ToArray(), parameterValues.ToArray(), parameterFormattingCharacterCount, lineLength10ptCourier);
            DataDisplayFormatter.WriteTable(ref writer, parameterColumnCount, parameterLabels.ToArray(), parameterValues.ToArray());

        }

        /// <summary>
        /// Sets a 14 pt bold, underlined, fixed-pitch font for the title, then 10 pt bold for the
        /// well and date lines, and clears the style at the end.
        /// </summary>
        private void PrintHeader(TextWriter writer, InterpSettings settings)
        {
            Printer.Printer().Canvas.Font.Name = "Courier New";
            Printer.Printer().Canvas.Font.Size = 14;
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsBold | TFontStyles.fsUnderline;
            Printer.Printer().Canvas.Font.Pitch = TFontPitch.fpFixed;

            writer.WriteLine((("                  " + parameterSetTypeName + " " + DisplayName).PadRight(lineLength14ptCourier)));
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsBold;
            if (settings.SubSection != null)
            {
                writer.WriteLine("                  " + EnumHelper.GetDescription(settings.SubSection));
            }
            else
            {
                writer.WriteLine();
            }
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsBold;
            Printer.Printer().Canvas.Font.Size = 10;
            writer.WriteLine(String.Format("Well : {0}  ", LocalWell.Identity.WellName));
            writer.WriteLine(String.Format("Date :  {0}", DateTime.Now.ToString()));
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsClear;
        }

        private void PrintInputCurves(TextWriter writer, InterpSettings settings)
        {
            List<string> curveLabels, curveNames;
            BuildInputCurvePrintingLists(settings, out curveLabels, out curveNames);
            int columnCount = FindColumnCount(curveLabels.ToArray(), curveNames.ToArray(), 2, lineLength10ptCourier);
            DataDisplayFormatter.WriteTable(ref writer, columnCount, curveLabels.ToArray(), curveNames.ToArray());
        }

        /// <summary>
        /// Lists only inputs in the subsection that resolved to a curve during the last
        /// preparation.
        /// </summary>
        protected virtual void BuildInputCurvePrintingLists(InterpSettings settings, out List<string> inputCurveLabels , out List<string> inputCurveNames)
        {
            inputCurveLabels = new List<string>();
            inputCurveNames = new List<string>();
            foreach (var inputCurveType in InputCurveEnumValues)
            {
                InputCurveTypeDetailsAttribute attributes = GetInCurveAttributes(inputCurveType);
                if (settings.SubSection !=null && !attributes.IsUsedForSubSection(settings.SubSection))
                {
                    continue;
                }

                ICurve inputCurve = GetInputCurveObject(inputCurveType);
                string inputCurveName = inputCurve == null ? String.Empty : inputCurve.FullName;
                if (String.IsNullOrWhiteSpace(inputCurveName))
                {
                    continue;
                }
                inputCurveLabels.Add(attributes.Description);
                inputCurveNames.Add(inputCurveName);
            }

        }

        private static void PrintInputCurvesHeader(TextWriter writer)
        {
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsBold;
            writer.WriteLine(@"        Input Curves" + "\n");
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsClear;
            writer.WriteLine();
        }

        private void PrintOutputCurves(TextWriter writer, InterpSettings settings)
        {
            List<string> outputCurveLabels, outputCurveNames;
            BuildOutputPrintingLists(settings, out outputCurveLabels, out outputCurveNames);

            int columnCount = FindColumnCount(outputCurveLabels.ToArray(), outputCurveNames.ToArray(), 2, lineLength10ptCourier);
            DataDisplayFormatter.WriteTable(ref writer, columnCount, outputCurveLabels.ToArray(), outputCurveNames.ToArray());

        }

        /// <summary>
        /// Lists switched-on outputs in the subsection with their trimmed names, whether or not a
        /// curve exists yet.
        /// </summary>
        protected virtual void BuildOutputPrintingLists(InterpSettings settings, out List<string> outputCurveLabels,
            out List<string> outputCurveNames)
        {
            outputCurveLabels = new List<string>();
            outputCurveNames = new List<string>();
 
            foreach (var outputCurveType in _outputCurveEnumValues)
            {
                OutputCurveTypeDetailsAttribute attributes = GetOutCurveAttributes(outputCurveType);
                if ((settings.SubSection != null) && (!attributes.IsUsedForSubSection(settings.SubSection)))
                {
                    continue;
                }

                var curveIndex = EnumHelper.GetValue(outputCurveType as Enum);
                var outputCurveInUse = get_OutCrvUse(curveIndex);
                if (!outputCurveInUse)
                {
                    continue;
                }
                string curveName = get_OutCrvName(curveIndex).Trim();
                outputCurveLabels.Add(attributes.Description);
                outputCurveNames.Add(curveName);
            }
        }

        private static void PrintOutputCurvesHeader(TextWriter writer)
        {
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsBold;
            writer.WriteLine(@"        Output Curves" + "\n");
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsClear;
            writer.WriteLine();
        }

        /// <summary>
        /// zoneNumber starts at 1 and is converted for the zero-based accessor. Depths are
        /// formatted through the index-curve value converter service and followed by the default
        /// depth curve's unit.
        /// </summary>
        private void PrintZoneHeader(TextWriter writer, int zoneNumber, int zoneNumberFieldLength, int zoneNameFieldLength, int topDepthFieldLength)
        {
            int zoneIndex = zoneNumber - 1;
            PrintHorizontalLine(writer);
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsBold;
            string zoneNumberField = zoneNumber.ToString().PadRight(zoneNumberFieldLength);
            string zoneNameField = GetZn_ZeroBased(zoneIndex).ZnName.PadRight(zoneNameFieldLength);

            string topDepth = new FenleVexAPI().GetService<IIndexCurveValueConverter>().ToString(LocalWell, GetZn_ZeroBased(zoneIndex).Top, 2, false, false, false);
            string topDepthField = String.Format("{0} {1}",topDepth,LocalWell.DefaultCurveSet.DepthCurve.Units).PadRight(topDepthFieldLength);

            string bottomDepth = new FenleVexAPI().GetService<IIndexCurveValueConverter>().ToString(LocalWell, GetZn_ZeroBased(zoneIndex).Bottom, 2, false, false, false);
            string bottomDepthField = String.Format("{0} {1}", bottomDepth, LocalWell.DefaultCurveSet.DepthCurve.Units);
            writer.WriteLine("   Zone  " + "Name".PadRight(zoneNameFieldLength) + "Top".PadRight(topDepthFieldLength) +
                             "Bottom     ");
            string zoneInfoLine = String.Format("   {0}{1}{2}{3}", zoneNumberField, zoneNameField, topDepthField,
                bottomDepthField);
            writer.WriteLine(zoneInfoLine);
            PrintHorizontalLine(writer);
        }

        /// <summary>
        /// Draws a rule as a line of 90 underlined spaces at 10 pt, then restores the previous font
        /// size and clears the style.
        /// </summary>
        private static void PrintHorizontalLine(TextWriter writer)
        {
            int currentFontSize = Printer.Printer().Canvas.Font.Size;
            Printer.Printer().Canvas.Font.Size = 10;
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsBold | TFontStyles.fsUnderline;
            writer.WriteLine(String.Empty.PadRight(lineLength10ptCourier));
            Printer.Printer().Canvas.Font.Style = TFontStyles.fsClear;
            Printer.Printer().Canvas.Font.Size = currentFontSize;
        }

        /// <summary>
        /// Adds one row for each parameter in the subsection, in enum order.
        /// </summary>
        protected virtual void BuildZoneParameterTable(int zoneNumber, InterpSettings settings, out List<string> parameterLabels, out List<string> parameterValues)
        {
            parameterLabels = new List<string>();
            parameterValues = new List<string>();
            foreach (var parameterIndex in ParameterList.EnumValues)
            {
                ReadParameterIntoLists(zoneNumber, settings, parameterLabels, parameterValues, parameterIndex);
            }
        }

        /// <summary>
        /// A Real parameter with a curve number of 1 or more prints the curve name instead of the
        /// number; a depth-varying parameter prints its curve name.
        /// </summary>
        protected void ReadParameterIntoLists(int zoneNumber, InterpSettings settings, List<string> parameterLabels, List<string> parameterValues, TParamEnum parameterIndex)
        {
            IParameter parameter = ParameterList.GetParam(zoneNumber, parameterIndex);
            ParameterDetailsAttribute attributes = ParameterList.GetAttributes(parameterIndex);
            if (settings.SubSection != null && !attributes.IsUsedForSubSection(settings.SubSection))
            {
                return;
            }
            parameterLabels.Add(attributes.Description);
            switch (parameter.ParameterType)
            {
                case ParameterType.Bool:
                    parameterValues.Add(parameter.BoolValue.ToString());
                    break;
                case ParameterType.VariesWithDepth:
                    parameterValues.Add(parameter.CurveNameValue);
                    break;
                case ParameterType.Real:
                    if (parameter.CurveNumberValue < 1)
                    {
                        parameterValues.Add(parameter.NumericValue.ToString());
                    }
                    else
                    {
                        parameterValues.Add(parameter.CurveNameValue);
                    }
                    break;
                case ParameterType.String:
                    parameterValues.Add(parameter.TextValue);
                    break;
            }
        }
        
        /// <summary>
        /// Each column needs the longest label plus the longest value plus the formatting
        /// characters, and integer division gives how many fit. Labels of 20, values of 15 and 2
        /// formatting characters need 37, so a 90-character line holds 2 columns. Both arrays must
        /// be non-empty, since Max throws on an empty sequence, and the result is 0 when one column
        /// is wider than the line.
        /// </summary>
        private int FindColumnCount(string[] labels, string[] values, int formattingCharacterCount, int lineCharacterCount)
        {
            var largestLabelLength = labels.Max(label => label.Length);
            var largestValueLength = values.Max(value => value.Length);
            int totalStringSize = largestLabelLength + largestValueLength + formattingCharacterCount;
            return lineCharacterCount / totalStringSize;
        }
        #endregion

        #region Additional Protected Methods

        /// <summary>
        /// Registers that an output needs the listed inputs and outputs; PrepareCurves reads these
        /// entries to pick inputs and mark outputs to compute.
        /// </summary>
        protected void AddDependencyToCollection(TCurveOutEnum outputCurve, List<TCurveInEnum> usesInputs, List<TCurveOutEnum> usesOutputs)
        {
            CurveDependencies.AddDependency(outputCurve, usesInputs, usesOutputs);
        }

        protected void AddDependencyToCollection(TCurveOutEnum outputCurve, List<TCurveInEnum> usesInputs)
        {
            AddDependencyToCollection(outputCurve, usesInputs, new List<TCurveOutEnum>());
        }

        protected void AddDependencyToCollection(TCurveOutEnum outputCurve, List<TCurveOutEnum> usesOutputs)
        {
            AddDependencyToCollection(outputCurve, new List<TCurveInEnum>(), usesOutputs);
        }

        /// <summary>
        /// Adds the curve once, ignoring duplicates and a null list.
        /// </summary>
        protected void AddToOutputDependenciesList(List<TCurveOutEnum> dependenciesList, TCurveOutEnum curve)
        {
            if (dependenciesList != null)
            {
                if (!dependenciesList.Contains(curve))
                {
                    dependenciesList.Add(curve);
                }
            }
        }

        /// <summary>
        /// Generic form of the duplicate-free add, usable for input or output lists.
        /// </summary>
        protected void AddToDependenciesList<T>(List<T> dependenciesList, T curve)
        {
            if (dependenciesList != null)
            {
                if (!dependenciesList.Contains(curve))
                {
                    dependenciesList.Add(curve);
                }
            }
        }

        /// <summary>
        ///     Gets a symbol representing a unit.  This should be a string suitable for use in
        ///     part of a generated curve unit name.
        /// </summary>
        /// <param name="unit">Unit to process.</param>
        /// <returns>Unit test of that unit.</returns>
        protected virtual string GetUnitSymbol(Unit unit)
        {
            // Used in range error messages; an override can supply a different symbol.
            return unit.Symbol;
        }

        /// <summary>
        /// Null settings means no subsection, which most callers treat as all subsections.
        /// </summary>
        protected Enum GetSettingsSubSection(InterpSettings settings)
        {
            if (settings == null)
            {
                return null;
            }
            return settings.SubSection;
        }

        /// <summary>
        /// Checks to see if the specified input curve has been flagged as currently not being used.
        /// </summary>
        /// <returns>True if it is in use, false otherwise.</returns>
        protected virtual bool IsInputCurveInUse(TCurveInEnum enumValue)
        {
            // A curve is in use unless its enum value carries UnusedCurveAttribute; load and save
            // write blank names for unused curves.
            return !IsCurveEnumFlaggedAsUnused(enumValue as Enum);
        }

        /// <summary>
        /// Checks to see if the specified output curve has been flagged as currently not being used.
        /// </summary>
        /// <returns>True if it is in use, false otherwise.</returns>
        protected virtual bool IsOutputCurveInUse(TCurveOutEnum enumValue)
        {
            return !IsCurveEnumFlaggedAsUnused(enumValue as Enum);
        }

        private bool IsCurveEnumFlaggedAsUnused(Enum enumValue)
        {
            return (enumValue.GetAttributeOfType<UnusedCurveAttribute>() != null);
        }

        #endregion

        #region Static helpers

        /// <summary>
        ///     Used for output curves, takes the VLF representation of means not having a value for the curve and shoves
        ///     that into the double.NaN type object instead.
        ///     Specifically checks for "-999" which is the VLF way of marking something as having no value.
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>NULL if the value is not in the input, the value otherwise.</returns>
        private static double NanToNull(double value)
        {
            if (double.IsNaN(value))
            {
                value = CurveNullValue;
            }
            return value;
        }

        /// <summary>
        ///     Used for input curves takes the representation of "no value" in the VLF and turns that into
        ///     double.NaN which is a valid double value which is normal to have in .NET
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>NULL if the value is not in the input, the value otherwise.</returns>
        private static double NullToNan(double value)
        {
            // Equality is exact, so -999 becomes NaN while -999.5 is returned unchanged.
            if (value == CurveNullValue)
            {
                value = double.NaN;
            }
            return value;
        }

        /// <summary>
        /// Reads the next string and advances the reader, so calls must follow the order in which
        /// values were written.
        /// </summary>
        private static string ReadDataItem(BinObject.TbinObj readObject)
        {
            string dataItem = "";
            readObject.Get(ref dataItem);
            return dataItem;
        }

        #endregion Static helpers

        #region Logging

        /// <summary>
        ///     Writes the input curves to the log. Should only be called when creating new interpretations.
        /// </summary>
        public void LogInputCurves()
        {
            // Logs each input's attribute name with the 'curve_' prefix.
            foreach (var curveType in InputCurveEnumValues)
            {
                var attributes = GetInCurveAttributes(curveType);
                ServiceContainer.GetService<ILogService>().Log("curve_" + attributes.Name);
            }
        }

        /// <summary>
        ///     Writes the output curves to the log. Should only be called when creating new interpretations.
        /// </summary>
        public void LogOutputCurves()
        {
            // Logs each output's attribute name with the same 'curve_' prefix.
            foreach (var curveType in OutputCurveEnumValues)
            {
                var attributes = GetOutCurveAttributes(curveType);
                ServiceContainer.GetService<ILogService>().Log("curve_" + attributes.Name);
            }
        }

        /// <summary>
        ///     Writes the parameters to the log. Should only be called when creating new interpretations.
        /// </summary>
        public void LogParameters()
        {
            // Logs each parameter's attribute name with the 'param_' prefix.
            foreach (var paramType in ParameterList.EnumValues)
            {
                var attributes = ParameterList.GetAttributes(paramType);
                ServiceContainer.GetService<ILogService>().Log("param_" + attributes.Name);
            }
        }

        #endregion

        /// <summary>
        /// Per-depth calculation callback: Calculate passes the settings, the iterator's depth, the
        /// zone number and the iterator's index.
        /// </summary>
        public delegate bool PerformCalculation(InterpSettings settings, double depth, int zone, int depthIndex);
    }
}
