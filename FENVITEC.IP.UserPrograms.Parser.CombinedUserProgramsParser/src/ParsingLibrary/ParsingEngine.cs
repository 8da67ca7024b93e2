/*
 * Translates a Loglan or PowerLog user program into generated code, using a Preprocessor, a
 * LineParser and a TranslatedCodeWriter. The engine is built from the configured operator,
 * comment, literal and translator tables. Before calling ParseCode, the caller may choose the
 * language, a functions file and explicit parameters. ParseCode takes the input, output and local
 * parameters from SetParameters or from the declarations at the top of the file, skips that
 * header, then runs each physical line through the preprocessor and each resulting statement
 * through the LineParser. The parameters are cleared after every ParseCode run, so they must be
 * supplied again before the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    /// <summary>
    /// A class encapsulating the entire library
    /// </summary>
    public class ParsingEngine
    {
        /// <summary>
        /// Language tables from the constructor; each ParseCode run registers all of them with a
        /// new LineParser.
        /// </summary>
        private Dictionary<string, string> myWholeLineTerms;
        private Dictionary<string, string> myCommentMarkers;
        private Dictionary<string, string> myInfixOperators;
        private Dictionary<string, string> myPrefixOperators;
        private Dictionary<string, string> myPostfixOperators;
        private IList<BoundedOperator> myBoundedOperators;
        private Dictionary<string, InfixOperatorObject> myAssignmentOperators;
        private Dictionary<string, StringLiteral> myStringLiteralMarkers;
        private Dictionary<string, ForeignLanguageTranslator> myForeignTranslators;

        /// <summary>
        /// Selects the preprocessor rules, the header reader and the generated scaffolding; it is
        /// Loglan unless SetSourceLanguage changes it.
        /// </summary>
        private ESourceLanguages mySourceLanguage;
        /// <summary>
        /// Passed to the LineParser. It is 0 on a new engine and becomes 6 when PowerLog is
        /// selected.
        /// </summary>
        private int mainLoopIndentation;

        /// <summary>
        /// Gets the ParseException of each statement that failed to translate; null until the first
        /// ParseCode call and replaced at the start of each call.
        /// </summary>
        private IList<Exception> myParsingErrors;
        /// <summary>
        /// Tool parameter lists; a null field marks a list as not yet supplied.
        /// </summary>
        private IList<GenericParameter> myInputs;
        private IList<GenericParameter> myOutputs;
        private IList<GenericParameter> myLocals;
        /// <summary>
        /// The output parameters whose IsOutputString is set; these are passed to the code writer
        /// and rebuilt whenever the outputs are set or read.
        /// </summary>
        private IList<GenericParameter> myTextOutputs;

        /// <summary>
        /// Rebuilt by SetupPreprocessor at the start of each ParseCode, so its rules follow the
        /// language in force at that moment.
        /// </summary>
        private Preprocessor myPreprocessor;

        /// <summary>
        /// Compared with whole preprocessed PowerLog lines, which keep their leading white space,
        /// so the marker only ends the code when it is written with no indentation.
        /// </summary>
        private String PowerlogEndOfCodeMarker = "'---------------------AND ABOVE THIS LINE-------------------";
        /// <summary>
        /// Handed to the TranslatedCodeWriter; empty unless SetFunctionsFile is called.
        /// </summary>
        private String myFunctionsFile = "";

        public ParsingEngine(
                Dictionary<string, string> wholeLineTerms, 
                Dictionary<string, string> commentMarkers,
                Dictionary<string, string> infixOperators,
                Dictionary<string, string> prefixOperators,
                Dictionary<string, string> postfixOperators,
                IList<BoundedOperator> boundedOperators,
                Dictionary<string, InfixOperatorObject> assignmentOperators,
                Dictionary<string, StringLiteral> stringLiteralMarkers,
                Dictionary<string, ForeignLanguageTranslator> foreignLanguageTranslators)
        {
            myAssignmentOperators = assignmentOperators;
            myBoundedOperators = boundedOperators;
            myCommentMarkers = commentMarkers;
            myInfixOperators = infixOperators;
            myPostfixOperators = postfixOperators;
            myPrefixOperators = prefixOperators;
            myStringLiteralMarkers = stringLiteralMarkers;
            myWholeLineTerms = wholeLineTerms;
            // Loglan is the default until SetSourceLanguage is called.
            mySourceLanguage = ESourceLanguages.Loglan;
            myForeignTranslators = foreignLanguageTranslators;

            myInputs = null;
            myOutputs = null;
            myLocals = null;

            // Starts empty so the writer receives a list even when no outputs are known.
            myTextOutputs = new List<GenericParameter>();
        }

        /// <summary>
        /// Takes every language table from the ConfigReader and forwards them to the main
        /// constructor in the same order.
        /// </summary>
        public ParsingEngine(ConfigReader configurationObject)
                    : this(configurationObject.WholeLineTerms,
                           configurationObject.CommentMarkers,
                           configurationObject.InfixOperators,
                           configurationObject.PrefixOperators,
                           configurationObject.PostfixOperators,
                           configurationObject.BoundedOperators,
                           configurationObject.AssignmentOperators,
                           configurationObject.StringLiterals,
                           configurationObject.ForeignTranslators)
        {
        }

        /// <summary>
        /// This call removes the need for executing code to parse an OFM file to obtain
        /// the tool input and output parameters
        /// </summary>
        public void SetParameters(IList<GenericParameter> inputs, IList<GenericParameter> outputs, IList<GenericParameter> locals)
        {
            // If any argument is null, the next ParseCode reads all three lists from the file
            // instead.
            myInputs = inputs;
            myOutputs = outputs;
            myLocals = locals;

            // The text-output list is replaced rather than appended to, so outputs from an earlier
            // call never remain; with null outputs it stays empty.
            myTextOutputs = new List<GenericParameter>();
            if (myOutputs != null)
            {
                BuildTextOutputsList();
            }
        }

        public void SetFunctionsFile(String functionsFile)
        {
            myFunctionsFile = functionsFile;
        }

        public void SetSourceLanguage(ESourceLanguages sourceLanguage)
        {
            mySourceLanguage = sourceLanguage;

            if (mySourceLanguage == ESourceLanguages.PowerLog)
            {
                // The value 6 stays set even if the language is changed again later.
                mainLoopIndentation = 6;
            }
        }

        /// <summary>
        /// Translates codeInputFile into codeOutputFile. It returns without writing anything when
        /// the parameters cannot be read from the file. If AdvanceFile cannot skip the header, a
        /// ParseException is raised after the reader is closed. Errors in single statements do not
        /// stop the run; they are written into the output as ### lines.
        /// </summary>
        public void ParseCode(string codeInputFile, string codeOutputFile)
        {
            myParsingErrors = new List<Exception>();
            Boolean error = false;

            // Done before the parameters are read so the preprocessor matches the language set at
            // call time.
            SetupPreprocessor();

            // If Tool Parameters have not been set explicitly - try to parse them from the input file
            if (myInputs == null || myOutputs == null || myLocals == null)
            {
                // Reading replaces all three lists even if only one was missing. On failure they
                // are cleared, so no output is written and the next call starts clean.
                error = ! ReadParamsFromFile(codeInputFile);
                if (error)
                {
                    SetParameters(null, null, null);
                }
            }

            if (error == false)
            {
                // FileShare.ReadWrite lets the file stay open elsewhere, even for writing, while
                // it is being translated.
                StreamReader codeInputStreamReader = new StreamReader(File.Open(codeInputFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

                // Sets the position of the streamreader to the start of the relevant part of the
                // code
                try
                {
                    LineParser processor = null;

                    // The LineParser receives the parameter lists as arrays made before the
                    // finally block nulls the fields.
                    processor = new LineParser(myInputs.ToArray(), myLocals.ToArray(), myOutputs.ToArray());

                    // Weird, but this resets the file pointer to the start of the "user" code
                    error = !AdvanceFile(ref codeInputStreamReader);
                    if (error)
                    {
                        throw new ParseException("Could not identify start of user code");
                    }


                    processor.SetMainLoopIndentation(mainLoopIndentation);

                    // A fresh LineParser is built on every ParseCode, so all tables are registered
                    // again on each run.
                    RegisterLanguageDetailsWithLineParser(processor);

                    List<Block> parsedBlocks = new List<Block>();
                    Boolean endOfCode = false;
                    // Each iteration consumes one physical line plus any lines joined to it by a
                    // continuation marker, and may produce several statements.
                    while (! codeInputStreamReader.EndOfStream && ! endOfCode)
                    {
                        PreprocessorOutput output = myPreprocessor.PreProcessCode(codeInputStreamReader);
                        // An empty result means the preprocessor rejected the line. Its message is
                        // written into the output in place of the code, but it is not added to
                        // ParsingErrors.
                        if (output.TranslatedLines.Count == 0)
                        {
                            parsedBlocks.Add(new TranslatedLine(output.ErrorMessage));
                        }
                        else
                        {
                            foreach (String preProcessedLine in output.TranslatedLines)
                            {
                                try
                                {
                                    // Check for the end of the Powerlog user code
                                    if (mySourceLanguage == ESourceLanguages.PowerLog && preProcessedLine == PowerlogEndOfCodeMarker)
                                    {
                                        // The break only leaves the statement loop; the flag then
                                        // ends the outer while loop, so the rest of the file is
                                        // ignored.
                                        endOfCode = true;
                                        break;
                                    }

                                    Block translatedLine = processor.GetTranslatedBlock(preProcessedLine);
                                    parsedBlocks.Add(translatedLine);
                                }
                                catch (ParseException e)
                                {
                                    // A failed statement stays in the output as a ### block that
                                    // gives the original line and the reason, so later statements
                                    // are still translated and written.
                                    parsedBlocks.Add(new TranslatedLine(String.Format(
                                        "###PARSING ERROR \n###Original Line: \t \"{0}\"\n###Reason:\t {1}",
                                        preProcessedLine, e.GetErrorLine())));

                                    myParsingErrors.Add(e);
                                }
                            }
                        }
                    }

                    // Locals and text outputs are read here, before the finally block clears the
                    // parameters.
                    TranslatedCodeWriter writer = new TranslatedCodeWriter(mySourceLanguage);
                    writer.SetFunctionsFile(myFunctionsFile);
                    writer.writeCode(myLocals.ToArray(), parsedBlocks, codeOutputFile, myTextOutputs);
                }
                finally
                {
                    // Runs even when translation throws, so the file is released and the
                    // parameters never carry over to the next ParseCode.
                    codeInputStreamReader.Close();
                    // Reset the params to be safe
                    SetParameters(null, null, null);
                }
            }
        }

        /// <summary>
        /// Copies each configured table into the given LineParser, one registration call per entry.
        /// </summary>
        private void RegisterLanguageDetailsWithLineParser(LineParser lineParser)
        {
            foreach (String keyWord in myWholeLineTerms.Keys)
            {
                lineParser.AddWholeLine(keyWord, myWholeLineTerms[keyWord]);
            }

            foreach (String marker in myCommentMarkers.Keys)
            {
                lineParser.RegisterLineComment(marker, myCommentMarkers[marker]);
            }

            foreach (String keyWord in myPrefixOperators.Keys)
            {
                lineParser.RegisterUnboundedPrefix(keyWord, myPrefixOperators[keyWord]);
            }

            foreach (String keyWord in myPostfixOperators.Keys)
            {
                lineParser.RegisterPostfix(keyWord, myPostfixOperators[keyWord]);
            }

            foreach (String keyWord in myInfixOperators.Keys)
            {
                lineParser.RegisterInfix(keyWord, myInfixOperators[keyWord]);
            }

            foreach (AssignmentOperatorDescription assignmentOperator in myAssignmentOperators.Values)
            {
                lineParser.RegisterAssignmentOperator(assignmentOperator);
            }

            foreach (BoundedOperator boundedOperator in myBoundedOperators)
            {
                lineParser.RegisterBoundedOperator(boundedOperator);
            }

            // String literal markers go through the same registration call as the bounded
            // operators.
            foreach (StringLiteral stringLiteral in myStringLiteralMarkers.Values)
            {
                lineParser.RegisterBoundedOperator(stringLiteral);
            }

            foreach (ForeignLanguageTranslator translator in myForeignTranslators.Values)
            {
                lineParser.RegisterForeignTranslator(translator);
            }
        }

        /// <summary>
        /// Appends to myTextOutputs, so it relies on the list having been replaced beforehand,
        /// which the constructor and SetParameters do.
        /// </summary>
        private void BuildTextOutputsList()
        {
            foreach (GenericParameter outputParam in myOutputs)
            {
                if (outputParam.IsOutputString)
                {
                    myTextOutputs.Add(outputParam);
                }
            }
        }

        /// <summary>
        /// Fills the input, output and local lists from the declarations at the top of the file.
        /// Returns false when the declarations cannot be read.
        /// </summary>
        private Boolean ReadParamsFromFile(string filePath)
        {
            // All three lists are replaced first, so a failed read can leave them partly filled;
            // ParseCode clears them in that case.
            myLocals = new List<GenericParameter>();
            myInputs = new List<GenericParameter>();
            myOutputs = new List<GenericParameter>();
            Boolean result = false;

            // For a language other than Loglan or PowerLog, result stays false.
            if (this.mySourceLanguage == ESourceLanguages.Loglan)
            {
                ParameterReader paramReader = new ParameterReader();

                StreamReader paramFileReader = new StreamReader(System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read));

                try
                {
                    // The Loglan reader reports failure through its return value; the lists below
                    // are still copied even when it returns false.
                    result = paramReader.ReadFromFile(paramFileReader);

                    IList<GenericParameter> inputs = new List<GenericParameter>();
                    IList<GenericParameter> outputs = new List<GenericParameter>();
                    IList<GenericParameter> locals = new List<GenericParameter>();

                    inputs = paramReader.Inputs;
                    outputs = paramReader.Outputs;
                    locals = paramReader.Locals;
                    // This one name list is passed to every Sanitize call, across inputs, then
                    // outputs, then locals.
                    List<String> existingNames = new List<String>();

                    foreach (GenericParameter param in inputs)
                    {
                        param.Sanitize(existingNames);
                        myInputs.Add(param);
                    }

                    foreach (GenericParameter param in outputs)
                    {
                        param.Sanitize(existingNames);
                        myOutputs.Add(param);
                    }

                    foreach (GenericParameter param in locals)
                    {
                        param.Sanitize(existingNames);
                        myLocals.Add(param);
                    }

                    BuildTextOutputsList();
                }
                catch (ParseException pe)
                {
                    // A ParseException from the header marks the read as failed instead of
                    // propagating.
                    result = false;
                }
                finally
                {
                    // Closed in finally so the file is released before ParseCode opens it again.
                    paramFileReader.Close();
                }
                
            }
            else if (mySourceLanguage == ESourceLanguages.PowerLog)
            {
                StreamReader paramFileReader = new StreamReader(System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read));

                try
                {

                    // Constructing the reader is the only step here that reads the stream; success
                    // is assumed unless it throws a ParseException.
                    PowerLogParametersReader paramReader = new PowerLogParametersReader(paramFileReader);

                    List<String> existingNames = new List<String>();

                    foreach (GenericParameter param in paramReader.GenericInputs)
                    {
                        param.Sanitize(existingNames);
                        myInputs.Add(param);
                    }

                    foreach (GenericParameter param in paramReader.GenericOutputs)
                    {
                        param.Sanitize(existingNames);
                        myOutputs.Add(param);
                    }

                    foreach (GenericParameter param in paramReader.Locals)
                    {
                        param.Sanitize(existingNames);
                        myLocals.Add(param);
                    }

                    result = true;
                }
                catch (ParseException pe)
                {
                    result = false;
                }
                finally
                {
                    paramFileReader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Re-reads the parameter header with the same reader type that ReadParamsFromFile uses,
        /// and discards the results, so the reader ends just past the header. It returns false on a
        /// ParseException or a failed Loglan read. For any other language it returns true without
        /// reading.
        /// </summary>
        private Boolean AdvanceFile(ref StreamReader fileReader)
        {
            // This read positions the start of the file read (for code) at the right place
            try
            {
                if (this.mySourceLanguage == ESourceLanguages.Loglan)
                {
                    ParameterReader paramReader = new ParameterReader();
                    if (!paramReader.ReadFromFile(fileReader))
                    {
                        return false;
                    }
                }
                else if (this.mySourceLanguage == ESourceLanguages.PowerLog)
                {
                    // Only the reading done by the constructor matters here; the object is not
                    // used afterwards.
                    PowerLogParametersReader paramReader = new PowerLogParametersReader(fileReader);
                }
            }
            catch (ParseException pe)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Builds a new Preprocessor with the separators, indentation keywords and single-line If
        /// form of the current language, plus the rules common to both languages.
        /// </summary>
        private void SetupPreprocessor()
        {
            myPreprocessor = new Preprocessor();
            if (this.mySourceLanguage == ESourceLanguages.Loglan)
            {
                // In Loglan, statements on one line are separated by ';'.
                myPreprocessor.RegisterStatementSeparator(";");

                myPreprocessor.RegisterIndentStart("DoWhile");

                myPreprocessor.RegisterIndentEnd("Until");
                myPreprocessor.RegisterIndentEnd("EndDo");
                myPreprocessor.RegisterIndentEnd("EndFor");
                myPreprocessor.RegisterIndentEnd("EndIf");

            }
            else if (this.mySourceLanguage == ESourceLanguages.PowerLog)
            {
                // PowerLog uses ':' and also expands single-line If ... Then ... Else statements
                // into separate If, Else and End If lines.
                myPreprocessor.RegisterStatementSeparator(":");

                myPreprocessor.RegisterIfStatement("If", "Then", "Else", "End If");

                myPreprocessor.RegisterIndentStart("Select");
                myPreprocessor.RegisterIndentStart("Case");
                myPreprocessor.RegisterIndentStart("While");

                myPreprocessor.RegisterIndentEnd("End If");
                myPreprocessor.RegisterIndentEnd("Loop");
                myPreprocessor.RegisterIndentEnd("Next");
                myPreprocessor.RegisterIndentEnd("Wend");

            }
            // For both languages, a line ending in ~ is joined to the next line.
            myPreprocessor.RegisterContinuation("~");

            myPreprocessor.RegisterIndentStart("Do");
            myPreprocessor.RegisterIndentStart("For");
            myPreprocessor.RegisterIndentStart("If");
            // Else and ElseIf are registered as both starts and ends, so on a split line they move
            // out one level and the statements after them move back in.
            myPreprocessor.RegisterIndentStart("Else");
            myPreprocessor.RegisterIndentStart("ElseIf");

            

            myPreprocessor.RegisterIndentEnd("Else");
            myPreprocessor.RegisterIndentEnd("ElseIf");
            
        }

        /// <summary>
        /// Holds only the ParseExceptions from line translation in the last run; preprocessor
        /// errors appear only in the output text.
        /// </summary>
        public IList<Exception> ParsingErrors
        {
            get
            {
                return myParsingErrors;
            }
        }
    }
}
