/*
 * Turns a source-language function declaration line into a target-language declaration plus a
 * BoundedOperator that can translate calls to that function. FunctionBuilder holds the source and
 * target spellings of the keyword, the parameter list opener, the separator and the terminator.
 * BuildFunctionDefinition splits the line into a name and parameter names, then builds both
 * outputs from them. FunctionDefinition packages the original line, the translated line and the
 * call operator together.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	public class FunctionBuilder
	{
		private string myOriginalPrefix;
		private string myOriginalParamListOpener;
		private string myOriginalParamSeparator;
		private string myOriginalParamTerminator;

		private string myTranslatedPrefix;
		private string myTranslatedParamListOpener;
		private string myTranslatedParamSeparator;
		private string myTranslatedParamTerminator;

		public FunctionBuilder(string originalPrefix, string originalParamListOpener,
			string originalParamSeparator, string originalParamTerminator, 
			string translatedPrefix, string translatedParamListOpener, 
			string translatedParamSeparator, string translatedParamTerminator)
		{
			myOriginalPrefix = originalPrefix;
			myOriginalParamListOpener = originalParamListOpener;
			myOriginalParamSeparator = originalParamSeparator;
			myOriginalParamTerminator = originalParamTerminator;

			myTranslatedParamListOpener = translatedParamListOpener;
			myTranslatedParamSeparator = translatedParamSeparator;
			myTranslatedParamTerminator = translatedParamTerminator;
			myTranslatedPrefix = translatedPrefix;
		}

		public FunctionDefinition BuildFunctionDefinition(string declarationLine)
		{
			// After trimming the line, the code removes as many leading characters as the trimmed
			// prefix has, without comparing them to the prefix.
			FunctionDefinition definition = null;
			// first get rid of function keyword
			string strippedFrontEnd = declarationLine.Trim().Substring(
				myOriginalPrefix.Trim().Length);
			// then find the parameter list opener
			int listOpenerPos = strippedFrontEnd.IndexOf(myOriginalParamListOpener);
			// The first occurrence of the opener is used. A missing opener raises
			// TerminatorMismatchException naming the opener.
			if (listOpenerPos == -1)
			{
				throw new TerminatorMismatchException(strippedFrontEnd,
					myOriginalParamListOpener);
			}

			// then find the parameter terminator
			int terminatorPos = strippedFrontEnd.IndexOf(myOriginalParamTerminator);
			// The terminator search also starts at the beginning of the stripped text, not after
			// the opener.
			if (terminatorPos == -1)
			{
				throw new TerminatorMismatchException(strippedFrontEnd,
					myOriginalParamTerminator);
			}

			// For "function f(a, b)" with prefix "function", the stripped text is " f(a, b)", the
			// opener is at 2, and the name is "f".
			string functionName = strippedFrontEnd.Substring(0,
				listOpenerPos).Trim();

			// Continuing the example, the terminator is at 7, so Substring(3, 4) gives "a, b".
			string parameters = strippedFrontEnd.Substring(listOpenerPos + 1,
				terminatorPos - listOpenerPos - 1);
			// Splitting "a, b" on "," gives "a" and " b"; the names keep their spaces until the
			// later trims.
			string[] parametersByName = parameters.Split(new string[] { myOriginalParamSeparator },
				StringSplitOptions.RemoveEmptyEntries);
			// Drops whitespace-only entries such as the middle one in "a, ,b", which
			// RemoveEmptyEntries keeps. An empty list means zero parameters.
			parametersByName = Array.FindAll(parametersByName, delegate(string p) { return p.Trim().Length > 0; });

			string targetLanguageDeclaration = TranslateDefinition(functionName, parametersByName);

			// The call operator takes the function name as its opener and the source opener,
			// separator and terminator. Calls are therefore matched in source syntax and rendered
			// through the format from BuildFormatString.
			BoundedOperator definitionCallReference = BuildOperatorObject(functionName, parametersByName);

			definition = new FunctionDefinition(declarationLine, targetLanguageDeclaration,
				definitionCallReference);

			return definition;
		}

		public string Prefix
		{
			get
			{
				return myOriginalPrefix;
			}
		}

		/// <summary>
		/// With target prefix function, opener (, separator , and terminator ), name f and
		/// parameters a and " b", this builds "function f ( a , b )". With no parameters it builds
		/// "function f ()".
		/// </summary>
		private string TranslateDefinition(string functionName, string[] parameters)
		{
			StringBuilder declarationBuilder = new StringBuilder();
			// Target Prefix
			declarationBuilder.Append(myTranslatedPrefix);
			declarationBuilder.Append(" ");
			declarationBuilder.Append(functionName);
			declarationBuilder.Append(" ");

			// Target parameter list opener
			declarationBuilder.Append(myTranslatedParamListOpener);

			// Parameters, with my parameter separator inserted between them
			for (int i = 0; i < parameters.Length; i++)
			{
				if (i < parameters.Length - 1)
				{
					declarationBuilder.Append(String.Format(" {0} {1}", parameters[i].Trim(),
						myTranslatedParamSeparator));
				}
				else
				{
					declarationBuilder.Append(String.Format(" {0} ", parameters[i].Trim()));
				}
			}

			// Target parameter list terminator
			declarationBuilder.Append(myTranslatedParamTerminator);

			// That's the end!
			return declarationBuilder.ToString();
		}

		/// <summary>
		/// Builds a .NET format string with one numbered placeholder per parameter; the parameter
		/// names only set the count. For f with two parameters and the same target tokens, it gives
		/// "f({0},{1})", which BoundedOperatorExpression fills with the rendered arguments.
		/// </summary>
		private string BuildFormatString(string functionName, string[] parameters)
		{
			StringBuilder formatBuilder = new StringBuilder();
			// Function Name
			formatBuilder.Append(functionName);
			// Foreign-language parameter List Opener
			formatBuilder.Append(myTranslatedParamListOpener);
			// .NET Format arguments and parameter separators
			for (int i = 0; i < parameters.Length; i++)
			{
				// The separator
				if (i < parameters.Length - 1)
				{
					formatBuilder.Append("{");
					formatBuilder.AppendFormat("{0}", i);
					formatBuilder.Append("}");
					formatBuilder.Append(myTranslatedParamSeparator);
				}
				else // Which is not needed at the end
				{
					formatBuilder.Append("{");
					formatBuilder.AppendFormat("{0}", i);
					formatBuilder.Append("}");
				}
			}
			// Foreign-language parameter List Terminator
			formatBuilder.Append(myTranslatedParamTerminator);

			return formatBuilder.ToString();
		}

		private BoundedOperator BuildOperatorObject(string functionName, string[] parameters)
		{
			// Build format string
			string format = BuildFormatString(functionName, parameters);

			string terminator = myOriginalParamTerminator;
			string separator = myOriginalParamSeparator;
			// A call must supply exactly this many arguments; BoundedOperator pushes this count
			// minus one separators above the terminator.
			int parameterCount = parameters.Length;

			// BoundedOperator
			BoundedOperator newBoundedOperator = new BoundedOperator(functionName, myOriginalParamListOpener,
				terminator, separator, parameterCount, format);

			return newBoundedOperator;
		}
	}

	/// <summary>
	/// Represents the guts of a function definition in the source language.
	/// </summary>
	public class FunctionDefinition
	{
		string mySourceDeclaration;
		string myTranslatedDeclaration;
		BoundedOperator myCallReference;

		public FunctionDefinition(string sourceDeclaration, string targetDeclaration, BoundedOperator callReference)
		{
			mySourceDeclaration = sourceDeclaration;
			myTranslatedDeclaration = targetDeclaration;
			myCallReference = callReference;
		}

		public string SourceDeclarationLine
		{
			get
			{
				return mySourceDeclaration;
			}
		}

		public string TranslatedDeclarationLine
		{
			get
			{
				return myTranslatedDeclaration;
			}
		}

		/// <summary>
		/// The operator built by FunctionBuilder to translate calls to this function.
		/// </summary>
		public BoundedOperator Reference
		{
			get
			{
				return myCallReference;
			}
		}
	}
}
