using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	/// <summary>
	/// A shared opener, separator and terminator set that several bounded operators can reference
	/// by name from the configuration.
	/// </summary>
	public class BoundedOperatorTemplate
	{
		private string myName;
		private string myArgListOpener;
		private string mySeparator;
		private string myTerminator;

		public BoundedOperatorTemplate(string name, string argListOpener, string separator,
			string terminator)
		{
			myName = name;
			myArgListOpener = argListOpener;
			mySeparator = separator;
			myTerminator = terminator;
		}

		public string TemplateName
		{
			get
			{
				return myName;
			}
		}

		public string TemplateArgListOpener
		{
			get
			{
				return myArgListOpener;
			}
		}

		public string TemplateSeparator
		{
			get
			{
				return mySeparator;
			}
		}

		public string TemplateTerminator
		{
			get
			{
				return myTerminator;
			}
		}
	}

	/// <summary>
	/// An operator whose arguments sit between an opener and a terminator, such as a function call.
	/// Overloads with other parameter counts are tried when this operator's count does not fit.
	/// </summary>
	public class BoundedOperator
	{
		public delegate Expression ParseStringDelegate(string expressionString);
		
		protected string myOriginalLanguageOpener;
		protected string myTerminator;
		protected string myParameterSeparator;
		protected int myParameterCount;
		protected string myTranslatedFormat;
		protected string myParameterListOpener;
		/// <summary>
		/// This is true when the opener contains a forbidden character. Such an opener cannot be
		/// confused with a variable name.
		/// </summary>
		protected bool openerIsForbiddenFromVariableName;
		protected IList<BoundedOperator> myOverloads;
		protected bool caseSensitive;
		/// <summary>
		/// When there is no parameter-list opener, the name counts only if this text follows it
		/// directly, as in "SIN(".
		/// </summary>
		protected string canAppearImmediatelyAfterOpener = "(";
		
		public BoundedOperator(string originalLanguageOpener, string parameterListOpener,
		string terminator, string parameterSeparator, int parameterCount, string translatedFormat)
		{
			myOriginalLanguageOpener = originalLanguageOpener;
			myTerminator = terminator;
			myTranslatedFormat = translatedFormat;
			myParameterCount = parameterCount;
			myParameterSeparator = parameterSeparator;
			myParameterListOpener = parameterListOpener;
			myOverloads = new List<BoundedOperator>();
			SourceLanguageDetails sourceDetails = new SourceLanguageDetails();
			foreach (char c in sourceDetails.ForbiddenCharacters)
			{
				if (myOriginalLanguageOpener.Contains(c))
				{
					openerIsForbiddenFromVariableName = true;
					break;
				}
			}
		}

		public BoundedOperator(string originalLanguageOpener, BoundedOperatorTemplate template, 
			int parameterCount, string translatedFormat)
			: this(originalLanguageOpener, template.TemplateArgListOpener, template.TemplateTerminator,
			template.TemplateSeparator, parameterCount, translatedFormat)
		{
		}

		public string OriginalLanguageOperator
		{
			get
			{
				return myOriginalLanguageOpener;
			}
		}

		public string Terminator
		{
			get
			{
				return myTerminator;
			}
		}

		public string ParameterListOpener
		{
			get
			{
				return myParameterListOpener;
			}
		}

		public void AddOverload(BoundedOperator overload)
		{
			myOverloads.Add(overload);
		}

		/// <summary>
		/// Propagates to overloads so every candidate compares text the same way.
		/// </summary>
		public void SetCaseSensitivity(bool isCaseSensitive)
		{
			caseSensitive = isCaseSensitive;
			foreach (BoundedOperator op in myOverloads)
			{
				op.SetCaseSensitivity(isCaseSensitive);
			}
		}

		/// <summary>
		/// Finds the opening text that will go at the beginning of the expression.
		/// </summary>
		/// <param name="expressionString"></param>
		/// <returns></returns>
		public string FindOpenerString(string expressionString)
		{
			// So then, begin trying to match the operator.
			// Step one: Break the string up into its white space whitespace defined terms
			// Step one point one: Hold on a sec, that doesn't necessarily function as intended
			// when we have operators without parameter delimiters, e.g. AND (in MATLAB)
			// Step 2: The first term should be prefixed by the original language opener
			// Step 3: The next term should either be the argument list opener or the first term
			// plus the argument list opener.

			// Steps one and two.
			string[] terms = expressionString.Split(new char[] { }, StringSplitOptions.RemoveEmptyEntries);

			if (terms.Length == 0)
			{
				return null;
			}

			string firstTerm = terms[0];
			string actualOpenerString = "";
			if (openerIsForbiddenFromVariableName && myParameterListOpener == "")
			{
				actualOpenerString = OriginalLanguageOperator;
			}
			if (actualOpenerString == "" && StringsMatch(firstTerm, OriginalLanguageOperator))
			{
				// so the first term is the original language operator. Move on.
				string remainder = expressionString.Trim().Substring(firstTerm.Length);
				actualOpenerString = TryToFindCompleteOpenerWithWhitespace(firstTerm, remainder);
			}

			// Or does it appear without whitespace?
			if (actualOpenerString == "" && myParameterListOpener != "")
			{
				actualOpenerString = TryToFindCompleteOpenerWithoutWhitespace(expressionString);
			}

			// Just all one string SIN() versus SIN ()?
			if (actualOpenerString == "" && myParameterListOpener == "")
			{
				string expectedString = String.Format("{0}{1}", myOriginalLanguageOpener, canAppearImmediatelyAfterOpener);
				// Substring throws if the trimmed input is shorter than the expected opener.
				if (StringsMatch(expressionString.Trim().Substring(0, expectedString.Length), 
						expectedString))
				{
					actualOpenerString = myOriginalLanguageOpener;
				}
			}
			return actualOpenerString;
		}

		/// <summary>
		/// Consumes one call's arguments, tracking nested openers on a stack of expected
		/// terminators and separators. It outputs whatever text follows the call. When the count
		/// does not fit, the overloads are tried before an exception is thrown.
		/// </summary>
		public virtual Expression BuildExpressionObject(ParseStringDelegate parsingDelegate, string expressionString,
			Dictionary<string, BoundedOperator> operatorList, string openerString, out string remainder)
		{
			// remove first part of the string that is the operator, including its opening parenthesis.
			string shortenedExpressionString = expressionString.Substring(openerString.Length);
			string workingRemainder = "";
			// prepare a few data structures for parsing
			List<string> parameterStrings = new List<string>();
			StringBuilder workingParameterString = new StringBuilder();
			Stack<string> terminatorStack = BuildTerminatorStack();
			// loop variables
			int position = 0; // the index of the character we are currently looking at.
			bool tooManyParameters = false;
			// Counts stack entries that close implicitly because their terminator is empty. They
			// are popped after the loop if only those remain.
			int openersWithEmptyTerminators = 0;
			if (Terminator == "")
			{
				openersWithEmptyTerminators++; // because of < < ( (x,y) )

			}
			// The first terminator is at the top of the stack.
			string workingTerminator = terminatorStack.Peek();

			// Loop until we run out of either terminators or the end of the string.
			// Don't route the index in the string past the end of the string.
			while (terminatorStack.Count > 0 && 
				(position + workingTerminator.Length <= shortenedExpressionString.Length) && 
				position < shortenedExpressionString.Length)
			{
				// Find out if we're looking at a terminator.
				// This doesn't seem very efficient. Using a stack doesn't seem like it makes things
				// a whole lot easier.
				// Although it does eliminate a couple of datamember variables. I guess that is good.

				string possibleTerminator = shortenedExpressionString.Substring(
					position, workingTerminator.Length);

				// Not doing a condition for if terminator is null string

				if (workingTerminator != "" && StringsMatch(possibleTerminator, workingTerminator))
				{
					ProcessTerminator(ref workingParameterString, ref parameterStrings, ref terminatorStack,
						ref position, workingTerminator);
					// get the next terminator if there is one
					if (terminatorStack.Count > 0)
					{
						workingTerminator = terminatorStack.Peek();
					}
				}
				// Otherwise, we are not looking at a terminator.
				else	// so we either find an opener...
				{
					// Could be looking at the next parameter.
					if (terminatorStack.Count == 1 && myParameterSeparator.Length > 0 && 
						StringsMatch(shortenedExpressionString.Substring(position,
						myParameterSeparator.Length), myParameterSeparator))
					{
						tooManyParameters = true;
						break;
					}

					// Or...?
					bool foundAnOpener = LookForOpener(operatorList, shortenedExpressionString, ref terminatorStack, 
						ref workingParameterString, ref position);
					// A nested opener pushes its own terminator, which then becomes the one to
					// match, so separators inside nested calls are kept in the current parameter.
					workingTerminator = terminatorStack.Peek();

					// Or not...
					if (!foundAnOpener)
					{
						workingParameterString.Append(shortenedExpressionString[position]);
						position = position + 1; // AND INCREMENT THE INDEX
					} // End if did not find an opener
					else // Found an opener
					{
						// The next empty terminator ends on its own.
						if (workingTerminator == "")
						{
							openersWithEmptyTerminators++;
						}
					} // End if found an opener
				} // End if not looking at terminator


				// There is no code in here for last case, when a parameter terminator is empty.
				// This is because of the code that appears below immediately after the loop as well.

			} // End loop while looking for terminators

			// Or there is no code in here for the case where the parameter terminator is an empty
			// string and it just happens to be immediately adjacent to the final terminator
			// e.g. in < < ( ( x ) ) |. If you look, you can see that the loop will have ended
			// because it ran out of terminators. The later just leaves the index to the final
			// char in the string.
			// we solve this by checking after the loop is over (or jump to the *after-loop* code
			// from an if condition in the loop).
			Expression resultingExpression = null;
			// Every remaining terminator is empty and implicit, so the end of input closes them
			// all.
			if (terminatorStack.Count > 0 && 
				terminatorStack.Count == openersWithEmptyTerminators &&
				terminatorStack.Peek() == "" && 
				tooManyParameters == false)
			{
				// then clean up and repeatedly process the empty terminators.
				while (terminatorStack.Count > 0)
				{
					ProcessTerminator(ref workingParameterString, ref parameterStrings, 
						ref terminatorStack, ref position, workingTerminator);
				}
			}

			if (tooManyParameters)
			{
				// Overloads are tried with the original string and opener, so each one parses from
				// the beginning.
				resultingExpression = BuildExpressionFromOverloads(
					parsingDelegate, expressionString, operatorList, openerString, out workingRemainder);

				if (resultingExpression == null)
				{
					throw new TooManyParametersException(expressionString, openerString);
				}
			}
			// error condition. Terminator stack still had stuff in it.
			else if (terminatorStack.Count > 0)
			{

				// First, try overloads.
				resultingExpression = BuildExpressionFromOverloads(
					parsingDelegate, expressionString, operatorList, openerString, out workingRemainder);

				if (resultingExpression == null)
				{
					throw new TerminatorMismatchException(expressionString, terminatorStack.Pop());
				}
			}
			else // Otherwise, we have successfully found all our terminators.
			{
				// We have successfully parsed all of the arguments. Save the remainder. There
				// will be no expression object if the parse failed.
				if (position < shortenedExpressionString.Length)
				{
					// Text after the final terminator is handed back for the caller to parse
					// further.
					workingRemainder = shortenedExpressionString.Substring(position).Trim();
				}
				else
				{
					workingRemainder = "";
				}
				// The resulting expression object needs to be wrapped up here according to
				// the operator type (or overridden below.)
				resultingExpression = BuildExpressionFromParameterStrings(parsingDelegate, 
					parameterStrings);
			}
			remainder = workingRemainder;
			return resultingExpression;
		}

		/// <summary>
		/// Returns the first overload that parses without a ParseException. It returns null with a
		/// null remainder if none do, and overloads are tried in the order they were added.
		/// </summary>
		protected Expression BuildExpressionFromOverloads(ParseStringDelegate parsingDelegate,
			string expressionString, Dictionary<string, BoundedOperator> operatorList,
			string openerString, out string remainder)
		{
			Expression resultingExpression = null;
			string localRemainder = null;
			foreach (BoundedOperator op in myOverloads)
			{
				try
				{
					resultingExpression = op.BuildExpressionObject(parsingDelegate,
						expressionString,
						operatorList, openerString, out localRemainder);
				}
				catch (ParseException)
				{
					resultingExpression = null;
				}

				if (resultingExpression != null)
				{
					break;
				}
			}
			remainder = localRemainder;
			return resultingExpression;
		}

		/// <summary>
		/// The terminator is at the bottom and one separator is pushed for each parameter after the
		/// first. For three parameters the stack is ",", ",", ")" from the top down. A count of
		/// zero still pushes only the terminator.
		/// </summary>
		protected Stack<string> BuildTerminatorStack()
		{
			Stack<string> resultingStack = new Stack<string>();

			resultingStack.Push(myTerminator);
			int parameterCount = myParameterCount - 1; // One terminator, and one fewer separator
			for (int i = 0; i < parameterCount; i++)
			{
				resultingStack.Push(myParameterSeparator);
			}

			return resultingStack;
		}

		protected void ProcessTerminator(ref StringBuilder parameter, ref List<string> parameterStrings,
			ref Stack<string> terminatorStack, ref int index, string workingTerminator)
		{
			// parse the desired number of "parameters"
			// If this is the correct number of parameters already, 
			int createdParameters = myParameterCount - parameterStrings.Count;
			// The stack size equals the number of parameters still owed only when this terminator
			// belongs to this operator. For a nested call's terminator the counts differ, so the
			// terminator is kept as text.
			if (terminatorStack.Count == createdParameters)
			{
				parameterStrings.Add(parameter.ToString());
				parameter = new StringBuilder(); // create a new parameter string.
			}
			// Otherwise, this is just the closing paren or whatever for a parameter we are
			// in the middle of somewhere.
			else
			{
				parameter.Append(workingTerminator); // add terminator to parameter
			}

			// update data structures
			terminatorStack.Pop();
			index = index + workingTerminator.Length; // update position
		}

		protected bool LookForOpener(Dictionary<string, BoundedOperator> operatorList,
			string workingString, ref Stack<string> terminatorStack, ref StringBuilder parameter,
			ref int index)
		{
			// Find whatever operator this is so that we can move on.
			bool foundAnOpener = false;
			// Keys are checked in dictionary order and the first match that yields an opener wins.
			// An operator whose name is a prefix of another can therefore shadow it.
			foreach (string bracketingOperator in operatorList.Keys)
			{
				// This is necessary for an operator at the end of the string to be found.
				if (workingString.Length >= index + bracketingOperator.Length &&
					StringsMatch(workingString.Substring(index, bracketingOperator.Length), 
					bracketingOperator))
				{
					BoundedOperator newOperator = operatorList[bracketingOperator];
					string openerString = newOperator.FindOpenerString(
						workingString.Substring(index));
					// A null result from FindOpenerString also passes this check. The Length read
					// that follows would then throw.
					if (openerString != "")
					{
						terminatorStack.Push(operatorList[bracketingOperator].Terminator);
						parameter.Append(openerString);
						index = index + openerString.Length;
						foundAnOpener = true;
						break;
					}
				}
			}

			return foundAnOpener;
		}

		/// <summary>
		/// This is the default implementation of this code, and is shared by the rest of
		/// BoundedOperator's descendents with the exception of ForeignLanguageTranslator
		/// </summary>
		/// <returns></returns>
		protected Expression BuildExpressionFromParameterStrings(ParseStringDelegate parsingDelegate,
			IList<string> parameterStrings)
		{
			// Expects exactly myParameterCount strings. Fewer makes indexing throw.
			Expression[] parameterExpressionObjects = new Expression[ myParameterCount ];

			// Divide up and parse the parameter strings.
			for (int i = 0; i < parameterExpressionObjects.Length; i++)
			{
				parameterExpressionObjects[i] = parsingDelegate.Invoke(parameterStrings[i]);
			}
			// Recreate the expression object
			return new BoundedOperatorExpression(parameterExpressionObjects, myTranslatedFormat);
		}

		/// <summary>
		/// Tries to find a complete operator opening assuming there are whitespace characters separating
		/// the operator name and its control characters, e.g. MATLAB SIN ( X )
		/// </summary>
		/// <param name="firstWord"></param>
		/// <param name="remainder"></param>
		/// <returns></returns>
		protected string TryToFindCompleteOpenerWithWhitespace(string firstWord, string remainder)
		{
			// This could just be a function name with no parameter list.
			string argListOpener = myParameterListOpener;
			string actualOpenerString = "";
			if (argListOpener == "")
			{
				actualOpenerString = firstWord;
			}
			else
			{
				// A trimmed remainder shorter than the opener cannot match it.
				string trimmedRemainder = remainder.Trim();
				if (trimmedRemainder.Length >= argListOpener.Length &&
					StringsMatch(trimmedRemainder.Substring(0, argListOpener.Length), argListOpener))
				{
					StringComparison stringComp = StringComparison.CurrentCulture;
					if (!caseSensitive)
					{
						stringComp = StringComparison.CurrentCultureIgnoreCase;
					}

					// The opener is searched in the untrimmed remainder, so the whitespace before
					// it is kept in the returned opener. For "SIN" and " ( x )" the result is "SIN
					// (".
					int index = remainder.IndexOf(argListOpener, stringComp);
					string nonRequiredWhitespace = remainder.Substring(0, index);
					actualOpenerString = String.Format("{0}{1}{2}", firstWord, nonRequiredWhitespace,
						argListOpener);
				}
			}
			return actualOpenerString;
		}

		protected string TryToFindCompleteOpenerWithoutWhitespace(string expressionString)
		{
			string paramListOpener = ParameterListOpener;
			string testString = String.Format("{0}{1}", OriginalLanguageOperator, paramListOpener);
			
			// A trimmed expression shorter than the operator and opener together cannot match.
			string trimmedExpression = expressionString.Trim();
			if (trimmedExpression.Length >= testString.Length &&
				StringsMatch(trimmedExpression.Substring(0, testString.Length), testString))
			{
				return testString;
			}
			return "";
		}

		protected bool StringsMatch(string candidate1, string candidate2)
		{
			if (caseSensitive)
			{
				return candidate1 == candidate2;
			}
			else
			{
				// The case-insensitive path uses culture-sensitive ToLower, so results can vary
				// with the current culture.
				return candidate1.ToLower() == candidate2.ToLower();
			}
		}
	}
}
