/*
 * Assembles a translated program into one output file in a fixed order: initialisation code from a
 * SetupTeardownGenerator, a user-code section where each Block writes itself, teardown code, and
 * then the functions file copied in. The language given to the constructor picks both the
 * generator's language and the default functions file, which SetFunctionsFile can replace before
 * writeCode runs. TranslatedLine is the simplest Block and holds one ready line of text.
 */
using System.Collections.Generic;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public class TranslatedCodeWriter
    {
        SetupTeardownGenerator boilerplateGenerator = null;
        public TranslatedCodeWriter()
            : this(ESourceLanguages.Loglan)
        { }

        /// <summary>
        /// This is a relative path, so it is resolved against the process's current directory when
        /// writeCode opens it.
        /// </summary>
        string functionsFile = "ConfigData/LogLanToVb.vb";
        string powerLogFunctionsFile = "ConfigData/PowerLogToVb.vb";
        public TranslatedCodeWriter(ESourceLanguages sourceLanguage)
        {
            if (sourceLanguage == ESourceLanguages.PowerLog)
            { functionsFile = powerLogFunctionsFile; }
            boilerplateGenerator = new SetupTeardownGenerator(sourceLanguage);
        }

        public void SetFunctionsFile(string path)
        {
            functionsFile = path;
        }
        public void writeCode(GenericParameter[] locals, IList<Block> translatedLines, string outputPath, IList<GenericParameter> textOutputs)
        {
            // FileMode.Create overwrites any existing output file, and all sections are then
            // written through this one writer in call order.
            FileStream finalFileStream = File.Open(outputPath, FileMode.Create);
            StreamWriter finalFileWriter = new StreamWriter(finalFileStream);

            string sourceFileDirectory = Path.GetDirectoryName(outputPath);
            boilerplateGenerator.GenerateInitialisationCode(locals, ref finalFileWriter, textOutputs, sourceFileDirectory);
            writeUserCode(translatedLines, finalFileWriter);
            boilerplateGenerator.GenerateTeardownCode(ref finalFileWriter);
            writeCustomFunctions(finalFileWriter);

            finalFileWriter.Close();
            finalFileStream.Close();
        }

        private void writeUserCode(IList<Block> lines, StreamWriter fileWriter)
        {
            fileWriter.WriteLine("");
            fileWriter.WriteLine("'User Code*********************************************************************");
            fileWriter.WriteLine("");
            foreach (Block line in lines)
            {
                line.WriteToStream(ref fileWriter);
            }
        }

        private void writeCustomFunctions(StreamWriter fileWriter)
        {
            fileWriter.WriteLine("");
            fileWriter.WriteLine("'Generated Functions***********************************************************");
            fileWriter.WriteLine("");
            // The functions file is copied verbatim, line by line, after the teardown code.
            FileStream functionStream = File.Open(functionsFile, FileMode.Open, FileAccess.Read);
            StreamReader functionsReader = new StreamReader(functionStream);
            while (!functionsReader.EndOfStream)
            { fileWriter.WriteLine(functionsReader.ReadLine()); }
            functionsReader.Close();
        }
    }

    public class TranslatedLine : Block
    {
        private string myLine;

        public TranslatedLine(string line)
        {
            myLine = line;
        }

        public void WriteToStream(ref StreamWriter targetStreamWriter)
        {
            targetStreamWriter.WriteLine(myLine);
            // Flushing after each line pushes the text to the file as soon as it is written.
            targetStreamWriter.Flush();
        }
    }
}
