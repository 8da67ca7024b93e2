/*
 * A bounded operator for string literals. BuildExpressionObject drops the opener from the trimmed
 * expression and copies characters until the terminator, replacing registered special strings with
 * their translations. The collected text is formatted with the translated format into a Primitive.
 * At each position, special strings are checked before the terminator, so an escape that begins
 * like the terminator is consumed as an escape. Text after the closing terminator comes back
 * trimmed as the remainder.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public class StringLiteral: BoundedOperator
    {
        public Dictionary<string, string> mySpecialStrings;

        public StringLiteral(string originalLanguageOpener, string originalLanguageTerminator,  string translatedFormat)
            : base(originalLanguageOpener, "", originalLanguageTerminator, "", 1, translatedFormat)
        {
            openerIsForbiddenFromVariableName = true;
            mySpecialStrings = new Dictionary<string, string>();
        }
        public void RegisterSpecialString(string original, string translation)
        {
            mySpecialStrings.Add(original, translation);
        }

        public override Expression BuildExpressionObject(ParseStringDelegate parsingDelegate, string expressionString, Dictionary<string, BoundedOperator> operatorList, string openerString, out string remainder)
        {
            StringBuilder literalContents = new StringBuilder();
            // TrimStart with an empty array trims whitespace. With opener "\"", the expression
            // "\"ab\" + x" gives noStart "ab\" + x".
            string noStart = expressionString.Trim().Substring(myOriginalLanguageOpener.TrimStart(new char[0]).Length);
            bool foundClosing = false;
            int lastIndex = 0;
            while (lastIndex < noStart.Length)
            {
                bool foundSpecialString = false;
                ///check for special strings
                foreach (string specialString in mySpecialStrings.Keys)
                {
                    // Matching is exact and case-sensitive. The first matching key in dictionary
                    // order is used and the scan resumes right after it.
                    if (lastIndex + specialString.Length <= noStart.Length && noStart.Substring(lastIndex, specialString.Length) == specialString)
                    {
                        foundSpecialString = true;
                        
                        literalContents.Append( mySpecialStrings[specialString]);

                        lastIndex += specialString.Length;
                        break;
                    }
                }

                //check for closing quotes
                if (!foundSpecialString && lastIndex + myTerminator.Length <= noStart.Length && noStart.Substring(lastIndex, myTerminator.Length) == myTerminator)
                {
                    foundClosing = true;
                    lastIndex += 1;
                    break;
                }
                if (!foundClosing && !foundSpecialString )
                {
                    literalContents.Append(noStart[lastIndex]);
                    lastIndex++;

                }
            }
            string literal = string.Format(myTranslatedFormat,literalContents.ToString());
            Expression theExpression = new Primitive(literal);
            // For "ab\" + x", the scan stops past the quote at index 3, so the remainder is "+ x".
            // If no terminator is found, all text becomes the literal and the remainder is empty.
            if (lastIndex < noStart.Length)
            {
                remainder = noStart.Substring(lastIndex).Trim();
            }
            else
            {
                remainder = "";
            }
            return theExpression;

        }
    }
}
