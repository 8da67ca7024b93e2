/*
 * Turns a proposed identifier into one that clashes with no reserved word of the VB language or
 * the IP environment, and with none of the accessor names generated for identifiers already in
 * use. The constructor fills the fixed word lists and format patterns once. SanitizeName then
 * builds a fresh restricted list from them plus the caller's existing names. It keeps appending
 * underscores to the proposal until the proposal is at least two characters long and equals none
 * of the restricted entries, ignoring case. No field changes after construction, so one instance
 * can serve many calls.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{

    /// <summary>
    /// Taking a list of names for new code/variables etc
    /// </summary>
    public class ParameterSanitizer
    {

        // Parameter sets for VB constructs
        private IList<string> myIPrestrictedWords;
        /// <summary>
        /// Only the bare call name is compared, so splitting the calls by parameter count does not
        /// change the check; both lists end up in the same restricted list.
        /// </summary>
        private IList<string> myIPrestrictedNoParamCalls;
        private IList<string> myIPrestrictedOneParamCalls;
        /// <summary>
        /// Compared without regard to case, so entries such as "nothing" and "Cbyte" block every
        /// casing of those words.
        /// </summary>
        private IList<string> myVBrestrictedWords;

        // Parameters sets for previous curve calls
        private IList<string> myExistingCurveCallsNoParamsFormats;
        /// <summary>
        /// Each format has one {0} slot, which GetRestrictedWords fills with every existing name.
        /// The split into no, one and multi parameter formats only decides the order in which
        /// entries are added, not whether they match.
        /// </summary>
        private IList<string> myExistingCurveCallsOneParamFormats;
        private IList<string> myExistingCurveCallsMultiParamsFormats;

        // Other information
        private System.StringComparison myStringComparison;

        // Constructors
        public ParameterSanitizer()
        {
            // Variable names reserved by Interactive Petrophysics environment
            myIPrestrictedWords = new List<string> { };
            // These are matched against the whole candidate, so "zoneNum" blocks "ZONENUM" but not
            // "zoneNum2".
            myIPrestrictedWords.Add("bottomIndex");
            myIPrestrictedWords.Add("IIntPet");
            myIPrestrictedWords.Add("topIndex");
            myIPrestrictedWords.Add("totZones");
            myIPrestrictedWords.Add("zoneNum");
            myIPrestrictedWords.Add("TopDepth");
            myIPrestrictedWords.Add("BottomDepth");
            myIPrestrictedWords.Add("TotalZones");
            myIPrestrictedWords.Add("ZoneNumber");
            myIPrestrictedWords.Add("Well_Company");
            myIPrestrictedWords.Add("Well_Field");
            myIPrestrictedWords.Add("Well_Name");

            // Call names reserved by IP environment
            myIPrestrictedNoParamCalls = new List<string> { };
            myIPrestrictedNoParamCalls.Add("Run");
            myIPrestrictedNoParamCalls.Add("New");
            myIPrestrictedOneParamCalls = new List<string> { };
            myIPrestrictedOneParamCalls.Add("Depth");
            myIPrestrictedOneParamCalls.Add("inArrayX");
            myIPrestrictedOneParamCalls.Add("inArrayY");
            myIPrestrictedOneParamCalls.Add("inputCurves");
            myIPrestrictedOneParamCalls.Add("inputParameters");
            myIPrestrictedOneParamCalls.Add("outArrayX");
            myIPrestrictedOneParamCalls.Add("outArrayY");
            myIPrestrictedOneParamCalls.Add("outputCurves");
            myIPrestrictedOneParamCalls.Add("parCnIn");
            myIPrestrictedOneParamCalls.Add("textInputParameters");
            myIPrestrictedOneParamCalls.Add("Read_Well_Attribute");
            myIPrestrictedOneParamCalls.Add("SetZone");
            myIPrestrictedOneParamCalls.Add("SetupIPProxy");

            // Call names for curve objects in IP environment
            myExistingCurveCallsOneParamFormats = new List<string> { };
            myExistingCurveCallsMultiParamsFormats = new List<string> { };
            myExistingCurveCallsNoParamsFormats = new List<string> { };
            // For an existing name GR these formats expand to GR, Array_GR, GR_Name, GR_Units,
            // GR_Comments, Save_GR_Comments, Save_GR, Array_GR_MaxX and Array_GR_MaxY, and a new
            // name may be none of them.
            myExistingCurveCallsOneParamFormats.Add("{0}");
            myExistingCurveCallsMultiParamsFormats.Add("Array_{0}");
            myExistingCurveCallsNoParamsFormats.Add("{0}_Name");
            myExistingCurveCallsNoParamsFormats.Add("{0}_Units");
            myExistingCurveCallsNoParamsFormats.Add("{0}_Comments");
            myExistingCurveCallsOneParamFormats.Add("Save_{0}_Comments");
            myExistingCurveCallsMultiParamsFormats.Add("Save_{0}");
            myExistingCurveCallsNoParamsFormats.Add("Array_{0}_MaxX");
            myExistingCurveCallsNoParamsFormats.Add("Array_{0}_MaxY");



            // VB10 Reserved words (existing words)
            myVBrestrictedWords = new List<string> { };
            myVBrestrictedWords.Add("AddHandler");
            myVBrestrictedWords.Add("AddressOf");
            myVBrestrictedWords.Add("Alias");
            myVBrestrictedWords.Add("And");
            myVBrestrictedWords.Add("AndAlso");
            myVBrestrictedWords.Add("Ansi");
            myVBrestrictedWords.Add("As");
            myVBrestrictedWords.Add("Assembly");
            myVBrestrictedWords.Add("Auto");
            myVBrestrictedWords.Add("Binary");
            myVBrestrictedWords.Add("Boolean");
            myVBrestrictedWords.Add("ByRef");
            myVBrestrictedWords.Add("Byte");
            myVBrestrictedWords.Add("ByVal");
            myVBrestrictedWords.Add("Call");
            myVBrestrictedWords.Add("Case");
            myVBrestrictedWords.Add("Catch");
            myVBrestrictedWords.Add("CBool");
            myVBrestrictedWords.Add("Cbyte");
            myVBrestrictedWords.Add("CChar");
            myVBrestrictedWords.Add("CDate");
            myVBrestrictedWords.Add("CDec");
            myVBrestrictedWords.Add("CDbl");
            myVBrestrictedWords.Add("Char");
            myVBrestrictedWords.Add("CInt");
            myVBrestrictedWords.Add("Class");
            myVBrestrictedWords.Add("CLng");
            myVBrestrictedWords.Add("CObj");
            myVBrestrictedWords.Add("Compare");
            myVBrestrictedWords.Add("Const");
            myVBrestrictedWords.Add("Continue");
            myVBrestrictedWords.Add("CSByte");
            myVBrestrictedWords.Add("CShort");
            myVBrestrictedWords.Add("CSng");
            myVBrestrictedWords.Add("CStr");
            myVBrestrictedWords.Add("CType");
            myVBrestrictedWords.Add("CUInt");
            myVBrestrictedWords.Add("CULng");
            myVBrestrictedWords.Add("CUShort");
            myVBrestrictedWords.Add("Custom");
            myVBrestrictedWords.Add("Date");
            myVBrestrictedWords.Add("Decimal");
            myVBrestrictedWords.Add("Declare");
            myVBrestrictedWords.Add("Default");
            myVBrestrictedWords.Add("Delegate");
            myVBrestrictedWords.Add("Dim");
            myVBrestrictedWords.Add("DirectCast");
            myVBrestrictedWords.Add("Do");
            myVBrestrictedWords.Add("Double");
            myVBrestrictedWords.Add("Each");
            myVBrestrictedWords.Add("Else");
            myVBrestrictedWords.Add("ElseIf");
            myVBrestrictedWords.Add("End");
            myVBrestrictedWords.Add("EndIf");
            myVBrestrictedWords.Add("Enum");
            myVBrestrictedWords.Add("Erase");
            myVBrestrictedWords.Add("Error");
            myVBrestrictedWords.Add("Event");
            myVBrestrictedWords.Add("Exit");
            myVBrestrictedWords.Add("Explicit");
            myVBrestrictedWords.Add("False");
            myVBrestrictedWords.Add("Finally");
            myVBrestrictedWords.Add("For");
            myVBrestrictedWords.Add("Friend");
            myVBrestrictedWords.Add("Function");
            myVBrestrictedWords.Add("Get");
            myVBrestrictedWords.Add("GetType");
            myVBrestrictedWords.Add("Global");
            myVBrestrictedWords.Add("GoSub");
            myVBrestrictedWords.Add("GoTo");
            myVBrestrictedWords.Add("Handles");
            myVBrestrictedWords.Add("If");
            myVBrestrictedWords.Add("Implements");
            myVBrestrictedWords.Add("Imports");
            myVBrestrictedWords.Add("In");
            myVBrestrictedWords.Add("Inherits");
            myVBrestrictedWords.Add("Integer");
            myVBrestrictedWords.Add("Interface");
            myVBrestrictedWords.Add("Is");
            myVBrestrictedWords.Add("IsNot");
            myVBrestrictedWords.Add("IsFalse");
            myVBrestrictedWords.Add("IsNot");
            myVBrestrictedWords.Add("IsTrue");
            myVBrestrictedWords.Add("Let");
            myVBrestrictedWords.Add("Lib");
            myVBrestrictedWords.Add("Like");
            myVBrestrictedWords.Add("Long");
            myVBrestrictedWords.Add("Loop");
            myVBrestrictedWords.Add("Me");
            myVBrestrictedWords.Add("Mid");
            myVBrestrictedWords.Add("Mod");
            myVBrestrictedWords.Add("Module");
            myVBrestrictedWords.Add("MustInherit");
            myVBrestrictedWords.Add("MustOverride");
            myVBrestrictedWords.Add("MyBase");
            myVBrestrictedWords.Add("MyClass");
            myVBrestrictedWords.Add("Namespace");
            myVBrestrictedWords.Add("Narrowing");
            myVBrestrictedWords.Add("New");
            myVBrestrictedWords.Add("Next");
            myVBrestrictedWords.Add("Not");
            myVBrestrictedWords.Add("nothing");
            myVBrestrictedWords.Add("NotInheritable");
            myVBrestrictedWords.Add("NotOverridable");
            myVBrestrictedWords.Add("Object");
            myVBrestrictedWords.Add("Of");
            myVBrestrictedWords.Add("Off");
            myVBrestrictedWords.Add("On");
            myVBrestrictedWords.Add("Operator");
            myVBrestrictedWords.Add("Option");
            myVBrestrictedWords.Add("Optional");
            myVBrestrictedWords.Add("Or");
            myVBrestrictedWords.Add("OrElse");
            myVBrestrictedWords.Add("Overloads");
            myVBrestrictedWords.Add("Overridable");
            myVBrestrictedWords.Add("Overrides");
            myVBrestrictedWords.Add("ParamArray");
            myVBrestrictedWords.Add("Partial");
            myVBrestrictedWords.Add("Preserve");
            myVBrestrictedWords.Add("Private");
            myVBrestrictedWords.Add("Property");
            myVBrestrictedWords.Add("Protected");
            myVBrestrictedWords.Add("Public");
            myVBrestrictedWords.Add("RaiseEvent");
            myVBrestrictedWords.Add("ReadOnly");
            myVBrestrictedWords.Add("ReDim");
            myVBrestrictedWords.Add("REM");
            myVBrestrictedWords.Add("RemoveHandler");
            myVBrestrictedWords.Add("Resume");
            myVBrestrictedWords.Add("Return");
            myVBrestrictedWords.Add("SByte");
            myVBrestrictedWords.Add("Select");
            myVBrestrictedWords.Add("Set");
            myVBrestrictedWords.Add("Shadows");
            myVBrestrictedWords.Add("Shared");
            myVBrestrictedWords.Add("Short");
            myVBrestrictedWords.Add("Single");
            myVBrestrictedWords.Add("Static");
            myVBrestrictedWords.Add("Step");
            myVBrestrictedWords.Add("Stop");
            myVBrestrictedWords.Add("Strict");
            myVBrestrictedWords.Add("String");
            myVBrestrictedWords.Add("Structure");
            myVBrestrictedWords.Add("Sub");
            myVBrestrictedWords.Add("SyncLock");
            myVBrestrictedWords.Add("Text");
            myVBrestrictedWords.Add("Then");
            myVBrestrictedWords.Add("Throw");
            myVBrestrictedWords.Add("To");
            myVBrestrictedWords.Add("True");
            myVBrestrictedWords.Add("TypeOf");
            myVBrestrictedWords.Add("Variant");
            myVBrestrictedWords.Add("Wend");
            myVBrestrictedWords.Add("UInteger");
            myVBrestrictedWords.Add("ULong");
            myVBrestrictedWords.Add("Unicode");
            myVBrestrictedWords.Add("Until");
            myVBrestrictedWords.Add("UShort");
            myVBrestrictedWords.Add("Using");
            myVBrestrictedWords.Add("When");
            myVBrestrictedWords.Add("While");
            myVBrestrictedWords.Add("Widening");
            myVBrestrictedWords.Add("With");
            myVBrestrictedWords.Add("WithEvents");
            myVBrestrictedWords.Add("WriteOnly");
            myVBrestrictedWords.Add("Xor");
            // Directive words begin with #, so an ordinary name can match them only if it also
            // begins with #.
            myVBrestrictedWords.Add("#Const");
            myVBrestrictedWords.Add("#Else");
            myVBrestrictedWords.Add("#ElseIf");
            myVBrestrictedWords.Add("#End");
            myVBrestrictedWords.Add("#EndRegion");
            myVBrestrictedWords.Add("#ExternalSource");
            myVBrestrictedWords.Add("#If");
            myVBrestrictedWords.Add("#Region");


            // Culture-sensitive and case-insensitive: "end", "END" and "End" all count as the
            // reserved End.
            myStringComparison = System.StringComparison.CurrentCultureIgnoreCase;

        }

        // Main sanitization function for checking definitions and renaming bad symbols
        public string SanitizeName(string originalName, IList<string> existingNames)
        {
            // finishedChecking starts false so the loop body runs at least once; nameExtension
            // grows by one underscore for each rejected attempt.
            bool finishedChecking = false;
            string safeName = "";
            string nameExtension = "";

            // Rebuilt on every call from existingNames, so names added to that list between calls
            // are taken into account; a null existingNames throws when GetRestrictedWords
            // enumerates it.
            IList<string> restrictedWords = GetRestrictedWords(existingNames);

            // Each pass tries originalName plus the current extension, and any rejection restarts
            // the scan from the first restricted word with one more underscore. The loop ends
            // because the restricted list is finite and each pass makes the candidate longer.
            // Example: "End" fails against the VB word End, becomes "End_", matches nothing and is
            // returned.
            while(!finishedChecking)
            {
                // A null originalName concatenates as an empty string, so it behaves like "": ""
                // and "_" are too short, which gives "__" unless that is restricted too.
                safeName = originalName + nameExtension;
                finishedChecking = true;

                // The list may hold the same word more than once, for example an existing name
                // that is also a VB word; that costs only extra comparisons.
                foreach(string restrictedWord in restrictedWords)
                {
                    // This length rule sits inside the loop, but it applies to every input,
                    // because the built-in lists keep the restricted list from ever being empty. A
                    // one-letter name such as "x" becomes "x_" on the first pass.
                    if (safeName.Length < 2)
                    {
                        finishedChecking = false;
                        nameExtension = getNewExtension(nameExtension);
                        break;
                    }

                    // Whole-string equality only: a name that merely contains or starts with a
                    // restricted word, such as "EndValue", passes unchanged.
                    if(safeName.Equals(restrictedWord, myStringComparison))
                    {
                        finishedChecking = false;
                        nameExtension = getNewExtension(nameExtension);
                        break;
                    }
                }
            }

            // Always at least two characters long, and equal to no restricted entry under the
            // case-insensitive comparison.
            return safeName;
        }

        // Helper function for sanitization - modifies sanitised name if existing names take precedence over sanitised name
        private string getNewExtension(string oldExtension)
        {
            // Adds one underscore to the previous suffix: "" becomes "_", then "__", so the nth
            // rejection gives n underscores.
            return string.Format("{0}_", oldExtension);
        }

        // Helper function for sanitization - creates a list of restricted words (parameters that can't be VB/IP words)
        private IList<string> GetRestrictedWords(IList<string> recognisedNames)
        {
            // A new list is built on each call. The order of additions does not change the result,
            // because SanitizeName rejects on any equal entry wherever it sits.
            IList<string> restrictedWords = new List<string>();

            IList<string> noParamCurveCalls = new List<string>();
            IList<string> oneParamCurveCalls = new List<string>();
            IList<string> multiParamCurveCalls = new List<string>();

            // Every existing name is expanded through all nine formats, so n existing names add 9n
            // entries before the fixed lists are appended.
            foreach(string name in recognisedNames)
            {
                foreach(string format in myExistingCurveCallsNoParamsFormats)
                {
                    noParamCurveCalls.Add(string.Format(format, name));
                }
                foreach (string format in myExistingCurveCallsOneParamFormats)
                {
                    oneParamCurveCalls.Add(string.Format(format, name));
                }
                foreach (string format in myExistingCurveCallsMultiParamsFormats)
                {
                    multiParamCurveCalls.Add(string.Format(format, name));
                }
            }
            // Generated entries are grouped by format kind: the no-parameter forms first, then the
            // one-parameter forms, then the multi-parameter forms.
            foreach (string call in noParamCurveCalls)
            {
                restrictedWords.Add(call);
            }
            foreach (string call in oneParamCurveCalls)
            {
                restrictedWords.Add(call);
            }
            foreach (string call in multiParamCurveCalls)
            {
                restrictedWords.Add(call);
            }

            // The fixed IP and VB lists come last and are the same on every call.
            foreach(string restrictedCall in myIPrestrictedNoParamCalls)
            {
                restrictedWords.Add(restrictedCall);
            }
            foreach (string restrictedCall in myIPrestrictedOneParamCalls)
            {
                restrictedWords.Add(restrictedCall);
            }
            foreach (string restrictedWord in myIPrestrictedWords)
            {
                restrictedWords.Add(restrictedWord);
            }
            foreach (string restrictedWord in myVBrestrictedWords)
            {
                restrictedWords.Add(restrictedWord);
            }

            // The caller gets a new list, so it cannot alter the sanitizer's own word lists
            // through it.
            return restrictedWords;
        }
    }
}
