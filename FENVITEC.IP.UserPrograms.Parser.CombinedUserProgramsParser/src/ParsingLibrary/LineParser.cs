/*
 * Translates source code one line at a time into target code text. GetTranslatedBlock sends each
 * line either to an active ForeignLanguageTranslator or to ParseLine, which tries whole-line
 * statements and splits off a trailing line comment. GetExpressionFromString then builds an
 * Expression tree recursively, trying bounded operators, postfixes, prefixes, assignments,
 * infixes, parameter and keyword lookups, then a plain literal. Any text left after the first term
 * must start with an infix operator. Operators must be registered before parsing, and every name
 * registered goes into myRecognisedOperators, which lets a short operator be told apart from a
 * longer one that contains it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	public class LineParser
	{
		GenericParameter[] myInputs;
		GenericParameter[] myOutputs;
		IList<GenericParameter> myLocals;
		Dictionary<string, string> myWholeLineStatements;

		Dictionary<string, string> myUnboundedPrefixOperators;
		Dictionary<string, string> myPostfixes;
		Dictionary<string, InfixOperatorObject> myInfixes;
		Dictionary<string, string> myLineCommentMarkers;
		Dictionary<string, InfixOperatorObject> myAssignmentOperators;
		Dictionary<string, BoundedOperator> myBoundedOperators;
        
		/// <summary>
		/// Every registered operator string, with a bounded operator listed once per name.
		/// GetLengthOfAmbiguousArea scans it to skip a short operator found inside a longer one.
		/// </summary>
		List<String> myRecognisedOperators;
		Dictionary<string, string> myKeyWords;

        Dictionary<string, ForeignLanguageTranslator> myForeignTranslators;
        /// <summary>
        /// Non-null while inside a foreign block. GetTranslatedBlock routes each line to it until
        /// its end token clears it.
        /// </summary>
        ForeignLanguageTranslator currentTranslator;

        private bool caseSensitive;

        /// <summary>
        /// Number of spaces added before each line that goes through ParseLine. Lines of a foreign
        /// block get none.
        /// </summary>
        private int mainLoopIndentation;
        /// <summary>
        /// ParseLine sets this, and the first GetExpressionFromString call for the line consumes
        /// it. Nested calls therefore see false and may not match assignment operators for their
        /// own first term.
        /// </summary>
        bool firstPass;
        public LineParser()
		{
			myWholeLineStatements = new Dictionary<string, string>();

			myUnboundedPrefixOperators = new Dictionary<string, string>();
			myInfixes = new Dictionary<string, InfixOperatorObject>();
			myPostfixes = new Dictionary<string, string>();
			myLineCommentMarkers = new Dictionary<string, string>();
			myAssignmentOperators = new Dictionary<string, InfixOperatorObject>();
			myRecognisedOperators = new List<string>();
			myBoundedOperators = new Dictionary<string, BoundedOperator>();
			caseSensitive = false;
			myKeyWords = new Dictionary<string, string>();
            myForeignTranslators = new Dictionary<string, ForeignLanguageTranslator>();
			// Preloads the keyword "missing". The dictionary overload of FindParameterInCode
			// translates it when it appears as a first word.
			myKeyWords.Add("missing", "Double.Nan");

		}
		/// <summary>
		/// Inputs and outputs are kept as the given arrays. Locals are copied into a new list, so
		/// RegisterLocalVar can grow it without touching the caller's array.
		/// </summary>
		public LineParser(GenericParameter[] inputs, GenericParameter[] locals, GenericParameter[] outputs):this()
		{
			myInputs = inputs;
			myOutputs = outputs;
			myLocals = new List<GenericParameter>(locals);

			
		}
        public void SetMainLoopIndentation(int indentation)
        {
            mainLoopIndentation = indentation;
        }
        /// <summary>
        /// The line that opens a foreign block falls into the second if as soon as
        /// currentTranslator is set. It is therefore translated by that translator into its
        /// beginning translation and never reaches ParseLine.
        /// </summary>
        public Block GetTranslatedBlock(String line)
        {
            string code = "";
            if (currentTranslator == null)
            {
                // Beginning tokens must equal the trimmed line exactly, including case, whatever
                // caseSensitive says.
                if (new List<string>(myForeignTranslators.Keys).Contains(line.Trim()))
                {
                    currentTranslator = myForeignTranslators[line.Trim()];
                }
                else
                {
                    code = ParseLine(line);
                    // Padding to Length plus the indentation adds exactly mainLoopIndentation
                    // spaces on the left. For example, "x = 1" with 4 becomes "    x = 1".
                    code = code.PadLeft(code.Length + mainLoopIndentation, ' ');
                }
            }
            if (currentTranslator != null)
            {
                bool isEnd = false;
                code = currentTranslator.TranslateForeignLine(line, out isEnd);
                if (isEnd)
                {
                    // Once the end line has been translated, the next call goes back to ParseLine.
                    currentTranslator = null;
                }
            }
            Block translatedLine = new TranslatedLine(code);
            return translatedLine;
        }
        public void RegisterLocalVar(GenericParameter newLocalVar)
        {
            myLocals.Add(newLocalVar);
        }

		public void AddWholeLine(string originalLine, string desiredTranslation)
		{
			// Dictionary.Add throws on a duplicate key, so each whole-line statement can be
			// registered only once.
			myWholeLineStatements.Add(originalLine, desiredTranslation);
			myRecognisedOperators.Add(originalLine);
		}
		public void RegisterUnboundedPrefix(string originalOperator, string desiredTranslation)
		{
			myUnboundedPrefixOperators.Add(originalOperator, desiredTranslation);
			myRecognisedOperators.Add(originalOperator);
		}
		public void RegisterPostfix(string originalOperator, string desiredTranslation)
		{
			myPostfixes.Add(originalOperator, desiredTranslation);
			myRecognisedOperators.Add(originalOperator);
		}
		public void RegisterInfix(string originalOperator, string desiredTranslation)
		{
			InfixOperatorObject newInfix = new InfixOperatorObject(originalOperator, desiredTranslation);
			myInfixes.Add(originalOperator, newInfix);
			myRecognisedOperators.Add(originalOperator);
		}
		public void RegisterLineComment(string originalOperator, string desiredTranslation)
		{
			myLineCommentMarkers.Add(originalOperator, desiredTranslation);
			myRecognisedOperators.Add(originalOperator);
		}
		public void RegisterInfixOperator(InfixOperatorObject newDescription)
		{
			myInfixes.Add(newDescription.OriginalOperator, newDescription);
			myRecognisedOperators.Add(newDescription.OriginalOperator);
		}

		public void RegisterAssignmentOperator(AssignmentOperatorDescription assignmentOperator)
		{
			myAssignmentOperators.Add(assignmentOperator.OriginalOperator, assignmentOperator);
			myRecognisedOperators.Add(assignmentOperator.OriginalOperator);
		}
		/// <summary>
		/// A second operator with an existing name is attached as an overload only when its opener
		/// and terminator both match the first one. Otherwise it is dropped without error.
		/// Overloads are not added to myRecognisedOperators again.
		/// </summary>
		public void RegisterBoundedOperator(BoundedOperator newOperator)
		{
			if (myBoundedOperators.Keys.Contains<string>(newOperator.OriginalLanguageOperator))
			{
                //test here to see whether this is actually an overload
                BoundedOperator existingOperator = myBoundedOperators[newOperator.OriginalLanguageOperator];
                if (existingOperator.ParameterListOpener == newOperator.ParameterListOpener
                    && existingOperator.Terminator == newOperator.Terminator)
                {
                    newOperator.SetCaseSensitivity(this.caseSensitive);
                    existingOperator.AddOverload(newOperator);
                }
			}
			else
			{
				newOperator.SetCaseSensitivity(this.caseSensitive);
				myBoundedOperators.Add(newOperator.OriginalLanguageOperator, newOperator);
				
				myRecognisedOperators.Add(newOperator.OriginalLanguageOperator);
			}
		}


		/// <summary>
		/// Updates operators already registered. Operators registered later copy the current flag
		/// in RegisterBoundedOperator, so this can be called before or after registration.
		/// </summary>
		public void SetCaseSensitivity(bool caseSensitivity)
		{
			this.caseSensitive = caseSensitivity;
			foreach (BoundedOperator bo in myBoundedOperators.Values)
			{
				bo.SetCaseSensitivity(caseSensitive);
			}
		}

        /// <summary>
        /// If a translator with the same beginning token exists, the new one is ignored and the
        /// first one stays.
        /// </summary>
        public void RegisterForeignTranslator(ForeignLanguageTranslator newTranslator)
        {
            if (!new List<string>(myForeignTranslators.Keys).Contains(newTranslator.BeginningToken))
            {
                myForeignTranslators.Add(newTranslator.BeginningToken, newTranslator);
            }
        }
        private string ParseLine(string line)
        {
            // Resetting here lets the first GetExpressionFromString call for this line allow
            // assignment operators.
            firstPass = true;
            StringBuilder outputString = new StringBuilder();
            string indentation = "";
            string trimmed = line.Trim();
            // The leading whitespace in front of the first occurrence of the trimmed text is kept
            // as the indentation. A blank line trims to "", IndexOf returns 0, and the indentation
            // stays empty.
            int trimIndex = line.IndexOf(trimmed);
            if (trimIndex > 0)
            {
                indentation = line.Substring(0, trimIndex);
            }
            bool foundWholeLine = false;
            //first check to see if it's a whole line. Definitely the easiest case.
            foreach (String s in myWholeLineStatements.Keys)
            {
                // Matching goes through StringsMatch, so it follows the caseSensitive setting. The
                // first matching key in dictionary order wins.
                if (StringsMatch(s, line.Trim()))
                {
                    outputString.Append(String.Format("{0}{1}", indentation,myWholeLineStatements[s]));
                    foundWholeLine = true;
                    break;
                }
            }
            if (!foundWholeLine)
            {
                int commentInd = int.MaxValue;
                String openerString = "";
                // Finds the earliest comment marker anywhere in the line, skipping hits inside
                // longer recognised operators. When there is no marker, commentInd stays
                // int.MaxValue.
                openerString = FindInfixWithinWord(line, new List<string>(myLineCommentMarkers.Keys).ToArray(), out commentInd);
                Expression theExpression = null;

                if (commentInd == int.MaxValue)
                {
                    theExpression = this.GetExpressionFromString(line.Trim());
                }
                else
                {
                    // Example: with marker "!" and line "  x = 1 ! note", lineCode is "  x = 1 "
                    // and commentRemainder is " note".
                    String lineCode = line.Substring(0, commentInd);
                    String commentRemainder = line.Substring(commentInd + openerString.Length);
                    Expression lineCodeExpression = null;
                    //need a whole-line search again here
                    foreach(String s in myWholeLineStatements.Keys)
                    {
                        if (StringsMatch(s, lineCode.Trim()))
                        {
                            string code = String.Format("{0}{1}", indentation, myWholeLineStatements[s]);
                            lineCodeExpression = new Primitive(code);
                            break;
                        }
                    }
                    if (lineCodeExpression == null)
                    {
                        lineCodeExpression = GetExpressionFromString(lineCode.Trim());
                    }
                    // The comment uses the translated marker registered for the opener that was
                    // found.
                    LineComment comment = new LineComment(myLineCommentMarkers[openerString], commentRemainder);
                    theExpression = new CodeFollowedByComment(lineCodeExpression, comment);
                }
                // The expression tree is rendered with the line's original leading whitespace
                // through IndentedLine.
                IndentedLine theIndentedLine = new IndentedLine(indentation, theExpression);
                String result = theIndentedLine.GetStringRepresentation();


                outputString.Append(result);
            }
            return outputString.ToString();
        }
		/// <summary>
		/// Recursive. The bounded, prefix, postfix and infix builders are handed this method and
		/// call it for their sub-terms. Each search writes expRepresentation only on a match, so
		/// the first category that matches wins. followingWords holds the text after the recognised
		/// term; if it is not empty, it must begin with an infix operator.
		/// </summary>
		public Expression GetExpressionFromString(String expressionString)
		{
            //the first pass through each line is special, in that the first term can be multiply assigned.
            bool shouldAllowMultipleAssignment = firstPass;
            firstPass = false;
            Expression expRepresentation = null;
            String followingWords = "";
            // Only spaces split words here, so "x\t+1" counts as a single first word.
            String firstWord = expressionString.Trim().Split(new char[] { ' ' })[0];
            if (myBoundedOperators.Count > 0 && expRepresentation == null)
            {
                SearchForBoundedExpressions(expressionString, firstWord, ref followingWords, ref expRepresentation);
            }
            if (myPostfixes.Count > 0 && expRepresentation == null)
            {
                SearchForPostfixes(expressionString, firstWord, ref followingWords, ref expRepresentation);
            }
            if (myUnboundedPrefixOperators.Count > 0 && expRepresentation == null)
            {
                SearchForPrefixes(expressionString, firstWord, ref followingWords, ref expRepresentation);
            }

            if (myAssignmentOperators.Count > 0)
            {
                // Assignment operators are tried only for the outermost term of a line. Once
                // firstPass is false, an assignment inside a nested term is not matched.
                if (shouldAllowMultipleAssignment && expRepresentation == null)
                {
                    SearchForInfixes(expressionString, firstWord, ref followingWords, ref expRepresentation, myAssignmentOperators);
                }
            }
            if (myInfixes.Count > 0 && expRepresentation == null)
            {

                SearchForInfixes(expressionString, firstWord, ref followingWords, ref expRepresentation, myInfixes);
            }

            //because of the way it's structured (if statement for each type of special code translation), check to see if we already have parsed something out before checking for completely default situations

            if (expRepresentation == null)
            {
                // Lookup order is inputs, outputs, keywords, then locals. Only a match in inputs
                // or outputs is marked IsParameter.
                expRepresentation = FindParameterInCode(firstWord, myInputs);
                if (expRepresentation == null)
                {
                    expRepresentation = FindParameterInCode(firstWord, myOutputs);
                }
                if (expRepresentation != null)
                {
                    (expRepresentation as Primitive).IsParameter = true;

                }
                if (expRepresentation == null)
                {
                    expRepresentation = FindParameterInCode(firstWord, myKeyWords);
                }
                if (expRepresentation == null)
                {
                    expRepresentation = FindParameterInCode(firstWord, myLocals);
                }

                if (expRepresentation != null)
                {
                    followingWords = GetStringAfterFirstWord(expressionString, firstWord);
                }
            }
            //if expression is just a literal; yeah caught it!
            if (expRepresentation == null)
            {
                // Fallback: an unknown first word passes through unchanged as a literal. For
                // example, "3.5" in "3.5 * x" becomes a Primitive, with "* x" left over.
                expRepresentation = new Primitive(firstWord);
                followingWords = GetStringAfterFirstWord(expressionString, firstWord);
            }
            //otherwise look for infixes
            bool wasProcessed = false;

            if (followingWords != "")
            {
                if (shouldAllowMultipleAssignment && myAssignmentOperators.Count > 0)
                {
                    // The current expression becomes the left operand. An assignment operator is
                    // preferred when the line's first term is being parsed.
                    wasProcessed = SearchForInfixesInRemainder(followingWords, myAssignmentOperators, ref expRepresentation);
                }
                if (!wasProcessed)
                {
                    wasProcessed = SearchForInfixesInRemainder(followingWords, myInfixes, ref expRepresentation);
                }

                if (!wasProcessed)
                {
                    // Thrown when leftover text does not start with any registered infix. For
                    // example, "x y" leaves "y".
                    throw new OperatorNotRecognisedException(expressionString, followingWords);
                }
            }

            return expRepresentation;

		}
        private String GetStringAfterFirstWord(String codeLine, String firstWord)
        {
            // Relies on the trimmed codeLine starting with firstWord. For example, "x + 1" with
            // "x" gives "+ 1".
            return codeLine.Trim().Substring(firstWord.Length).Trim();
        }
		/// <summary>
		/// The loop does not break, so the last parameter with a matching name wins. Success is
		/// detected by the translation differing from the candidate, so a parameter whose
		/// translation equals its own name counts as no match and yields null.
		/// </summary>
		private Expression FindParameterInCode(String parameterCandidate, IList<GenericParameter> parameterList)
		{
			String parameterTranslation = parameterCandidate;
			GenericParameter parameterMatched = new GenericParameter();
			if (parameterList != null && parameterList.Count > 0)
			{
				foreach (GenericParameter p in parameterList)
				{
					if (StringsMatch(p.Name , parameterCandidate))
					{
						parameterTranslation = p.Translation;
						parameterMatched = p;

					}
				}
			}
			Expression expRepresentation = null;
			if (parameterTranslation != parameterCandidate)
			{
				expRepresentation = new Primitive(parameterTranslation);
				(expRepresentation as Primitive).IsStringOutput = parameterMatched.IsOutputString;
			}

			return expRepresentation;
		}
		/// <summary>
		/// Stops at the first matching key. It uses the same test as the list overload: a
		/// translation identical to the candidate yields null.
		/// </summary>
		private Expression FindParameterInCode(String parameterCandidate, Dictionary<string, string> parameterList)
		{
			String parameterTranslation = parameterCandidate;
			if (parameterList != null && parameterList.Count > 0)
			{
				foreach (String p in parameterList.Keys)
				{
					if (StringsMatch(p , parameterCandidate))
					{
						parameterTranslation = parameterList[p];
						break;
					}
				}
			}
			Expression expRepresentation = null;
			if (parameterTranslation != parameterCandidate)
			{
				expRepresentation = new Primitive(parameterTranslation);
			}

			return expRepresentation;
		}

		/// <summary>
		/// Prefix matching is case-sensitive whatever caseSensitive says. Everything after the
		/// prefix is parsed as one operand, which is why followingWords is cleared. For example,
		/// "-" on "-x + 1" parses "x + 1" as the operand.
		/// </summary>
		private void SearchForPrefixes(string expressionString, string firstWord, ref string followingWords, ref Expression myExpression)
		{

			foreach (string prefix in myUnboundedPrefixOperators.Keys)
			{
				if (firstWord.IndexOf(prefix, 0, StringComparison.CurrentCulture) == 0)
				{
					string translation = myUnboundedPrefixOperators[prefix];
                    string truncatedString = expressionString.Trim().Substring(prefix.Length);
                    Expression termExpression = this.GetExpressionFromString(truncatedString);
                    myExpression = new PrefixExpression(translation, termExpression);
                    followingWords = "";
					break;
				}
			}
		}

		/// <summary>
		/// Looks for an operator inside the first word only. The earliest position found, together
		/// with the full trimmed expression and this parser as the delegate, goes to the operator's
		/// BuildExpressionObject. followingWords is left as it was.
		/// </summary>
		private void SearchForInfixes(string expressionString, string firstWord, ref string followingWords, ref Expression myExpression, Dictionary<string,InfixOperatorObject> operatorList)
		{
			int infixIndex;
			string infixOperator = FindInfixOperatorInString(firstWord, operatorList, out infixIndex);
			if (infixOperator != "")
			{
                myExpression = operatorList[infixOperator].BuildExpressionObject(GetExpressionFromString, expressionString.Trim(), infixIndex);
			}
		}

		/// <summary>
		/// Applies only when some bounded operator name occurs at position 0 of the first word, the
		/// earliest hit among all names. With no hit, boundedIndex is int.MaxValue and the method
		/// returns early. The operator must also find its opener in the expression; its builder
		/// then parses the contents and returns the remaining text through followingWords.
		/// </summary>
		private void SearchForBoundedExpressions(string expressionString, string firstWord, ref string followingWords, ref Expression myExpression)
		{
			int boundedIndex;
			string boundedOperator = FindInfixWithinWord(firstWord, new List<string>(myBoundedOperators.Keys).ToArray(), out boundedIndex);
			if (boundedIndex != 0)
			{
				return;
			}
			BoundedOperator theOperator = myBoundedOperators[boundedOperator];
			string openerString = theOperator.FindOpenerString(expressionString);
			if (openerString != "")
			{
				myExpression = myBoundedOperators[boundedOperator].BuildExpressionObject(GetExpressionFromString, expressionString.Trim(), myBoundedOperators, openerString, out followingWords);
			}
		}

		private bool SearchForInfixesInRemainder(string codeString, Dictionary<string, InfixOperatorObject> operatorsList, ref Expression myExpression)
		{

			int infixIndex;
			
			string infixOperator = FindInfixOperatorInString(codeString, operatorsList, out infixIndex);
			// The remainder must begin with the operator. For example, after term "x", the
			// remainder "+ 1" has "+" at index 0, while "y + 1" is rejected.
			if (infixIndex == 0 && infixOperator != "")
			{
                string truncatedString = codeString.Trim().Substring(infixOperator.Length);

                // An operator with nothing after it, such as "x +", throws rather than building a
                // half-empty expression.
                if (truncatedString.Trim() == "")
                {
                    throw new CannotFindTermException(codeString, infixOperator);
                }

                
                myExpression = operatorsList[infixOperator].BuildExpressionObject(myExpression,this.GetExpressionFromString, codeString, infixIndex);
                return true;
			}
			return false;
		}

		/// <summary>
		/// The loop does not break, so a later postfix that also matches replaces the earlier
		/// result. For example, postfix "'" on "x' + 1" parses "x" as the operand and leaves "+ 1".
		/// </summary>
		private void SearchForPostfixes(String expressionString, String firstWord, ref String followingWords, ref Expression myExpression)
		{

			foreach (String postfix in myPostfixes.Keys)
			{
				if (postfix.Length <= firstWord.Length && firstWord.IndexOf(postfix, 0) == firstWord.Length - postfix.Length)
				{
					String translation = myPostfixes[postfix];
                    // The trimmed expression starts with firstWord, so this takes the first word
                    // minus its postfix. If the first word is only the postfix, this is empty and
                    // throws.
                    string truncatedString = expressionString.Trim().Substring(0,firstWord.Length - postfix.Length);
                    if (truncatedString.Trim()== "")
                    {
                        throw new CannotFindTermException(expressionString, translation);
                    }
                    Expression termExpression = this.GetExpressionFromString(truncatedString);
                    myExpression = new PostfixExpression(translation, termExpression);
                    followingWords = GetStringAfterFirstWord(expressionString, firstWord);
				}
			}

		}


		/// <summary>
		/// Exact, case-sensitive comparison on names. The last match wins, and the word comes back
		/// unchanged when nothing matches.
		/// </summary>
		private String CompareWordAgainstParams(String word, GenericParameter[] paramList)
		{
			String returnWord = word;
			foreach (GenericParameter p in paramList)
			{
				if (p.Name == word)
				{
					returnWord = p.Translation;
				}
			}
			return returnWord;
		}

		/// <summary>
		/// Returns the key found at the smallest index. On a tie the key enumerated first is kept.
		/// With no hit it returns "" and int.MaxValue.
		/// </summary>
		private String FindInfixWithinWord(String word, IList<String> infixKeys, out Int32 infixIndex)
		{
			String returnOp = "";
			infixIndex = int.MaxValue;
			foreach (String s in infixKeys)
			{
				int ind = IndexOfOperatorInLine(s, word, false);
				if (ind < infixIndex)
				{
					infixIndex = ind;
					returnOp = s;
				}
			}
			return returnOp;


		}
		private String FindInfixOperatorInString(String word, Dictionary<String, InfixOperatorObject> infixList, out Int32 infixIndex)
		{
			String returnOp = "";
			infixIndex = Int32.MaxValue;
			foreach (InfixOperatorObject s in infixList.Values)
			{
				// Operators flagged CanOccurInVariableName are only matched as a whole first
				// token, so they are not found inside identifiers.
				int ind = IndexOfOperatorInLine(s.OriginalOperator, word, s.CanOccurInVariableName);
				if (ind < infixIndex)
				{
					infixIndex = ind;
                    returnOp = s.OriginalOperator;
				}
			}
			return returnOp;
		}

		/// <summary>
		/// In whole-token mode, the operator must equal the first whitespace-separated token
		/// exactly, giving index 0. Otherwise it does a substring search that follows caseSensitive
		/// and skips any hit lying inside a longer recognised operator by recursing on the text
		/// after it. Example: seeking "=" in "a &lt;= b = c" with "&lt;=" registered, the first "="
		/// at 3 lies in "&lt;=" at 2. The ambiguity length is 4, the search recurses on " b = c"
		/// and finds 3, and the method returns 7.
		/// </summary>
		private int IndexOfOperatorInLine(String operatorSought, String codeLine, bool distinguishFromPartOfName)
		{
            StringComparison comparisonConvention = StringComparison.CurrentCulture;
            if (!caseSensitive)
            {
                comparisonConvention = StringComparison.CurrentCultureIgnoreCase;
            }
            int indexToReturn = int.MaxValue;
			//this only returns the first index; if there are multiple it doesn't care
			if (distinguishFromPartOfName)
			{
				// Splitting with an empty separator array splits on any whitespace.
				String[] split = codeLine.Trim().Split(new char[0]);
                if (split.Length > 0 && split[0] == operatorSought)
                {
                    indexToReturn = 0;
                }
                
			}
			else if (codeLine.Length >= operatorSought.Length)
			{
				int initialIndex = codeLine.IndexOf(operatorSought, comparisonConvention);
                
				if (initialIndex >= 0 )
                {
                    int ambiguityLength = GetLengthOfAmbiguousArea(operatorSought, initialIndex, codeLine);
                    if (ambiguityLength == 0)
                    {
                        indexToReturn = initialIndex;
                    }
                    else
                    {
                        string lengthenedString = codeLine.Substring(ambiguityLength);
                        int lengthenedIndex = IndexOfOperatorInLine(operatorSought, lengthenedString, distinguishFromPartOfName);
                        if (lengthenedIndex < int.MaxValue)
                        {
                            // The offset is added back so the index refers to the original
                            // codeLine. If the recursion finds nothing, int.MaxValue stays.
                            indexToReturn = ambiguityLength + lengthenedIndex;
                        }
                    }
				}
                

			}
			
			return indexToReturn;
		}
        /// <summary>
        /// Returns the end position of the first longer recognised operator that contains
        /// operatorSought and whose first occurrence spans operatorIndex. It returns 0 when there
        /// is none. Only the first occurrence of each longer operator in the string is checked.
        /// </summary>
        private int GetLengthOfAmbiguousArea(string operatorSought, int operatorIndex, string candidateString)
        {
            StringComparison comparisonConvention = StringComparison.CurrentCulture;
            if (!caseSensitive)
            {
                comparisonConvention = StringComparison.CurrentCultureIgnoreCase;
            }
            int returnLength = 0;
            foreach (string s in myRecognisedOperators)
            {
                if (s.Length > operatorSought.Length && StringContainsString(s, operatorSought))
                {
                    int indexOfAmbiguous = candidateString.IndexOf(s, comparisonConvention);
                    if (indexOfAmbiguous >= 0 && operatorIndex >= indexOfAmbiguous && operatorIndex <= indexOfAmbiguous + (s.Length - operatorSought.Length))
                    {
                        returnLength = indexOfAmbiguous + s.Length;
                        break;
                    }

                }
            }

            return returnLength;

        }
		private bool StringsMatch(String candidate1, String candidate2)
		{
            bool result= false;
            if (caseSensitive)
            {
                result = (candidate1 == candidate2);
            }
            else
            {
                // ToLower uses the current culture, matching the culture-based comparisons used
                // elsewhere in this class.
                result = candidate1.ToLower() == candidate2.ToLower();
            }
            return result;

		}
        private bool StringContainsString(string container, string contained)
        {
            if (caseSensitive)
            {
                return container.Contains(contained);
            }
            else
            {
                return container.ToLower().Contains(contained.ToLower());
            }
        }


		delegate Expression InfixExpressionFactory(Expression firstTerm, String infix, Expression secondTerm);




	}
}
