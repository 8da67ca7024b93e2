/*
 * Writes the Visual Basic scaffolding around translated user code. Before the user code come
 * imports, the opening of a partial IPLink class and its UserCode sub, the local variable
 * declarations and the setup of the depth index. After it come the language's closing lines and
 * End Sub. GenerateInitialisationCode has to run before the translated statements are written and
 * GenerateTeardownCode after them, on the same writer.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public class SetupTeardownGenerator
    {
        /// <summary>
        /// Chooses the Loglan or PowerLog variant; any other value gets only the parts common to
        /// both.
        /// </summary>
        ESourceLanguages mySourceLanguage;

        public SetupTeardownGenerator(ESourceLanguages sourceLanguage)
        {
            mySourceLanguage = sourceLanguage;
        }

        public void GenerateInitialisationCode(
            GenericParameter[] localVariables,
            ref StreamWriter fileWriter,
            IList<GenericParameter> textOutputs,
            string outputPath)
        {
            WriteIncludeLines(ref fileWriter);
            WriteClassInitialisation(ref fileWriter, textOutputs, outputPath);
            WriteLocalVariableInitialisation(ref fileWriter, localVariables);
            WriteUserCodeInitialisation(ref fileWriter);
        }

        public void GenerateTeardownCode(ref StreamWriter fileWriter)
        {
            // Closes the For loop that WriteUserCodeInitialisation opens for PowerLog.
            if (mySourceLanguage == ESourceLanguages.PowerLog)
            {
                fileWriter.WriteLine("'End the loop that reads the frames one at a time");
                fileWriter.WriteLine("      next index");
                fileWriter.WriteLine("");
            }
            else if (mySourceLanguage == ESourceLanguages.Loglan)
            {
                // Shows the text-output key only in the last zone, which pairs with the
                // initialisation done only in zone 1.
                fileWriter.WriteLine("   if ZoneNumber = TotalZones then");
                fileWriter.WriteLine("      TextOutputTranslator.ShowKey()");
                fileWriter.WriteLine("   end if");
            }

            // Ends the UserCode sub for every language.
            fileWriter.WriteLine("   End Sub");
        }

        private void WriteIncludeLines(ref StreamWriter fileWriter)
        {
            fileWriter.WriteLine("'Namespace declarations********************************************************");
            fileWriter.WriteLine("Imports System.Text.RegularExpressions");
            fileWriter.WriteLine("Imports System.IO");
            fileWriter.WriteLine("Imports System.Collections");
            fileWriter.WriteLine("Imports System.Collections.Generic");
            fileWriter.WriteLine("Imports Microsoft.VisualBasic");
            fileWriter.WriteLine("Imports FENVITEC.IP.Utils.GeologInterop");
            fileWriter.WriteLine("");
        }

        private void WriteClassInitialisation(ref StreamWriter fileWriter, IList<GenericParameter> outputTextCurves, string outputPath)
        {
            fileWriter.WriteLine("'Initialise IPLink Class*******************************************************");
            fileWriter.WriteLine("Partial Public Class IPLink");
            fileWriter.WriteLine("");
            fileWriter.WriteLine("   Public Sub UserCode()");
            fileWriter.WriteLine("      Dim index as integer");

            if (mySourceLanguage == ESourceLanguages.Loglan)
            {
                // Text output curves are registered once, in the first zone, by their SafeName
                // followed by _Name.
                fileWriter.WriteLine("      Dim helperFunctions as LoglanToVb = new LoglanToVb()");
                fileWriter.WriteLine("      if ZoneNumber = 1 then");
                fileWriter.WriteLine(String.Format("         TextOutputTranslator.Initialise(\"{0}\")", outputPath));
                foreach (GenericParameter outputText in outputTextCurves)
                {
                    fileWriter.WriteLine(String.Format("         TextOutputTranslator.RegisterOutputCurve({0}_Name)",
                                         outputText.SafeName));
                }
                fileWriter.WriteLine("      end if");
            }
            else if (mySourceLanguage == ESourceLanguages.PowerLog)
            {
                fileWriter.WriteLine("      Dim helperFunctions as PowerLogToVb = new PowerLogToVb()");
            }

            fileWriter.WriteLine("");
        }

        private void WriteLocalVariableInitialisation(ref StreamWriter fileWriter, GenericParameter[] locals)
        {
            fileWriter.WriteLine("'Initialise Local Variables****************************************************");
            fileWriter.WriteLine("");

            foreach (GenericParameter param in locals)
            {
                // Each local becomes a Double declared under its translated name.
                fileWriter.WriteLine(String.Format("      Dim {0} as double", param.Translation));
            }
        }

        private void WriteUserCodeInitialisation(ref StreamWriter fileWriter)
        {
            if (mySourceLanguage == ESourceLanguages.PowerLog)
            {
                fileWriter.WriteLine("");
                fileWriter.WriteLine("'Start the loop to read the frames one at a time******************************");
                // PowerLog user code runs inside this loop, once per index from TopDepth to
                // BottomDepth.
                fileWriter.WriteLine("      for index = TopDepth to BottomDepth");
            }
            else if (mySourceLanguage == ESourceLanguages.Loglan)
            {
                fileWriter.WriteLine("");
                fileWriter.WriteLine("'Initialise the index to one step before the top depth");
                fileWriter.WriteLine("'So the first call to Get_Frame advances the index to the top frame");
                fileWriter.WriteLine("      index = TopDepth-1");
            }
        }
    }
}
