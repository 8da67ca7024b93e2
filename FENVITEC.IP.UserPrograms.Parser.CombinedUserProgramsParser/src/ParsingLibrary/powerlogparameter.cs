/*
 * Models one PowerLog program parameter and turns it into a ' , '-separated descriptor line. A
 * parameter is built either from a quoted declaration line or from header fields the reader has
 * already split. Each path sets the exposure and validity. GetRepresentativeLine then picks a
 * column layout from the exposure and, for inputs, the IP type, and records a tab name as it goes.
 * Commas in text values become semicolons so they cannot be confused with that line's separators.
 */
using System;
using FENVITEC.IP.UserPrograms.Utilities;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public class PowerLogParameter : Parameter
    {
        /// <summary>
        /// Tab names written into the sixth column of typed input lines, for numerical, boolean and
        /// string inputs respectively.
        /// </summary>
        private const string myParamsTab = "Parameters";
        private const string myFlagsTab = "Flags";
        private const string myTextParamsTab = "TextParameters";
        private Exposure myExposure;
        private string myDefault;
        private string myUnits;
        private int myIndex;

        /// <summary>
        /// Parses a line such as "'   Input: Speed, fast" by stripping the apostrophe and matching
        /// the first word "Input:" case-insensitively; the rest becomes both name and comment as
        /// "Speed; fast". A line without the leading apostrophe, or with no whitespace after its
        /// first word, sets only the unknown exposure.
        /// </summary>
        public PowerLogParameter(string lineToParse)
        {
            char[] whitespace = new char[] { ' ', '\t', '\n' };
            this.myExposure = Exposure.unknown;
            if (lineToParse.Length > 0 && lineToParse[0] == '\'')
            {
                string content = lineToParse.Substring(1).Trim();
                int separatorIndex = content.IndexOfAny(whitespace);
                if (separatorIndex > -1)
                {
                    string identifier = content.Substring(0, separatorIndex).ToLower();
                    if (identifier == "input:")
                    {
                        this.myExposure = Exposure.input;
                    }
                    else if (identifier == "output:")
                    {
                        this.myExposure = Exposure.output;
                    }
                    else if (identifier == "local:")
                    {
                        this.myExposure = Exposure.local;
                    }
                    // Any other keyword, for example "'   Note: x", gives an empty name and
                    // comment and an invalid parameter.
                    if (this.myExposure != Exposure.unknown)
                    {
                        this.myName = content.Substring(separatorIndex).Trim().Replace(',', ';');
                        this.myComment = this.myName;
                        this.iAmValid = true;
                    }
                    else
                    {
                        this.myName = "";
                        this.myComment = "";
                        this.iAmValid = false;
                    }
                    this.mySafeName = this.myName;
                }
            }
        }

        /// <summary>
        /// The exposure code is 0 for input, 1 for output and 2 for local, which differ from the
        /// Exposure enum's own numbers. Any other code, such as the -1 the reader passes for a
        /// non-numeric code, makes the parameter invalid. An empty comment falls back to the name.
        /// </summary>
        public PowerLogParameter(string name, string comment, string defaultCurve, string units, int exposure, int index)
        {
            this.myName = name.Replace(',', ';');
            if (comment == "")
            {
                this.myComment = name.Replace(',', ';');
            }
            else
            {
                this.myComment = comment.Replace(',', ';');
            }
            switch (exposure)
            {
                case 0:
                    this.myExposure = Exposure.input;
                    break;
                case 1:
                    this.myExposure = Exposure.output;
                    break;
                case 2:
                    this.myExposure = Exposure.local;
                    break;
                default:
                    this.myExposure = Exposure.unknown;
                    break;
            }
            this.iAmValid = this.myExposure != Exposure.unknown;
            this.myDefault = defaultCurve.Replace(',', ';');
            this.myUnits = units.Replace(',', ';');
            this.myIndex = index;
            this.mySafeName = this.myName;
        }

        public Exposure ParamExposure
        {
            get
            {
                return this.myExposure;
            }
        }

        public string GenerateTranslation(string baseString)
        {
            return string.Format(this.myTranslationFormat, baseString);
        }

        public void TranslateTabName(string originalName, string desiredName)
        {
        }

        /// <summary>
        /// Placeholders are 0 name, 1 comment, 2 default, 3 units, 4 index and 5 tab name. Local
        /// and unknown parameters, and inputs whose IP type matches none of the checked values,
        /// keep the empty format and so return an empty string. Example: a numerical input named
        /// Gain with index 2 gives "Gain , Gain ,  ,  ,  , Parameters , 2".
        /// </summary>
        public override string GetRepresentativeLine()
        {
            string untypedInputFormat = "{0} , {1} , ";
            string numericalInputFormat = "{0} , {1} ,  ,  ,  , {5} , {4}";
            string booleanInputFormat = "{0} , {1} ,  ,  , {5} , {4}";
            string stringInputFormat = "{0} , {1} ,  , {5} , {4}";
            // Outputs carry default and units, then blank columns and fixed trailing values.
            string outputFormat = "{0} , {1} , {2} , {3} ,  ,  ,  ,  ,  , False , 1 , 1";
            string format = "";
            // Reset on every call so outputs and untyped inputs never keep a tab name from an
            // earlier call.
            this.myTabName = "";
            if (this.myExposure == Exposure.input)
            {
                if (this.myIpType == default(IpTypeEnum))
                {
                    format = untypedInputFormat;
                }
                else if (this.myIpType == IpTypeEnum.numericalParameter)
                {
                    format = numericalInputFormat;
                    this.myTabName = myParamsTab;
                }
                else if (this.myIpType == IpTypeEnum.booleanParameter)
                {
                    format = booleanInputFormat;
                    this.myTabName = myFlagsTab;
                }
                else if (this.myIpType == IpTypeEnum.stringParameter)
                {
                    format = stringInputFormat;
                    this.myTabName = myTextParamsTab;
                }
            }
            else if (this.myExposure == Exposure.output)
            {
                format = outputFormat;
            }
            return string.Format(format, this.mySafeName, this.myComment, this.myDefault, this.myUnits, this.myIndex, this.myTabName);
        }

        public enum Exposure
        {
            unknown = 0,
            input = 1,
            output = 2,
            local = 3,
        }
    }
}
