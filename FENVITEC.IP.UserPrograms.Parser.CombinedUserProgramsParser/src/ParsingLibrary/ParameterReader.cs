/*
 * Reads a declaration file in sections. It skips lines until one is exactly INPUT, then reads
 * inputs until LOCAL, locals until OUTPUT and outputs until START:. Each non-blank line becomes a
 * LogLanParameter, and a valid one named like the section terminator ends that section. A name
 * already seen in inputs, locals or outputs is skipped. LOGICAL entries from any section are also
 * collected as boolean parameters, and other inputs as input curves. Every read rebuilds all
 * lists, and a ParseException makes it return false.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	public class ParameterReader
	{
		List<LogLanParameter> myInputParams;
		List<LogLanParameter> myLocalVars;
		List<LogLanParameter> myOutputs;
        IList<GenericParameter> myInputCurves;
        IList<GenericParameter> myBooleanInputs;

		public LogLanParameter[] Inputs
		{
			get
			{
				return myInputParams.ToArray();
			}
		}
		public LogLanParameter[] Locals
		{
			get
			{
				return myLocalVars.ToArray();
			}
		}
		public LogLanParameter[] Outputs
		{
			get
			{
				return myOutputs.ToArray();
			}
		}
        public IList<GenericParameter> InputCurves
        {
            get
            {
                return myInputCurves;
            }
        }
        public IList<GenericParameter> BooleanParameters
        {
            get
            {
                return myBooleanInputs;
            }
        }

		public bool ReadFromFile(string filename)
		{
            FileStream fileStreamThing = null;
            bool result = false;
            try
			{
                // The file is opened allowing others to keep it open for writing. Any exception
                // yields false, and the stream is closed in finally in every case.
                fileStreamThing = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				StreamReader fileReader = new StreamReader(fileStreamThing);
				result = ReadFromFile(fileReader);
			}
			catch
			{
				return false;
			}
            finally
            {
                if (fileStreamThing != null)
                {
                    fileStreamThing.Close();
                }
            }
			return result;
		}
		public bool ReadFromFile(StreamReader fileReader)
		{

			try
			{

				myInputParams = new List<LogLanParameter>();
				myLocalVars = new List<LogLanParameter>();
				myOutputs = new List<LogLanParameter>();
                myInputCurves = new List<GenericParameter>();
                myBooleanInputs = new List<GenericParameter>();

				// The calls share one reader and each consumes lines up to its terminator, so they
				// must run in this order.
				ReadPreamble(fileReader);

				ReadInput(fileReader);

				
				ReadParameters(fileReader, "OUTPUT", myLocalVars, false);

				ReadParameters(fileReader, "START:", myOutputs, true);
            }
			catch (ParseException)
			{
				return false;
			}
			return true;


		}
		private void ReadPreamble(StreamReader fileReader)
		{

			string result = "";
			do
			{
				result = fileReader.ReadLine().Trim();
			} while (result != "INPUT" && !fileReader.EndOfStream);
			if (fileReader.EndOfStream)
			{
				throw new ParseException("Could not find expected line: \"INPUT\"");
			}
		}
		private void ReadInput(StreamReader fileReader)
		{
			ReadParameters(fileReader, "LOCAL", myInputParams, false);

		}
		private void ReadParameters(StreamReader fileReader, string terminator, List<LogLanParameter> parameterList, bool isOutput)
		{

			string inputString = "";
			do
			{
				inputString = fileReader.ReadLine();
				if (!string.IsNullOrEmpty(inputString.Trim()))
				{
					LogLanParameter newParameter = new LogLanParameter(inputString, isOutput);
					if (newParameter.Valid)
					{
						// The terminator is compared with the parsed name, meaning the first token
						// and its exact case. Setting inputString to the terminator ends the loop.
						if (newParameter.Name == terminator)
						{
							inputString = terminator;
						}
						else
						{
							//if we've already added a variable with this name, skip it
							bool alreadyAdded = false;
							foreach (LogLanParameter p in myInputParams)
							{
								if (p.Name == newParameter.Name)
								{
									alreadyAdded = true;
								}
							}

							foreach (LogLanParameter p in myOutputs)
							{
								if (p.Name == newParameter.Name)
								{
									alreadyAdded = true;
								}
							}
							foreach (LogLanParameter p in myLocalVars)
							{
								if (p.Name == newParameter.Name)
								{
									alreadyAdded = true;
								}
							}

							if (alreadyAdded)
							{
								// In a do-while, continue jumps to the loop condition, so reading
								// simply goes on with the next line.
								continue;
							}

							parameterList.Add(newParameter);

                            // The boolean check applies to every section, but input curves are
                            // taken only from the input list and exclude LOGICAL entries.
                            if (newParameter.Type.ToUpper() == "LOGICAL")
                            {
                                myBooleanInputs.Add(newParameter);
                            }
                            else if (parameterList == myInputParams)
                            {
                                myInputCurves.Add(newParameter);
                            }

						}
						inputString = inputString.Trim();
					}
				}
			} while (inputString != terminator && !fileReader.EndOfStream);
			// Reaching end of stream without seeing the terminator aborts the whole read through
			// ParseException.
			if (inputString != terminator && fileReader.EndOfStream)
			{
				throw new ParseException("Could not find expected line: \"INPUT\"");
			}
		}

	}
}
