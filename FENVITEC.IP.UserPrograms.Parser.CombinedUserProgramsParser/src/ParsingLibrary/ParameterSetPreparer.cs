/*
 * Collects the curves, parameters and local variables of one program from one of three readers,
 * gives each item a translation format and a sanitized name, and arranges the items into the
 * groups exposed to callers. Each constructor fills the source lists, then calls SanitizeAllParams
 * and then SortParameterSetsIntoCodeCategories. Because of that order, the combined input and
 * output lists hold objects that are already sanitized. The PowerLog constructor first shows a
 * modal form whose ParameterList decides each input's category. Renames are recorded as readable
 * messages, and every list is handed out as the live object, not a copy.
 */
using System.Collections.Generic;
using FENVITEC.IP.UserPrograms.Parser.ParsingLibrary.ParameterFileCreation.Powerlog;
using System.Windows.Forms;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    /// <summary>
    /// Class to sanitize and sort the parameter sets for the parser
    /// (1) Takes in user input for renaming of files
    /// (2) Modifies parameters for reserved terms and formatting
    /// (3) Sorts parameters as they will be used in the code
    /// </summary>
    public class ParameterSetPreparer
    {
        #region Variables
        // Format strings
        private string myCurveTranslationFormat = "{0}(index)";
        /// <summary>
        /// Text and boolean parameters use "{0}()". Input curves, numeric parameters and output
        /// curves share "{0}(index)". Locals use the bare "{0}".
        /// </summary>
        private string myNonNumericParameterTranslationFormat = "{0}()";
        private string myLocalTranslationFormat = "{0}";
        // Storage parameters
        private IList<string> myCorrectionsMade = new List<string> { };
        /// <summary>
        /// This one list is passed to every Sanitize call in turn, so all six sets are sanitized
        /// against the same list and against whatever those calls leave in it.
        /// </summary>
        private IList<string> myRecognisedNames = new List<string> { };

        // List of generic input curve parameters
        private IList<GenericParameter> myInputCurves = new List<GenericParameter> { };
        private IList<GenericParameter> myOutputCurves = new List<GenericParameter> { };

        // List of generic input parameters sorted for code appearence
        private IList<GenericParameter> myNumericParameters = new List<GenericParameter> { };
        private IList<GenericParameter> myTextParameters = new List<GenericParameter> { };
        private IList<GenericParameter> myBooleanParameters = new List<GenericParameter> { };
        /// <summary>
        /// Filled by SortParameterSetsIntoCodeCategories with input curves, numeric, text and
        /// boolean parameters, in that order.
        /// </summary>
        private IList<GenericParameter> myInputParameters = new List<GenericParameter> { };
        private IList<GenericParameter> myOutputParameters = new List<GenericParameter> { };

        /// <summary>
        /// Every constructor replaces this with the reader's Locals list, so the empty list is only
        /// a default.
        /// </summary>
        private IList<GenericParameter> myLocalVariables = new List<GenericParameter> { };
        #endregion Variables

        #region Constructors
        // Constructors
        public ParameterSetPreparer(LoglanInfoFileReader infoFileReader, ParameterReader llsFileReader)
        {
            // Extract Curve Data from Lls file (cast from type)
            foreach (Parameter curve in infoFileReader.IpInputCurves)
            {
                // The Parameter loop variable converts each reader item explicitly, so an item
                // that is not a Parameter throws InvalidCastException before sanitization starts.
                // The items go into this object's own lists.
                myInputCurves.Add(curve);
            }
            foreach (Parameter param in infoFileReader.IpNumericParameters)
            {
                myNumericParameters.Add(param);
            }
            foreach (Parameter param in infoFileReader.IpTextParameters)
            {
                myTextParameters.Add(param);
            }
            foreach (Parameter param in infoFileReader.IpBooleanParameters)
            {
                myBooleanParameters.Add(param);
            }

            foreach (Parameter curve in infoFileReader.IpOutputCurves)
            {
                myOutputCurves.Add(curve);
            }
            // Shared with the reader rather than copied, so the sanitizing below works on the
            // reader's own list object and its parameters.
            myLocalVariables = llsFileReader.Locals;

            // Sanitize and Restructure
            SanitizeAllParams();
            SortParameterSetsIntoCodeCategories();
        }
        /// <summary>
        /// Numeric and text parameters stay as the empty field defaults here; the other four lists
        /// are the reader's own list objects.
        /// </summary>
        public ParameterSetPreparer(ParameterReader llsFileReader)
        {
            // Extract Curve Data from Lls file (cast from type)
            myInputCurves = llsFileReader.InputCurves;
            myBooleanParameters = llsFileReader.BooleanParameters;
            myOutputCurves = llsFileReader.Outputs;
            myLocalVariables = llsFileReader.Locals;

            // Sanitize and Restructure
            SanitizeAllParams();
            SortParameterSetsIntoCodeCategories();
        }
        public ParameterSetPreparer(PowerLogParametersReader pupReader)
        {
            // New empty lists, so that only the form's choices fill the four input categories;
            // outputs and locals come straight from the reader.
            myInputCurves = new List<GenericParameter> { };
            myBooleanParameters = new List<GenericParameter> { };
            myNumericParameters = new List<GenericParameter> { };
            myTextParameters = new List<GenericParameter> { };
            myOutputCurves = pupReader.GenericOutputs;
            myLocalVariables = pupReader.Locals;

            // Get input type and new name fomr user
            ParameterSetupForm parameterForm = new ParameterSetupForm(pupReader);
            // Blocks until the dialog closes. The dialog result is not checked, so the parameter
            // list is read however the user closed the form.
            parameterForm.ShowDialog();

            // Sort Parameters in types
            GenericParameter tempParameter;
            foreach(InputDataObject recordedParameter in parameterForm.ParameterList)
            {
                // This is the same GenericParameter object that the form row holds, so the IpType
                // set below is also visible through that row.
                tempParameter = recordedParameter.GenericObject;
                // Any other DataType value leaves the parameter out of every list, and so out of
                // sanitization and sorting.
                switch (recordedParameter.DataType)
                {
                    case InputDataType.Curve:
                        tempParameter.IpType = IpTypeEnum.inputCurve;
                        myInputCurves.Add(tempParameter);
                        break;
                    case InputDataType.NumericalParameter:
                        tempParameter.IpType = IpTypeEnum.numericalParameter;
                        myNumericParameters.Add(tempParameter);
                        break;
                    case InputDataType.BooleanParameter:
                        tempParameter.IpType = IpTypeEnum.booleanParameter;
                        myBooleanParameters.Add(tempParameter);
                        break;
                    case InputDataType.TextParameter:
                        tempParameter.IpType = IpTypeEnum.stringParameter;
                        myTextParameters.Add(tempParameter);
                        break;
                }
            } 

            // Sanitize the various inputs (sorting for the IP environment have already taken place)
            SanitizeAllParams();
            SortParameterSetsIntoCodeCategories();
        }
        #endregion Constructors

        #region Accessors
        // Provide information on parameter actions
        public IList<string> CorrectionsMade
        {
            // One message for each parameter whose SafeName differs from its Name, in the order
            // the sets are sanitized.
            get
            {
                return myCorrectionsMade;
            }
        }
        public IList<string> RecognisedNames
        {
            get
            {
                return myRecognisedNames;
            }
        }

        // Provide Sanitised Params to Parser
        public IList<GenericParameter> InputCurves
        {
            get
            {
                return myInputCurves;
            }
        }
        public IList<GenericParameter> OutputCurves
        {
            get
            {
                return myOutputCurves;
            }
        }
        public IList<GenericParameter> NumericParameters
        {
            get
            {
                return myNumericParameters;
            }
        }
        public IList<GenericParameter> TextParameters
        {
            get
            {
                return myTextParameters;
            }
        }
        public IList<GenericParameter> BooleanParameters
        {
            get
            {
                return myBooleanParameters;
            }
        }
        /// <summary>
        /// Empty until SortParameterSetsIntoCodeCategories has run, which every constructor does
        /// once.
        /// </summary>
        public IList<GenericParameter> InputParameters
        {
            get
            {
                return myInputParameters;
            }
        }
        public IList<GenericParameter> OutputParameters
        {
            get
            {
                return myOutputParameters;
            }
        }

        public IList<GenericParameter> LocalVariables
        {
            get
            {
                return myLocalVariables;
            }
        }
        #endregion Accessors

        #region Methods
        /// <summary>
        /// Support Functions
        /// (1) Sanitize Params Functions - sanitize and record changes
        /// (2) Sort params into output order
        /// </summary>

        // Support for Lls file extraction duties
        private void ExtractAllParamsFromLls(ParameterReader llsReader)
        {
            myInputCurves = llsReader.Inputs;
            myLocalVariables = llsReader.Locals;
            myOutputCurves = llsReader.Outputs;
        }

        // Support for managing sanitization of the various parameters
        private void SanitizeAllParams()
        {
            // Every set gets the same recognised-names list, in a fixed order: input curves,
            // numeric, text, boolean, output curves, then locals. That order also sets the order
            // of CorrectionsMade. Numeric parameters take the curve format, not the non-numeric
            // one.
            PrepareSingleParameterSet(myInputCurves, myCurveTranslationFormat, "Input Curve");
            PrepareSingleParameterSet(myNumericParameters, myCurveTranslationFormat, "Numerical Parameter");
            PrepareSingleParameterSet(myTextParameters, myNonNumericParameterTranslationFormat, "Text Parameter");
            PrepareSingleParameterSet(myBooleanParameters, myNonNumericParameterTranslationFormat, "Boolean Parameter");
            PrepareSingleParameterSet(myOutputCurves, myCurveTranslationFormat, "Output Curve");
            PrepareSingleParameterSet(myLocalVariables, myLocalTranslationFormat, "Local Variable");

        }
        private void PrepareSingleParameterSet(IList<GenericParameter> parameterSet, string translationFormat, string parameterType)
        {
            foreach(GenericParameter parameter in parameterSet)
            {
                // Overwrites any format the reader or the form gave the parameter.
                parameter.TranslationFormat = translationFormat;
                parameter.Sanitize(myRecognisedNames);
                // The string != operator compares ordinally and with case, so a change of case
                // alone also counts as a correction.
                if(parameter.Name != parameter.SafeName)
                {
                    myCorrectionsMade.Add(RecordParameterCorrection(parameter.Name, parameter.SafeName, parameterType));
                }

            }
        }
            
        private string RecordParameterCorrection(string originalName, string correctedName, string parameterType)
        {
            // Example: ("End", "End_", "Input Curve") gives: The Input Curve "End" was renamed to
            // "End_".
            return string.Format("The {0} \"{1}\" was renamed to \"{2}\"", parameterType, originalName, correctedName);
        }

        // Sorting parameters into type for easy handling
        private void SortParameterSetsIntoCodeCategories()
        {
            // Sort in IP Environment Claiming Order
            foreach(GenericParameter inputCurve in myInputCurves)
            {
                // Appends without clearing, so the combined lists are correct only if this runs
                // once per object, which each constructor does.
                myInputParameters.Add(inputCurve);
            }
            foreach (GenericParameter numericalParameter in myNumericParameters)
            {
                myInputParameters.Add(numericalParameter);
            }
            foreach (GenericParameter stringParameter in myTextParameters)
            {
                myInputParameters.Add(stringParameter);
            }
            foreach (GenericParameter booleanParameter in myBooleanParameters)
            {
                myInputParameters.Add(booleanParameter);
            }
            foreach (GenericParameter outputCurve in myOutputCurves)
            {
                // Output parameters hold only the output curves; local variables go into neither
                // combined list.
                myOutputParameters.Add(outputCurve);
            }
        }
        #endregion Methods

    }
}
