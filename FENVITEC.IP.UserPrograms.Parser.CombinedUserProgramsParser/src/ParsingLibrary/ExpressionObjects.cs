/*
 * Defines the expression tree that parsing produces. Each node renders its translated text through
 * GetStringRepresentation, building it from its children's text with String.Format and format
 * strings taken from the configuration. Nodes nest, so rendering the root renders the whole line.
 * The IsParameter and IsStringOutput flags travel with the nodes so that AssignmentExpression can
 * pick an output format for its target. Most node types let callers set these flags, two fix them
 * at false, and IndentedLine forwards them from the line it wraps.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	/// <summary>
	/// Renders an assignment: the target text fills slot {0} and the source text fills slot {1} of
	/// whichever format applies.
	/// </summary>
	class AssignmentExpression : IOutputExpression, Expression
	{
		AssignmentOperatorDescription myDescription;
		Expression mySource;
		Expression myTarget;

		public AssignmentExpression(AssignmentOperatorDescription description, Expression source, Expression target)
		{
			myDescription = description;
			mySource = source;
			myTarget = target;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			string representation = "";
			// The format is chosen from the target's flags, not from this node's own flags.
			if (myTarget.IsParameter) // could be an output parameter
			{
				string parameterName = myTarget.GetStringRepresentation();
				// Drops the last seven characters, the length of "(index)", from the target text;
				// for example, OUT(index) becomes OUT.
				parameterName = parameterName.Substring(0, parameterName.Length - "(index)".Length);
				// The text-output format is possible only in the parameter case; a target that is
				// not a parameter always uses RegularFormat.
				if (myTarget.IsStringOutput)
				{
					representation = String.Format(myDescription.AssignToTextOutputFormat,
						parameterName, mySource.GetStringRepresentation());
				}
				else
				{
					representation = String.Format(myDescription.AssignToOutputFormat,
						parameterName, mySource.GetStringRepresentation());
				}
			}
			else // or just a normal variable name or assignment.
			{
				representation = String.Format(myDescription.RegularFormat, myTarget.GetStringRepresentation(),
					mySource.GetStringRepresentation());
			}
			return representation;
		}

		public bool IsParameter { get; set; }

		public bool IsStringOutput { get; set; }

		#endregion
	}

	/// <summary>
	/// Parameters are rendered to strings once, when this node is built, and every later call
	/// reuses those strings.
	/// </summary>
	class BoundedOperatorExpression : Expression
	{
		string[] myParameters;
		string myTranslatedFormat;

		public BoundedOperatorExpression(IList<Expression> parameters, string translatedFormat)
		{
			myParameters = new string[parameters.Count];
			for (int i = 0; i < parameters.Count; i++)
			{
				myParameters[i] = parameters[i].GetStringRepresentation();
			}
			myTranslatedFormat = translatedFormat;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			// The string array is passed as the format argument array, so {0} is the first
			// parameter and {1} the second. For example, max({0},{1}) with a and b gives max(a,b).
			// A placeholder at or beyond the parameter count makes Format throw.
			return String.Format(myTranslatedFormat, myParameters);
		}

		public bool IsParameter
		{
			get { return false; }
		}

		public bool IsStringOutput
		{
			get { return false; }
		}

		#endregion
	}

	/// <summary>
	/// Joins the code text and the comment text with nothing between them, so any spacing must
	/// already be inside one of them.
	/// </summary>
	class CodeFollowedByComment : Expression
	{
		Expression myCode;
		Expression myComment;

		public CodeFollowedByComment(Expression code, Expression comment)
		{
			myCode = code;
			myComment = comment;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			return String.Format("{0}{1}", myCode.GetStringRepresentation(),
				myComment.GetStringRepresentation());
		}

		public bool IsParameter
		{
			get { return false; }
		}

		public bool IsStringOutput
		{
			get { return false; }
		}

		#endregion
	}

	/// <summary>
	/// Puts the indentation text before the line and reports the wrapped line's flags as its own.
	/// </summary>
	class IndentedLine : Expression
	{
		Expression myCodeLine;
		string myIndentation;

		public IndentedLine(string indentation, Expression codeLine)
		{
			myIndentation = indentation;
			myCodeLine = codeLine;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			return String.Format("{0}{1}", myIndentation, myCodeLine.GetStringRepresentation());
		}

		public bool IsParameter
		{
			get { return myCodeLine.IsParameter; }
		}

		public bool IsStringOutput
		{
			get { return myCodeLine.IsStringOutput; }
		}

		#endregion
	}

	/// <summary>
	/// Slot {0} of the format takes the left operand and slot {1} the right operand.
	/// </summary>
	class InfixExpression : Expression
	{
		string myInfixFormat;
		Expression myFirstExpression;
		Expression mySecondExpression;

		public InfixExpression(Expression firstExpression, string infixFormat, Expression secondExpression)
		{
			myFirstExpression = firstExpression;
			myInfixFormat = infixFormat;
			mySecondExpression = secondExpression;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			return String.Format(myInfixFormat, myFirstExpression.GetStringRepresentation(),
				mySecondExpression.GetStringRepresentation());
		}

		public bool IsParameter { get; set; }

		public bool IsStringOutput { get; set; }

		#endregion
	}

	/// <summary>
	/// The marker and content are joined directly; for example, marker % and content " note" give
	/// "% note".
	/// </summary>
	class LineComment : Expression
	{
		string myCommentMarker;
		string myCommentContent;

		public LineComment(string commentMarker, string commentContent)
		{
			myCommentContent = commentContent;
			myCommentMarker = commentMarker;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			return String.Format("{0}{1}", myCommentMarker, myCommentContent);
		}

		public bool IsParameter { get; set; }

		public bool IsStringOutput { get; set; }

		#endregion
	}

	/// <summary>
	/// Slot {0} of the format receives the operand.
	/// </summary>
	class PostfixExpression : Expression
	{
		string myPostfixFormat;
		Expression mySuffixedExpression;

		public PostfixExpression(string postfixFormat, Expression suffixedExpression)
		{
			myPostfixFormat = postfixFormat;
			mySuffixedExpression = suffixedExpression;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			return String.Format(myPostfixFormat, mySuffixedExpression.GetStringRepresentation());
		}

		public bool IsParameter { get; set; }

		public bool IsStringOutput { get; set; }

		#endregion
	}

	/// <summary>
	/// Slot {0} of the format receives the operand.
	/// </summary>
	class PrefixExpression : Expression
	{
		string myPrefixFormat;
		Expression myPrefixedExpression;

		public PrefixExpression(string prefixFormat, Expression prefixedExpression)
		{
			myPrefixedExpression = prefixedExpression;
			myPrefixFormat = prefixFormat;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			return String.Format(myPrefixFormat, myPrefixedExpression.GetStringRepresentation());
		}

		public bool IsParameter { get; set; }

		public bool IsStringOutput { get; set; }

		#endregion
	}

	/// <summary>
	/// Returns its text unchanged; its flags default to false until a caller sets them.
	/// </summary>
	class Primitive : Expression
	{
		string myValue;

		public Primitive(string value)
		{
			myValue = value;
		}

		#region Expression Members

		public string GetStringRepresentation()
		{
			return myValue;
		}

		public bool IsParameter { get; set; }

		public bool IsStringOutput { get; set; }

		#endregion
	}
}
