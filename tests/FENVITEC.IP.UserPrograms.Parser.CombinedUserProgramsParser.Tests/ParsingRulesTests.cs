/*
 * Tests the translator that turns Loglan (.lls) and PowerLog (.pup) user scripts into VB code. It
 * also tests the readers that collect the scripts' parameter declarations. Each test instance
 * works in its own temporary folder, which Dispose removes. Source files are written there line by
 * line. Engine pairs each language with its config XML and functions file from the program folder,
 * and ParseCode writes the translation to a UsersCode.vb beside the source. Reader feeds header
 * lines straight to a parameter reader without touching a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FENVITEC.IP.UserPrograms.Parser.ParsingLibrary;
using Xunit;

namespace FENVITEC.IP.UserPrograms.Parser.Tests
{
    public class ParsingRulesTests : IDisposable
    {
        /// <summary>
        /// The config and functions files are read from the test's base directory, so they must be
        /// copied there beside the test binaries.
        /// </summary>
        static readonly string ProgramDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The GUID makes the folder unique per test instance, so tests do not see each other's
        /// output files.
        /// </summary>
        readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "070-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // Deletes recursively, so every source and output written during the test goes with
            // the folder.
            Directory.Delete(root, true);
        }

        static StreamReader Reader(params string[] lines)
        {
            // Joins the lines with "\n" and ends with one more "\n", so the reader also sees the
            // last line as finished.
            return new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(string.Join("\n", lines) + "\n")));
        }

        string Write(string name, params string[] lines)
        {
            string path = Path.Combine(root, name);
            // WriteAllLines ends lines with the platform newline, which is why the assertions
            // below strip "\r" before matching "\n".
            File.WriteAllLines(path, lines);
            return path;
        }

        ParsingEngine Engine(ESourceLanguages language)
        {
            bool loglan = language == ESourceLanguages.Loglan;
            // Any language other than Loglan gets the PowerLog config and functions file.
            ParsingEngine engine = new ParsingEngine(new ConfigReader(Path.Combine(ProgramDir, loglan ? "LlsToVbConfig.xml" : "PowerLogToVbConfig.xml")));
            engine.SetSourceLanguage(language);
            engine.SetFunctionsFile(Path.Combine(ProgramDir, loglan ? "LoglanToVb.vb" : "PowerlogToVb.vb"));
            return engine;
        }

        [Fact]
        public void LinesThatCannotBeParsedAreMarkedInTheOutputAndCollected()
        {
            // The first five lines are the Loglan section headers with one input curve. Each of
            // the five lines after them fails in its own way, and the final "Y = 2" is valid.
            string source = Write("faulty.lls", "INPUT", "GR REAL", "LOCAL", "OUTPUT", "START:",
                "GR GR", "X =", "Y = ABS(1, 2)", "Y = ABS(1", "If GR > 1", "Y = 2");
            string output = Path.Combine(root, "UsersCode.vb");
            ParsingEngine engine = Engine(ESourceLanguages.Loglan);

            engine.ParseCode(source, output);

            // The error types are expected in the same order as the five faulty lines, one error
            // per line.
            Assert.Equal(new[] { typeof(OperatorNotRecognisedException), typeof(CannotFindTermException), typeof(TooManyParametersException),
                typeof(TerminatorMismatchException), typeof(TerminatorMismatchException) }, engine.ParsingErrors.Select(e => e.GetType()));
            string code = File.ReadAllText(output);
            Assert.Contains("###Reason:\t \"GR\" does not start with an operator that the parser recognises as valid for continuing the line", code);
            Assert.Contains("###Reason:\t Expected fewer parameters for expression \"ABS(1, 2)\"", code);
            Assert.Contains("###Reason:\t Expected terminator \"Then\" when parsing expression \"If GR > 1\"", code);
            // Finding "Y = 2" as a line of its own shows that translation carried on after the
            // errors.
            Assert.Contains("\nY = 2\n", code.Replace("\r", ""));
        }

        [Fact]
        public void ALineEndingInAFunctionNameIsTranslatedWithoutStoppingTheRun()
        {
            // The line ends in ABS with no brackets or arguments.
            string source = Write("ending.lls", "INPUT", "GR REAL", "LOCAL", "OUTPUT", "START:", "X = GR + ABS", "Y = 2");
            string output = Path.Combine(root, "UsersCode.vb");
            ParsingEngine engine = Engine(ESourceLanguages.Loglan);

            engine.ParseCode(source, output);

            // The input curve GR becomes GR(index), while the bare ABS passes through unchanged,
            // and the next line is still translated.
            Assert.Contains("\nX = GR(index) + ABS\nY = 2\n", File.ReadAllText(output).Replace("\r", ""));
        }

        [Fact]
        public void NestedSingleLineIfIsReportedByThePreprocessor()
        {
            // The first line is the tilde-separated PowerLog header, whose count of 1 is followed
            // by one parameter. The marker comment tells the engine where the user code begins.
            string source = Write("nested.pup", "P~1~x~1~GR~Gamma~~~GAPI~0~",
                "'-------------ADD YOUR CODE BELOW THIS LINE-----------------",
                "If GR > 1 Then If GR > 2 Then GR = 3", "GR = 4");
            string output = Path.Combine(root, "UsersCode.vb");
            ParsingEngine engine = Engine(ESourceLanguages.PowerLog);

            engine.ParseCode(source, output);

            string code = File.ReadAllText(output);
            // The preprocessor's message is written into the output file.
            Assert.Contains("### Parsing Error:\n###Original line: \"If GR > 1 Then If GR > 2 Then GR = 3\"\n###Reason: The line contained a nested if statement", code);
            Assert.Contains("      Save_GR(index, 4)", code);
            // Preprocessor messages are not added to ParsingErrors, unlike the parser's errors in
            // the first test.
            Assert.Empty(engine.ParsingErrors);
        }

        [Fact]
        public void LoglanCodeWhoseDeclarationsCannotBeReadIsNotTranslated()
        {
            string output = Path.Combine(root, "UsersCode.vb");
            ParsingEngine engine = Engine(ESourceLanguages.Loglan);

            // The declarations lack the INPUT header.
            engine.ParseCode(Write("noinput.lls", "GR REAL", "LOCAL", "OUTPUT", "START:", "X = GR"), output);

            // When the declarations cannot be read, no output file is written at all.
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void PowerLogCodeWithoutParameterCountCannotBeStarted()
        {
            string source = Write("nocount.pup", "PowerLog~1~x", "GR = 1");
            ParsingEngine engine = Engine(ESourceLanguages.PowerLog);
            // Parameters are supplied here, yet the header without a count still makes ParseCode
            // throw instead of writing code.
            engine.SetParameters(new List<GenericParameter>(), new List<GenericParameter>(), new List<GenericParameter>());

            ParseException error = Assert.Throws<ParseException>(() => engine.ParseCode(source, Path.Combine(root, "UsersCode.vb")));

            Assert.Equal("Could not identify start of user code", error.GetErrorLine());
        }

        [Fact]
        public void PowerLogHeaderErrors()
        {
            // The header stops before the parameter count field.
            Assert.Equal("Parameter count not found in initial line",
                Assert.Throws<ParseException>(() => new PowerLogParametersReader(Reader("PowerLog~1~x"))).Message);
            // When the only parameter has an invalid Input/Output value, the constructor throws.
            Assert.Equal("Failed to extract parameters from initial line",
                Assert.Throws<ParseException>(() => new PowerLogParametersReader(Reader("P~1~x~1~BAD~Bad~~~~x~"))).Message);

            // With one readable parameter and one bad one, the good one is kept and the bad one is
            // collected as an error instead of thrown.
            PowerLogParametersReader reader = new PowerLogParametersReader(Reader("P~1~x~2~GR~Gamma~~~GAPI~0~BAD~Bad~~~~x~"));

            Assert.Equal(new[] { "GR" }, reader.GenericInputs.Select(p => p.Name));
            ParseException error = (ParseException)Assert.Single(reader.ParsingErrors);
            Assert.Equal("In line \"BAD~Bad~~~~x~\", the column \"Input/Output\" contains the value \"x\", which is not valid.", error.GetErrorLine());
        }

        [Fact]
        public void TheLastPowerLogParameterIsReadWhenTheFirstLineEndsWithIt()
        {
            // The header has no trailing tilde after the last parameter, yet VSH is still read. A
            // final field of 1 puts it among the outputs, where GR with 0 stays an input.
            PowerLogParametersReader reader = new PowerLogParametersReader(Reader("P~1~x~2~GR~Gamma~~~GAPI~0~VSH~Shale~~~V/V~1"));

            Assert.Equal(new[] { "GR" }, reader.GenericInputs.Select(p => p.Name));
            Assert.Equal(new[] { "VSH" }, reader.GenericOutputs.Select(p => p.Name));
        }

        [Fact]
        public void AScriptAfterOneWhoseParametersFailedGetsItsOwnParameters()
        {
            string output = Path.Combine(root, "UsersCode.vb");
            ParsingEngine engine = Engine(ESourceLanguages.PowerLog);
            // The first script's header has no count; this call must return without throwing, or
            // the test fails here.
            engine.ParseCode(Write("nocount.pup", "PowerLog~1~x", "X = GR"), output);

            engine.ParseCode(Write("good.pup", "P~1~x~1~GR~Gamma~~~GAPI~0~",
                "'-------------ADD YOUR CODE BELOW THIS LINE-----------------", "X = GR"), output);

            // The second script is translated with its own GR input, so nothing left over from the
            // failed first run gets in the way.
            Assert.Contains("      X = GR(index)", File.ReadAllText(output));
        }

        [Fact]
        public void LoglanDeclarationsNeedTheirSectionHeaders()
        {
            // A Loglan header without INPUT is refused.
            Assert.False(new ParameterReader().ReadFromFile(Reader("GR REAL", "LOCAL", "OUTPUT", "START:")));
            // A header without START: is refused, even when the other sections are present.
            Assert.False(new ParameterReader().ReadFromFile(Reader("INPUT", "GR REAL", "LOCAL", "OUTPUT", "VSH REAL")));

            ParameterReader reader = new ParameterReader();
            // FLAG, declared LOGICAL, goes to the boolean parameters rather than the input curves.
            // The second GR under LOCAL is not kept as a local, so only T remains there. The ALPHA
            // output is marked as a string.
            Assert.True(reader.ReadFromFile(Reader("INPUT", "GR REAL", "FLAG LOGICAL", "LOCAL", "GR REAL", "T REAL", "OUTPUT", "OUT ALPHA", "START:")));
            Assert.Equal(new[] { "GR" }, reader.InputCurves.Select(p => p.Name));
            Assert.Equal(new[] { "FLAG" }, reader.BooleanParameters.Select(p => p.Name));
            Assert.Equal(new[] { "T" }, reader.Locals.Select(p => p.Name));
            Assert.True(reader.Outputs.Single().IsOutputString);
        }

        [Fact]
        public void InfoFileLinesThatCannotBeConvertedAreCollected()
        {
            // Each info line is "name , mode , type". The TOPS line and the SIDEWAYS line are
            // rejected, while the LOG input and the REAL input are kept.
            LoglanInfoFileReader reader = new LoglanInfoFileReader(Write("bad.info",
                "GR , INPUT , LOG", "TOP1 , INPUT , TOPS", "RHOB , SIDEWAYS , LOG", "CUT , INPUT , REAL"));

            Assert.Equal(new[] { "GR" }, reader.IpInputCurves.Select(p => p.Name));
            Assert.Equal(new[] { "CUT" }, reader.IpNumericParameters.Select(p => p.Name));
            Assert.Equal(new[]
            {
                "The parameter \"TOP1\", described in the line: \n \"TOP1 , INPUT , TOPS\"\n is a Tops parameter, which cannot be directly converted for IP",
                "In line \"RHOB , SIDEWAYS , LOG\", the column \"Mode\" contains the value \"SIDEWAYS\", which is not valid.",
            }, reader.ParsingErrors.Select(e => e.GetErrorLine()));
            // A file that holds only the start of a comment makes the constructor throw rather
            // than collect errors.
            Assert.Throws<ParseException>(() => new LoglanInfoFileReader(Write("empty.info", "/* nothing")));
        }

        [Fact]
        public void NamesThatClashWithTheTargetLanguageAreRenamed()
        {
            ParameterReader reader = new ParameterReader();
            reader.ReadFromFile(Reader("INPUT", "X REAL", "next REAL", "Order REAL", "LOCAL", "Dim REAL", "OUTPUT", "START:"));

            // The preparer reads the reader's declarations and renames the names it treats as
            // clashing by appending an underscore.
            ParameterSetPreparer preparer = new ParameterSetPreparer(reader);

            // X and next are renamed but Order is not. Input curves also get the (index) suffix;
            // local variables do not.
            Assert.Equal(new[] { "X_(index)", "next_(index)", "Order(index)" }, preparer.InputParameters.Select(p => p.Translation));
            Assert.Equal("Dim_", preparer.LocalVariables.Single().Translation);
            // One message is recorded for each rename, in declaration order.
            Assert.Equal(new[]
            {
                "The Input Curve \"X\" was renamed to \"X_\"",
                "The Input Curve \"next\" was renamed to \"next_\"",
                "The Local Variable \"Dim\" was renamed to \"Dim_\"",
            }, preparer.CorrectionsMade);
        }

        [Fact]
        public void ParameterTabsArePagedFromTwoInTheOrderOfTheirTables()
        {
            // Two inputs are read from a PowerLog header and then retyped as a boolean flag and a
            // text parameter.
            PowerLogParametersReader pup = new PowerLogParametersReader(Reader("P~1~x~2~USE~Use it~~~~0~NAME~Name~~~~0~"));
            GenericParameter flag = pup.GenericInputs[0];
            GenericParameter text = pup.GenericInputs[1];
            flag.IpType = IpTypeEnum.booleanParameter;
            text.IpType = IpTypeEnum.stringParameter;
            string file = Path.Combine(root, "Parameters");
            IList<GenericParameter> none = new List<GenericParameter>();

            // The three empty lists are shared; only the text and flag lists hold parameters.
            new ParametersFileWriter(none, none, none, new[] { text }, new[] { flag }).CreateParametersFile(file);

            // The file has a fixed layout, so the assertions pin the total line count and the
            // exact positions of the section names and parameter lines.
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(722, lines.Length);
            Assert.Equal(new[] { "Zones", "TextParameters", "Flags", "" }, lines.Skip(564).Take(4));
            Assert.Equal("NAME , Name ,  , TextParameters , 1", lines[284]);
            // The text line ends in 1 and the flag line ends in 0.
            Assert.Equal("USE , Use it ,  ,  , Flags , 0", lines[424]);
            Assert.Equal(new[] { "$Tracks", "$Curves", "$Shade", "$XPlots" }, lines.Skip(718));
        }
    }
}
