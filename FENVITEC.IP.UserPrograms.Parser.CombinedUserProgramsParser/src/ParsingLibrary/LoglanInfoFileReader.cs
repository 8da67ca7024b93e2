using System;
using System.Collections.Generic;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    /// <summary>
    /// Reads the parameter file (.info) that goes with a Loglan program. Each line describes one
    /// parameter in comma-separated columns:
    ///     Name , Mode , Type , Units , Default , Comment
    /// Mode is INPUT or OUTPUT. Type LOG is a curve, REAL or INTEGER a numerical parameter, ALPHA a
    /// text and LOGICAL a flag; TOPS parameters cannot be converted. Blank lines and lines starting
    /// with "/*" are skipped. A line that cannot be read is left out and kept in ParsingErrors.
    /// </summary>
    public class LoglanInfoFileReader
    {
        private const string commentMarker = "/*";
        private const string parametersTab = "Parameters";
        private const string textParametersTab = "TextParameters";
        private const string flagsTab = "Flags";

        private IList<Parameter> myInputCurves = new List<Parameter>();
        private IList<Parameter> myNumericParameters = new List<Parameter>();
        private IList<Parameter> myTextParameters = new List<Parameter>();
        private IList<Parameter> myBooleanParameters = new List<Parameter>();
        private IList<Parameter> myOutputCurves = new List<Parameter>();
        private IList<ParseException> myParsingErrors = new List<ParseException>();
        /// <summary>
        /// Inputs are numbered 0, 1, 2 in file order, whatever their type.
        /// </summary>
        private int myInputIndex = 0;

        public LoglanInfoFileReader(string filename)
        {
            int parameterLines = 0;
            StreamReader fileReader = new StreamReader(File.Open(filename, FileMode.Open, FileAccess.Read));
            try
            {
                string line;
                while ((line = fileReader.ReadLine()) != null)
                {
                    if (line.Trim() == "" || line.Trim().StartsWith(commentMarker))
                    {
                        continue;
                    }
                    parameterLines++;
                    ReadParameterLine(line);
                }
            }
            finally
            {
                fileReader.Close();
            }
            if (parameterLines == 0)
            {
                throw new ParseException(String.Format("No parameter lines found in \"{0}\"", filename));
            }
        }

        public IList<Parameter> IpInputCurves { get { return myInputCurves; } }
        public IList<Parameter> IpNumericParameters { get { return myNumericParameters; } }
        public IList<Parameter> IpTextParameters { get { return myTextParameters; } }
        public IList<Parameter> IpBooleanParameters { get { return myBooleanParameters; } }
        public IList<Parameter> IpOutputCurves { get { return myOutputCurves; } }
        public IList<ParseException> ParsingErrors { get { return myParsingErrors; } }

        private void ReadParameterLine(string line)
        {
            string[] columns = line.Split(',');
            string name = GetColumn(columns, 0);
            string mode = GetColumn(columns, 1).ToUpper();
            string type = GetColumn(columns, 2).ToUpper();
            string units = GetColumn(columns, 3);
            string defaultValue = GetColumn(columns, 4);
            string comment = GetColumn(columns, 5);

            if (name == "")
            {
                myParsingErrors.Add(new LoglanParameterReadingException(line, name, "Name"));
                return;
            }
            if (type == "TOPS")
            {
                myParsingErrors.Add(new TopsParameterReadingException(line, name));
                return;
            }
            if (type != "LOG" && type != "REAL" && type != "INTEGER" && type != "ALPHA" && type != "LOGICAL")
            {
                myParsingErrors.Add(new LoglanParameterReadingException(line, type, "Type"));
                return;
            }

            if (mode == "OUTPUT")
            {
                InfoFileParameter output = new InfoFileParameter(name, comment, units, defaultValue, IpTypeEnum.outputCurve, "", 0);
                // Text outputs are written through the text output translator.
                output.IsOutputString = type == "ALPHA";
                myOutputCurves.Add(output);
            }
            else if (mode == "INPUT")
            {
                switch (type)
                {
                    case "LOG":
                        myInputCurves.Add(new InfoFileParameter(name, comment, units, defaultValue, IpTypeEnum.inputCurve, "", myInputIndex));
                        break;
                    case "ALPHA":
                        myTextParameters.Add(new InfoFileParameter(name, comment, units, defaultValue, IpTypeEnum.stringParameter, textParametersTab, myInputIndex));
                        break;
                    case "LOGICAL":
                        myBooleanParameters.Add(new InfoFileParameter(name, comment, units, defaultValue, IpTypeEnum.booleanParameter, flagsTab, myInputIndex));
                        break;
                    default:
                        myNumericParameters.Add(new InfoFileParameter(name, comment, units, defaultValue, IpTypeEnum.numericalParameter, parametersTab, myInputIndex));
                        break;
                }
                myInputIndex++;
            }
            else
            {
                myParsingErrors.Add(new LoglanParameterReadingException(line, mode, "Mode"));
            }
        }

        private static string GetColumn(string[] columns, int index)
        {
            return index < columns.Length ? columns[index].Trim() : "";
        }
    }

    /// <summary>
    /// A parameter read from a Loglan .info file. Its row in the Parameters file has the column
    /// count of its table; the tab name is turned into a page number by the writer.
    /// </summary>
    public class InfoFileParameter : Parameter
    {
        private string myUnits;
        private string myDefault;
        private int myIndex;

        public InfoFileParameter(string name, string comment, string units, string defaultValue, IpTypeEnum ipType, string tabName, int index)
        {
            myName = name;
            // With no comment, the name is used as the label.
            myComment = comment == "" ? name : comment;
            myUnits = units;
            myDefault = defaultValue;
            myIpType = ipType;
            myTabName = tabName;
            myIndex = index;
            iAmValid = true;
            mySafeName = myName;
            myTranslation = GenerateTranslation(mySafeName);
        }

        public override string GetRepresentativeLine()
        {
            switch (myIpType)
            {
                case IpTypeEnum.numericalParameter:
                    return string.Format("{0} , {1} , {2} ,  ,  , {3} , {4}", mySafeName, myComment, myDefault, myTabName, myIndex);
                case IpTypeEnum.stringParameter:
                    return string.Format("{0} , {1} , {2} ,  , {3} , {4}", mySafeName, myComment, myDefault, myTabName, myIndex);
                case IpTypeEnum.booleanParameter:
                    return string.Format("{0} , {1} , {2} , {3} , {4}", mySafeName, myComment, myDefault, myTabName, myIndex);
                case IpTypeEnum.outputCurve:
                    return string.Format("{0} , {1} , {2} , {3} ,  ,  ,  ,  ,  , False , 1 , 1", mySafeName, myComment, myDefault, myUnits);
                default:
                    return string.Format("{0} , {1} , ", mySafeName, myComment);
            }
        }
    }
}
