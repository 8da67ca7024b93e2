/*
 * Reads a PowerLog program's parameter list from the first line of its text and sorts the
 * parameters into inputs, outputs and locals. The header is split on '~' into a count field at
 * position 3 and six-field groups from position 4. Each group goes through PowerLogParameter's
 * field-based constructor. Groups with an unrecognised exposure code are recorded as parsing
 * errors rather than thrown, while a missing count, or a positive count with nothing parsed,
 * throws ParseException. Reading then continues to the program start marker line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FENVITEC.IP.UserPrograms.Utilities;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public class PowerLogParametersReader
    {
        private string myInputIdentifier = "'   Input:";

        private string myOutputIdentifier = "'   Output:";
        private string myLocalIdentifier = "'   Local:";
        /// <summary>
        /// Must equal a whole line exactly; no trimming or case folding is applied before
        /// comparing.
        /// </summary>
        private string myProgramStartIdentifier = "'-------------ADD YOUR CODE BELOW THIS LINE-----------------";
        private IList<PowerLogParameter> myLocalNames;
        private IList<PowerLogParameter> myGenericInputs;
        private IList<PowerLogParameter> myGenericOutputs;
        private IList<Exception> myParsingErrors;
        private int inputParamsIndex;
        /// <summary>
        /// Opens the file read-only and closes it in the finally block even when parsing throws.
        /// </summary>
        public PowerLogParametersReader(string filename) 
        {
            this.myLocalNames = new List<PowerLogParameter>();
            this.myGenericInputs = new List<PowerLogParameter>();
            this.myGenericOutputs = new List<PowerLogParameter>();

            StreamReader fileReader = new StreamReader(File.Open(filename, FileMode.Open, FileAccess.Read));
            try
            {
                ReadParametersFromFile(fileReader);
            }
            finally
            {
                fileReader.Close();
            }
        }

        /// <summary>
        /// The given reader is not closed here; it stays with the caller, positioned after the
        /// lines consumed.
        /// </summary>
        public PowerLogParametersReader(System.IO.StreamReader fileReader)
        {
            this.myLocalNames = new List<PowerLogParameter>();
            this.myGenericInputs = new List<PowerLogParameter>();
            this.myGenericOutputs = new List<PowerLogParameter>();
            this.ReadParametersFromFile(fileReader);
        }

        /// <summary>
        /// Each of these getters returns a new array, so changing it leaves the reader's lists
        /// alone, though the parameter objects are shared.
        /// </summary>
        public PowerLogParameter[] Locals
        {
            get
            {
                return this.myLocalNames.ToArray();
            }
        }

        public PowerLogParameter[] GenericInputs
        {
            get
            {
                return this.myGenericInputs.ToArray();
            }
        }

        public PowerLogParameter[] GenericOutputs
        {
            get
            {
                return this.myGenericOutputs.ToArray();
            }
        }

        public IList<Exception> ParsingErrors
        {
            get
            {
                return this.myParsingErrors;
            }
        }

        private void ReadParametersFromFile(System.IO.StreamReader fileReader)
        {
            string input = fileReader.ReadLine();
            string firstLine = input;
            // int.Parse throws a FormatException if field 3 of the header is not a number.
            string[] brokenFirstLine = firstLine.Split('~');
            int commentIndex = 4;
            const int paramNameIndex = 1;
            const int defaultIndex = 2;
            // Offsets inside a group: 0 name, 1 comment, 2 default, 4 units, 5 exposure code;
            // offset 3 appears only in the error text.
            const int dataUnitIndex = 4;
            const int paramIoClassIndex = 5;
            const int initialLineChunckLength = 6;
            int numParams = 0;
            if (brokenFirstLine.Length > 3)
                numParams = int.Parse(brokenFirstLine[3]);
            else
                throw new ParseException("Parameter count not found in initial line");
            this.myParsingErrors = new List<Exception>();
            this.inputParamsIndex = 0;
            // The '<=' also reads a final group that ends exactly at the last field, so with a
            // header and two groups (16 fields) both groups are read.
            for (int stringIndex = commentIndex; stringIndex + initialLineChunckLength <= brokenFirstLine.Length; stringIndex += initialLineChunckLength)
            {
                // Rebuilds the group as '~'-joined text, trailing '~' included, for the error
                // entry if its exposure turns out unknown.
                StringBuilder lineWithParams = new StringBuilder();
                for (int reuseIndex = 0; reuseIndex < initialLineChunckLength; ++reuseIndex)
                {
                    lineWithParams.Append(brokenFirstLine[stringIndex + reuseIndex]);
                    lineWithParams.Append('~');
                }
                string paramName = brokenFirstLine[stringIndex];
                string paramComment = brokenFirstLine[stringIndex + paramNameIndex];
                string paramDefault = brokenFirstLine[stringIndex + defaultIndex];
                string paramUnit = brokenFirstLine[stringIndex + dataUnitIndex];
                string paramIOStatus = brokenFirstLine[stringIndex + paramIoClassIndex];
                int paramExposure;
                try
                {
                    // A non-numeric code becomes -1, which maps to unknown exposure, so the group
                    // ends up in the error list.
                    paramExposure =  int.Parse(paramIOStatus);
                }
                catch (Exception)
                {
                    paramExposure = -1;
                }
                
                // Only inputs advance the index, so inputs are numbered 0, 1, 2 among themselves;
                // for groups input, output, input, both the output and the second input get index
                // 1.
                PowerLogParameter inputParam = new PowerLogParameter(paramName, paramComment, paramDefault, paramUnit, paramExposure, inputParamsIndex);
                if (inputParam.ParamExposure == PowerLogParameter.Exposure.input)
                {
                    myGenericInputs.Add(inputParam);
                    ++inputParamsIndex;
                }
                else if (inputParam.ParamExposure == PowerLogParameter.Exposure.output)
                {
                    myGenericOutputs.Add(inputParam);
                }
                else if (inputParam.ParamExposure == PowerLogParameter.Exposure.local)
                {
                    myLocalNames.Add(inputParam);
                }
                else
                {
                    this.myParsingErrors.Add(new LoglanParameterReadingException(lineWithParams.ToString(), paramIOStatus, "Input/Output"));
                }

            }
            // Fires when the count is positive yet every group failed or no complete group
            // existed; a count of 0 skips the check even if groups failed.
            if(numParams > 0 && (myGenericOutputs.Count == 0 && myGenericInputs.Count == 0 && myLocalNames.Count == 0))
                throw new ParseException("Failed to extract parameters from initial line");
            // The header line is compared first; after that, lines are read until one equals the
            // marker or the stream ends.
            while (input != myProgramStartIdentifier && !fileReader.EndOfStream)
            {
                new PowerLogParameter(input);
                input = fileReader.ReadLine();
            }
        }
    }
}
