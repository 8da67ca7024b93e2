/*
 * Describes a binary operator of the source language and turns an expression split at that
 * operator into an expression node. BuildExpressionObject cuts the string at an index supplied by
 * the caller and parses the text on each side through the supplied delegate. It hands both results
 * to ComposeExpressionObject, which builds an InfixExpression in the base class and an
 * AssignmentExpression in AssignmentOperatorDescription. A blank left or right side raises
 * CannotFindTermException.
 */
using System;
using System.Linq;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	public class InfixOperatorObject
	{
		public delegate Expression ParseStringDelegate(string expressionString);

		private string myExpressionFormat;
		private string myOriginalLanguageOperator;
		/// <summary>
		/// False when the operator text contains any of the source language's forbidden characters,
		/// and true otherwise.
		/// </summary>
		private bool IcanOccurInVariableName;

		public InfixOperatorObject(string originalLanguageOperator, string expressionFormat)
		{
			myExpressionFormat = expressionFormat;
			myOriginalLanguageOperator = originalLanguageOperator;

			// Can this operator occur in a variable name?
			SourceLanguageDetails sourceDetails = new SourceLanguageDetails();
			IcanOccurInVariableName = true;
			foreach (char c in sourceDetails.ForbiddenCharacters)
			{
				if (myOriginalLanguageOperator.Contains(c))
				{
					IcanOccurInVariableName = false;
					break;
				}
			}
		}

		#region Find-first-expression and Find-second-expression and then delegate to subclass

		/// <summary>
		/// infixIndex must point at the start of the operator in expressionString. For example, "x
		/// = y + 1" with = at 2 parses "x " as the left side and "y + 1" as the right side.
		/// </summary>
		public Expression BuildExpressionObject(ParseStringDelegate parsingDelegate, 
			string expressionString, int infixIndex)
		{
			// get first expression object. This is a bit more tricky than it sounds.
			Expression firstExpressionObject = GetFirstExpression(parsingDelegate, expressionString, 
				infixIndex);

			// hand off to untouchable method for building expression object
			return BuildExpressionObject(firstExpressionObject, parsingDelegate, expressionString, infixIndex);
		}

		/// <summary>
		/// Lets a caller pass an already parsed left operand, so only the right side is parsed
		/// here.
		/// </summary>
		public Expression BuildExpressionObject(Expression firstExpression, ParseStringDelegate parsingDelegate,
			string expressionString, int infixIndex)
		{
			// get second expression object
			Expression secondExpressionObject = GetSecondExpression(parsingDelegate, expressionString, 
				infixIndex);

			// hand off to (let child overload...) method for building expression object
			Expression finalExpression = ComposeExpressionObject(firstExpression, secondExpressionObject);
			return finalExpression;
		}

		#endregion

		public string OriginalOperator
		{
			get
			{
				return myOriginalLanguageOperator;
			}
		}

		public bool CanOccurInVariableName
		{
			get
			{
				return IcanOccurInVariableName;
			}
		}

		protected virtual Expression ComposeExpressionObject(
			Expression firstExpression, Expression secondExpression)
		{
			Expression resultingObject = new InfixExpression(firstExpression, myExpressionFormat, secondExpression);
			return resultingObject;
		}

		private Expression GetFirstExpression(ParseStringDelegate parsingDelegate, string expressionString,
			int infixIndex)
		{
			// The left text is passed to the delegate untrimmed; only the blank check trims it.
			string firstExpressionString = expressionString.Substring(0, infixIndex);
			if (firstExpressionString.Trim() == "")
			{
				throw new CannotFindTermException(expressionString, OriginalOperator);
			}
			Expression firstExpressionObject = parsingDelegate.Invoke(firstExpressionString);
			return firstExpressionObject;
		}

		private Expression GetSecondExpression(ParseStringDelegate parsingDelegate, string expressionString,
			int infixIndex)
		{
			// Skips the operator's length past infixIndex and trims the rest, so the index must be
			// the operator's first character.
			string secondExpressionString =
				expressionString.Substring(infixIndex + myOriginalLanguageOperator.Length).Trim();

			if (secondExpressionString.Trim() == "")
			{
				throw new CannotFindTermException(expressionString, OriginalOperator);
			}
			Expression secondExpressionObject = parsingDelegate.Invoke(secondExpressionString);
			return secondExpressionObject;
		}

	}

	/// <summary>
	/// Holds the three assignment formats. By construction, RegularFormat is also the base infix
	/// format and OperatorSymbol equals OriginalOperator.
	/// </summary>
	public class AssignmentOperatorDescription : InfixOperatorObject
	{
		string myOperator;
		string myRegularFormat;
		string myAssignToOutputFormat;
		string myAssignToTextOutputFormat;

		public AssignmentOperatorDescription(string operatorSymbol, string regularFormat,
			string assignToOutputFormat, string assignToTextOutputFormat)
			: base(operatorSymbol, regularFormat)
		{
			myAssignToOutputFormat = assignToOutputFormat;
			myOperator = operatorSymbol;
			myRegularFormat = regularFormat;
			myAssignToTextOutputFormat = assignToTextOutputFormat;
		}

		public string OperatorSymbol
		{
			get
			{
				return myOperator;
			}
		}

		public string RegularFormat
		{
			get
			{
				return myRegularFormat;
			}
		}

		public string AssignToOutputFormat
		{
			get
			{
				return myAssignToOutputFormat;
			}
		}

		public string AssignToTextOutputFormat
		{
			get
			{
				return myAssignToTextOutputFormat;
			}
		}

		protected override Expression ComposeExpressionObject(Expression firstExpression, Expression secondExpression)
		{
			// The return value of the previous expression is discarded as we compose this (assignment) expression.
			Expression resultingObject = new AssignmentExpression(this, secondExpression, firstExpression);
			return resultingObject;
		}
	}
}
