/*
 * Defines the exceptions the parsing library throws when an expression or a parameter line cannot
 * be read. ParseException derives from ApplicationException, and its three-string constructor
 * records the whole expression, the part that failed and a short failure text, then builds a
 * message combining them. Each subclass offers the same message-based constructors and overrides
 * GetErrorLine to build a readable sentence from the fields it holds. The Loglan, Powerlog and
 * Tops parameter-reading subclasses add private fields for the offending line and field, which
 * only their extra constructors fill.
 */
using System;
using FENVITEC.IP.Resources;

///
/// The exceptions used by the parsing library.
/// 

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    #region Base class
    
    
       /// <summary>
       /// Base type for the parsing failures; GetErrorLine gives a readable line and falls back to
       /// Message when a subclass does not override it.
       /// </summary>
       public class ParseException : ApplicationException
        {
            /// <summary>
            /// These three fields are protected so subclasses can format them in GetErrorLine; here
            /// they are set only by the three-string constructor and stay null after the other
            /// constructors.
            /// </summary>
            protected string myOriginalExpressionString;
            protected string myUnparsableString;
            protected string myParseFailure;
       
            /// <summary>
            /// Default constructor
            /// </summary>
            public ParseException(): base("Unspecified parsing failure")
            {
            }
            /// <summary>
            /// Constructor that specifies a message
            /// </summary>
            /// <param name="message"></param>
            public ParseException(string message):base(message)
            {
            }
            /// <summary>
            /// Constructor that specifies a message, and an inner exception
            /// </summary>
            /// <param name="message"></param>
            /// <param name="inner"></param>
            public ParseException(string message, Exception inner):base(message, inner)
            {
            }
            /// <summary>
            /// Constructor that specifies the original expression, the unparsable section and the failure
            /// </summary>
            /// <param name="originalExpression"></param>
            /// <param name="unparsableSection"></param>
            /// <param name="specificFailure"></param>
            public ParseException(string originalExpression, string unparsableSection, string specificFailure): this(
                String.Format("{0} when attempting to parse \"{1}\" in expression \"{2}\"", specificFailure,unparsableSection, originalExpression))
            {
                // Runs after the chained constructor has built the message, so ("a+", "+",
                // "Failure to find expected term") gives the message Failure to find expected term
                // when attempting to parse "+" in expression "a+".
                myOriginalExpressionString = originalExpression;
                myParseFailure = specificFailure;
                myUnparsableString = unparsableSection;
            }

            public string OriginalExpression
            {
                get
                {
                    return myOriginalExpressionString;
                }
            }

            public string UnparsableSection
            {
                get
                {
                    return myUnparsableString;
                }
            }

            public string SpecificFailure
            {
                get
                {
                    return myParseFailure;
                }
            }
            /// <summary>
            /// The base readable line is just the message; subclasses replace it with wording built
            /// from their stored fields.
            /// </summary>
            public virtual string GetErrorLine()
            {
                return this.Message;
            }
        }
       #endregion

    #region Finiky exceptions
    /// <summary>
    /// CannotFindTermException
    /// </summary>
    public class CannotFindTermException: ParseException
    {
        public CannotFindTermException(): base("Failure to find expected term")
        {
        }
        public CannotFindTermException(string message):base(message)
        {
        }
        public CannotFindTermException(string message, Exception inner):base(message, inner)
        {
        }
        /// <summary>
        /// Chains to the three-string base constructor so OriginalExpression and UnparsableSection
        /// are set; the other constructors leave both null.
        /// </summary>
        public CannotFindTermException(string originalExpression, string unparsableSection):base(
            originalExpression, unparsableSection, "Failure to find expected term")
        {
        }

        /// <summary>
        /// Treats the unparsable section as the operator whose terms were not found. If the
        /// exception was built without the two-string constructor, both fields are null and
        /// String.Format renders them as empty text.
        /// </summary>
        public override string GetErrorLine()
        {
            return String.Format("Could not find one of the terms expected by the operator \"{0}\" in the expression \"{1}\"",
                myUnparsableString, myOriginalExpressionString);
        }
    }

    /// <summary>
    /// OperatorNotRecognisedException
    /// </summary>
    public class OperatorNotRecognisedException: ParseException
    {
        public OperatorNotRecognisedException(): base("Failure to recognise operator when expected")
        {
        }
        public OperatorNotRecognisedException(string message):base(message)
        {
        }
        public OperatorNotRecognisedException(string message, Exception inner):base(message, inner)
        {
        }
        public OperatorNotRecognisedException(string originalExpression, string unparsableSection):base(
            originalExpression, unparsableSection, "Failure to find expected term")
        {
        }

        /// <summary>
        /// Only UnparsableSection is used, because the sentence is about the text that should have
        /// begun with an operator.
        /// </summary>
        public override string GetErrorLine()
        {
            return String.Format("\"{0}\" does not start with an operator that the parser recognises as valid for continuing the line",
                UnparsableSection);
        }
    }



    /// <summary>
    /// MissingParameterException
    /// </summary>
    public class MissingParameterException: ParseException
    {
        public MissingParameterException(): base("Insufficient parameters")
        {
        }
        public MissingParameterException(string message):base(message)
        {
        }
        public MissingParameterException(string message, Exception inner):base(message, inner)
        {
        }
        public MissingParameterException(string originalExpression, string unparsableSection):base(
            originalExpression, unparsableSection, "MissingParameter")
        {
        }

        /// <summary>
        /// Only the whole expression appears in this line; the unparsable section is stored but not
        /// used here.
        /// </summary>
        public override string GetErrorLine()
        {
            return String.Format("Expected more parameters for expression \"{0}\"",
                myOriginalExpressionString);
        }
    }

    /// <summary>
    /// TooManyParametersException
    /// </summary>
    public class TooManyParametersException: ParseException
    {
        public TooManyParametersException(): base("Too many parameters")
        {
        }
        public TooManyParametersException(string message):base(message)
        {
        }
        public TooManyParametersException(string message, Exception inner):base(message, inner)
        {
        }
        public TooManyParametersException(string originalExpression, string unparsableSection):base(
            originalExpression, unparsableSection, "TooManyParameters")
        {
        }

        /// <summary>
        /// Like MissingParameterException, this reports only the original expression.
        /// </summary>
        public override string GetErrorLine()
        {
            return String.Format("Expected fewer parameters for expression \"{0}\"",
                myOriginalExpressionString);
        }
    }

    /// <summary>
    /// TerminatorMismatchException
    /// </summary>
    public class TerminatorMismatchException: ParseException
    {
        public TerminatorMismatchException(): base("Could not find expected terminator")
        {
        }
        public TerminatorMismatchException(string message):base(message)
        {
        }
        public TerminatorMismatchException(string message, Exception inner):base(message, inner)
        {
        }
        public TerminatorMismatchException(string originalExpression, string unparsableSection):base(
            originalExpression, unparsableSection, "Could not find expected terminator")
        {
        }

        /// <summary>
        /// The format treats UnparsableSection as the expected terminator, so ("f(a", ")") yields
        /// Expected terminator ")" when parsing expression "f(a".
        /// </summary>
        public override string GetErrorLine()
        {
            return String.Format("Expected terminator \"{0}\" when parsing expression \"{1}\"",
                UnparsableSection, myOriginalExpressionString);
        }


    }
    #endregion 
    
    #region Parameter Reading Exceptions


    /// <summary>
    /// LoglanParameterReadingException
    /// </summary>
    public class LoglanParameterReadingException : ParseException
    {
        public LoglanParameterReadingException()
            : base("Error Reading Parameter")
        {
        }
        public LoglanParameterReadingException(string message)
            : base(message)
        {
        }
        public LoglanParameterReadingException(string message, Exception inner)
            : base(message, inner)
        {
        }
        public LoglanParameterReadingException(string originalExpression, string unparsableSection)
            : base(
                originalExpression, unparsableSection, "Could not parse parameter line")
        {
        }

        /// <summary>
        /// Filled only by the three-string constructor below; in that case the base expression
        /// fields stay null.
        /// </summary>
        private string myLine;
        private string myFieldValue;
        private string myFieldName;

        /// <summary>
        /// Argument count separates this from the two-string constructor. The base message is
        /// fixed, and the details live only in the private fields read by GetErrorLine.
        /// </summary>
        public LoglanParameterReadingException(string line, string fieldValue, string fieldName)
            : base("Could not parse parameter line")
        {
            myFieldName = fieldName;
            myFieldValue = fieldValue;
            myLine = line;
        }

        public override string GetErrorLine()
        {
            // The placeholders are out of argument order: {1} is the value and {2} the field name,
            // so line "L", value "x", field "Type" gives In line "L", the column "Type" contains
            // the value "x", which is not valid.
            return String.Format("In line \"{0}\", the column \"{2}\" contains the value \"{1}\", which is not valid.",
                myLine, myFieldValue, myFieldName);
        }
    }
    /// <summary>
    /// PowerlogParameterReadingException
    /// </summary>
    public class PowerlogParameterReadingException : ParseException
    {
        public PowerlogParameterReadingException()
            : base("Error Reading Parameter")
        {
        }
        public PowerlogParameterReadingException(string message)
            : base(message)
        {
        }
        public PowerlogParameterReadingException(string message, Exception inner)
            : base(message, inner)
        {
        }
        public PowerlogParameterReadingException(string originalExpression, string unparsableSection)
            : base(
                originalExpression, unparsableSection, "Could not parse parameter line")
        {
        }

        /// <summary>
        /// Set only by the four-argument constructor; the index is kept as text so it can be
        /// formatted alongside the other fields.
        /// </summary>
        private string myParameterEntry;
        private string myFieldValue;
        private string myFieldName;
        private string myFieldIndex;

        public PowerlogParameterReadingException(string line, string fieldValue, string fieldName, int fieldIndex)
            : base("Could not parse parameter line")
        {
            myFieldName = fieldName;
            myFieldValue = fieldValue;
            myParameterEntry = line;
            myFieldIndex = fieldIndex.ToString();
        }

        public override string GetErrorLine()
        {
            // {3} is the position and {2} the field name, so line "L", value "x", field "Type",
            // index 2 gives In line "L", the value "x" in position"2", is not a valid value for
            // Type.
            return String.Format("In line \"{0}\", the value \"{1}\" in position\"{3}\", is not a valid value for {2}",
                myParameterEntry, myFieldValue, myFieldName, myFieldIndex);
        }
    }
    /// <summary>
    /// TopsParameterReadingException
    /// </summary>
    public class TopsParameterReadingException : ParseException
    {
        public TopsParameterReadingException()
            : base("Error Reading Parameter")
        {
        }
        public TopsParameterReadingException(string message)
            : base(message)
        {
        }
        public TopsParameterReadingException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Filled only by the two-string constructor. No Tops constructor chains to the
        /// three-string base, so the base expression fields stay null for every constructor.
        /// </summary>
        private string myLine;
        private string myParameterName;

        public TopsParameterReadingException(string line, string parameterName)
            : base("Could not parse parameter line")
        {
            myParameterName = parameterName;
            myLine = line;
        }

        public override string GetErrorLine()
        {
            // The application short name is joined onto the format pattern before formatting, so
            // the sentence ends with it. {0} is the parameter name and {1} the line, which is set
            // off on its own line by the embedded newlines.
            return String.Format("The parameter \"{0}\", described in the line: \n \"{1}\"\n is a Tops parameter, which cannot be directly converted for " + IpResources.ApplicationShortName,
                myParameterName, myLine);
        }
    }
    #endregion
}
