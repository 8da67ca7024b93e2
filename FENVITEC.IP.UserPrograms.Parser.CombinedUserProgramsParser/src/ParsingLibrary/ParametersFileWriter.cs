using System.Collections.Generic;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    /// <summary>
    /// Class dedicated to the task of writing the Parameters file that supports the IP execution of a Loglan file
    /// 
    /// The Parameters file also provides information on how the Loglan-like language is treated by the IP environment too
    /// 
    /// </summary>
    public class ParametersFileWriter
    {
        #region variables
        // Param sets to sort into IP environment
        // (1) Curves
        private IList<GenericParameter> myInputCurves;
        private IList<GenericParameter> myOutputCurves;
        // (2) User Parameters
        private IList<GenericParameter> mySingleParams;
        private IList<GenericParameter> myStringParams;
        private IList<GenericParameter> myBooleanParams;

        // Base file text format strings
        private string versionInfoLine = "~V9";
        private string useZonesLine = "useZones=true";
        private string compilerLine = "Compiler=VB";
        private string paramsAndTabsLine = "140 , 14";
        // Curve formats
        private string inputLogFormat = "{0} , {1} , {2}";
        private string inputParamFormat = "{0} , {1} , {2} , {3} , {4} , {5} , {6}";
        private string inputTextFormat = "{0} , {1} , {2} , {3} , {4} , {5}";
        private string inputLogicFormat = "{0} , {1} , {2} , {3} , {4}";
        private string zonesLine = "Zones";
        private string parametersTab = "Parameters";
        private string textParamsTab = "TextParameters";
        private string flagsTab = "Flags";
        private string outputLogFormat = "{0} , {1} , {2} , {3} , {4} , {5} , {6} , {7} , {8} , {9} , {10} , {11}";
        private string tracksLine = "$Tracks";
        private string curvesLine = "$Curves";
        private string shadeLine = "$Shade";
        private string xPlotsLine = "$XPlots";


        #endregion variables
        #region Constructors
        // Constructor
        public ParametersFileWriter(IList<GenericParameter> inputCurves, IList<GenericParameter> outputCurves, IList<GenericParameter> singleParams, IList<GenericParameter> stringParams, IList<GenericParameter> booleanParams)
        {
            myInputCurves = inputCurves;
            myOutputCurves = outputCurves;
            mySingleParams = singleParams;
            myStringParams = stringParams;
            myBooleanParams = booleanParams;
        }
        #endregion Constructors

        #region Methods
        // Main Function - writes an Parameters file supporting IP environment parsing
        public void CreateParametersFile(string FilePath)
        {
            // FileMode.Create overwrites any existing file at this path.
            FileStream stream = File.Open(FilePath, FileMode.Create);
            StreamWriter writer = new StreamWriter(stream);

            try
            {
                //----------------Top Parameters File Notation-------------//
                writer.WriteLine(versionInfoLine);
                writer.WriteLine(useZonesLine);
                writer.WriteLine(compilerLine);
                // Each fixed-size section below is padded to exactly 140 lines, and the tab-name
                // block to 14 lines, to match the counts written on this line.
                writer.WriteLine(paramsAndTabsLine);

                //- create a referencing dictionary of tabs/pages used as we need the names and the integers later in the code
                Dictionary<string, string> pageLookupDict = new Dictionary<string, string>();
                // Page 1 is the Zones tab, so the first present parameter tab gets page 2. For
                // example, with only text and boolean parameters present, TextParameters is page 2
                // and Flags is page 3.
                int currentPageNumber = 1;
                if (mySingleParams.Count > 0)
                {
                    currentPageNumber++;
                    pageLookupDict.Add(parametersTab, currentPageNumber.ToString());
                }
                if (myStringParams.Count > 0)
                {
                    currentPageNumber++;
                    pageLookupDict.Add(textParamsTab, currentPageNumber.ToString());
                }
                if (myBooleanParams.Count > 0)
                {
                    currentPageNumber++;
                    pageLookupDict.Add(flagsTab, currentPageNumber.ToString());
                }

                //------------------------Parameter File Input curves--------------------//
                foreach (Parameter curve in myInputCurves)
                {
                    writer.WriteLine(curve.GetRepresentativeLine());
                }
                //- pad out remaining curves
                for (int i = myInputCurves.Count; i < 140; i++)
                {
                    writer.WriteLine(string.Format(inputLogFormat, "", "", ""));
                }

                //--------------------------Parameter File Parameter curves--------------------//
                foreach (Parameter parameter in mySingleParams)
                {
                    // The dictionary key exists only when the set is non-empty, and the loop body
                    // runs only then, so the lookup cannot miss.
                    parameter.TranslateTabName("Parameters", pageLookupDict[parametersTab]);
                    writer.WriteLine(parameter.GetRepresentativeLine());
                }
                //- pad out remaining parameters
                for (int i = mySingleParams.Count; i < 140; i++)
                {
                    writer.WriteLine(string.Format(inputParamFormat, "", "", "", "", "", "", ""));
                }

                //------------------------Parameter File Text parameters---------//
                foreach (Parameter parameter in myStringParams)
                {
                    parameter.TranslateTabName(textParamsTab, pageLookupDict[textParamsTab]);
                    writer.WriteLine(parameter.GetRepresentativeLine());
                }
                //- pad out remaining parameters
                for (int i = myStringParams.Count; i < 140; i++)
                {
                    writer.WriteLine(string.Format(inputTextFormat, "", "", "", "", "", ""));
                }

                //-------------------------Paramter File Boolean Parameters-----------------------------//
                foreach (Parameter parameter in myBooleanParams)
                {
                    parameter.TranslateTabName(flagsTab, pageLookupDict[flagsTab]);
                    writer.WriteLine(parameter.GetRepresentativeLine());
                }
                //- pad out remaining parameters
                for (int i = myBooleanParams.Count; i < 140; i++)
                {
                    writer.WriteLine(string.Format(inputLogicFormat, "", "", "", "", ""));
                }

                //-----------------Remaining Useful Line Information----------------------//
                int largestTabIndex = 1;

                // Write out the tab names depending on the parameter categories
                writer.WriteLine(zonesLine);
                // These checks must match the page numbering above so each tab name sits on the
                // line whose position equals its page number.
                if (mySingleParams.Count > 0)
                {
                    writer.WriteLine(parametersTab);
                    largestTabIndex++;
                }
                if (myStringParams.Count > 0)
                {
                    writer.WriteLine(textParamsTab);
                    largestTabIndex++;
                }
                if (myBooleanParams.Count > 0)
                {
                    writer.WriteLine(flagsTab);
                    largestTabIndex++;
                }
                // write additional emptu lines for parameters appropriately
                for (int i = largestTabIndex; i < 14; i++)
                {
                    writer.WriteLine("");
                }

                //------------------------Display Logs (Output Curves) line inputs---------------//
                foreach(Parameter curve in myOutputCurves)
                {
                    writer.WriteLine(curve.GetRepresentativeLine());
                }
                //- pad out remaining parameters
                for (int i = myOutputCurves.Count; i < 140; i++)
                {
                    // Empty output slots still carry "False" in their tenth field, unlike the
                    // fully blank padding used for the input sections.
                    writer.WriteLine(string.Format(outputLogFormat, "", "", "", "", "", "", "", "", "", "False", "", ""));
                }

                // pad out parameter file with the remaining (correct orderrd) sections
                writer.WriteLine(tracksLine);
                writer.WriteLine(curvesLine);
                writer.WriteLine(shadeLine);
                writer.WriteLine(xPlotsLine);



            }
            finally
            {
                // Closing the writer flushes buffered text before the stream is closed; reversing
                // this order would lose the tail of the file.
                writer.Close();
                stream.Close();
            }

            
        }
        #endregion Methods





    }
}
