using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DALDELIO.Common.Utils
{
    public static class StringUtils
    {
        private const string keySuffix = ":key";
        private const string AcceptedNullStrings = "Null,NullValue";

        /// <summary>

        /// Returns the value corresponding to a specified keyword in a global key value string

        /// </summary>

        /// <param name="KeyString">The global key value string</param>

        /// <param name="KeyWord">The keyword string</param>

        /// <returns>The corresponding value string </returns>

        public static string GetKeyValue(string KeyString, string KeyWord)
        {
            int n, a;
            string result = String.Empty;
            KeyString = ";" + KeyString + ";";
            // Both ends of KeyString are wrapped in ';' so the first and last pairs match the same
            // ";key:" pattern as inner ones. For example, "a:1;b:2" with KeyWord "b" searches
            // ";a:1;b:2;" and returns "2". The match ignores case.
            n = KeyString.IndexOf( ";" + KeyWord + ":",StringComparison.OrdinalIgnoreCase);
            if ((n != -1))
            {
                // The closing ';' added above guarantees this search succeeds once the keyword
                // matched, so 'a' is the end of the value.
                a = KeyString.IndexOf(';', n + 1);
                if ((a != -1))
                {
                    // Skips the leading ';', the keyword and the ':' (KeyWord.Length + 2) so the
                    // substring starts at the value itself.
                    n = n + KeyWord.Length + 2;
                }

                // An empty value such as "k:;" yields an empty string. A missing keyword also
                // yields an empty string, so the two cases cannot be told apart.
                result = KeyString.Substring(n, a - n);
            }

            return result;
        }


        /// <summary>
        /// Returns the number of fields and also writes it to nFields. With the default one-based
        /// layout, the delimiter is prepended so element 0 is an empty placeholder and the real
        /// fields sit at 1..nFields. For "a,b" the result is fields = {"", "a", "b"} and nFields =
        /// 2. With isZeroBasedArray the result is {"a", "b"}. Empty fields between adjacent
        /// delimiters are kept. Null or empty input returns 0 and leaves fields and nFields
        /// untouched.
        /// </summary>
        public static int SplitFields(string expression, string delimiter, ref string[] fields, ref short nFields, bool isZeroBasedArray = false)
        {
            if (string.IsNullOrEmpty(expression))
            {
                return 0;
            }

            // Clear if anything in variables passed in
            nFields = 0;
            if (isZeroBasedArray)
            {
                fields = expression.Split(new[] { delimiter }, StringSplitOptions.None);
                // The count is cast to short, so inputs with more than 32767 fields wrap the
                // count.
                nFields = (short)(fields.GetUpperBound(0) + 1);
            }
            else
            {
                fields = (delimiter + expression).Split(new[] { delimiter }, StringSplitOptions.None);
                nFields = (short)fields.GetUpperBound(0);
            }

            return nFields;
        }

        public static int SplitFields(string expression, string delimiter, ref string[] fields)
        {
            short nFields = 0;
            return SplitFields(expression, delimiter, ref fields, ref nFields);
        }

        /// <summary>
        /// Collapses the words in place: non-empty entries are moved down over the empty ones
        /// produced by repeated spaces, then the array is cut to nWords. For "a  b" the split gives
        /// {"a", "", "b"} and the result is {"a", "b"} with nWords = 2. Only ' ' separates words,
        /// not tabs.
        /// </summary>
        public static void GetSpaceSeparatedWords(string text, ref string[] words, ref int nWords)
        {
            nWords = 0;
            if (!string.IsNullOrEmpty(text))
            {
                words = text.Split(' ');
                foreach (var word in words)
                {
                    if (word != System.String.Empty)
                    {
                        words[nWords] = word;
                        nWords = nWords + 1;
                    }
                }
            }

            // When nothing is found, words is left as it was, or as the all-empty split result,
            // and nWords is 0. Callers should go by nWords rather than words.Length.
            if (nWords > 0)
            {
                Array.Resize(ref words, nWords);
            }
        }

        /// <summary>

        /// Do not include special characters such as _-().

        /// </summary>

        public static bool IsAlphaNumeric(string text, bool permitUnderscore = false)
        {
            // Only ASCII letters and digits match, so accented letters fail. An empty string fails
            // because of the '+'.
            string regExCond = permitUnderscore ? "^[a-zA-Z0-9_]+$" : "^[a-zA-Z0-9]+$";
            return Regex.IsMatch(text, regExCond);
        }

        /// <summary>
        /// Only control characters below ' ' are replaced. Characters above 127 are kept despite
        /// the method name. The result is trimmed, so control characters at either end end up
        /// removed.
        /// </summary>
        public static string StripNonAscii(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }

            // Convert the text to an array of characters
            char[] charArray = text.ToCharArray();

            // Check each character to see if it is not a printable character           
            for (int cCtr = 0; cCtr <= charArray.Length - 1; cCtr++)
            {
                if (charArray[cCtr].CompareTo(' ') < 0)
                {
                    charArray[cCtr] = ' ';
                }
            }

            // Return the cleansed string
            return new string(charArray).Trim();
        }

        public static string ReplaceIllegalCharsWithUnderscore(string text)
        {
            // The space character is included, so inner spaces become '_'. Because of this, the
            // final Trim only matters for other whitespace.
            string illegalChars = ":;<=>?@{}[]{}\\^' ";

            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }

            // Convert the text to an array of characters
            char[] charArray = text.ToCharArray();

            // Check each character to see if it is an illegal character
            for (int cCtr = 0; cCtr <= charArray.Length - 1; cCtr++)
            {
                if (illegalChars.Contains(charArray[cCtr]))
                {
                    charArray[cCtr] = '_';
                }
            }

            // Return the cleansed string
            return new string(charArray).Trim();
        }

        /// <summary>
        /// Unlike CompressSpaces, only ' ' is trimmed from the ends, so leading or trailing tabs
        /// survive. Runs of spaces shrink to a single space; tabs are never merged.
        /// </summary>
        public static string CompressSpacesLeavingTabs(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            text = text.Trim(' '); // Remove leading and trailing spaces
            
            StringBuilder sb = new StringBuilder(text.Length);
            bool lastCharSpace = false;
            foreach (char c in text)
            {
                var charSpace = (c == ' ');
                if (charSpace && lastCharSpace)
                {
                    continue; // skip repeated char
                }
                
                sb.Append(c);
                lastCharSpace = charSpace;

            }
            return sb.ToString();
        }

        public static void CompressSpaces(ref string text)
        {
            text = CompressSpaces(text);
        }

        /// <summary>

        /// Remove duplicate spaces leaving tab chars intact

        /// </summary>

        public static string CompressSpaces(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder(text.Length);
            bool lastCharSpace = false;
            // Trim() also strips tabs and other whitespace at the ends; only inner tabs are left
            // intact.
            foreach (char c in text.Trim())
            {
                var charSpace = (c == ' ');
                if (charSpace && lastCharSpace)
                {
                    continue; // skip repeated char
                }
                
                sb.Append(c);
                lastCharSpace = charSpace;

            }
            return sb.ToString();
        }

        public static void Substitute(ref string text, string target, string replace)
        {
            if (string.IsNullOrEmpty(text))
            {
                text = "";
                return;
            }

            text = text.Replace(target, replace);
        }

        public static string FormatDepth(double depth, string units, int decimalPlaces = 2, bool useThousandsSeparator = false, bool showUnitSuffix = true)
        {
            string sFormat = useThousandsSeparator ? "N" : "F";
            // Uses the current culture, so the decimal and group separators vary by locale. For
            // example, 1234.5 with the defaults gives "1234.50". Use CStringy when an invariant
            // form is needed.
            string text = depth.ToString(sFormat + decimalPlaces);
            if (showUnitSuffix)
            {
                if (units == null)
                {
                    units = "M";
                }

                // The units match ignores case. A null unit counts as metres, and an unknown unit
                // is appended exactly as given.
                switch (units.ToUpper())
                {
                    case "F":
                        text += "'";
                        break;

                    case "M":
                        text += "m";
                        break;

                    case "KM":
                        text += "km";
                        break;

                    case "ML":
                        text += "ml";
                        break;

                    case "FL":
                        text += "fl";
                        break;

                    default:
                        text += units;
                        break;
                }
            }

            return text;
        }

        public static string StripNull(string text)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(text))
            {
                // The +1 makes 0 mean "no NUL found" and 1 mean "NUL at the first position", so
                // the switch can tell these two cases apart. The result is everything before the
                // first NUL, trimmed.
                int nullSeperator = text.IndexOf("\0", System.StringComparison.Ordinal) + 1;
                switch (nullSeperator)
                {
                    case 0:
                        result = text;
                        break;
   
                    case 1:
                        result = string.Empty;
                        break;

                    default:
                        result = text.Substring(0, Math.Min(nullSeperator - 1, text.Length));
                        break;
                }
            }

            return result.Trim();
        }

        public static string TrimSpaces(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            // Remove all ' ' and '\0' from beginning and end
            return text.Trim(' ', '\0');
        }

        public static string GetDbText(string text, bool supportsUnicode)
        {
            if (text == null)
            {
                return "''";
            }

            string unicodePrefix = supportsUnicode ? "N" : "";
            // Doubling each single quote keeps the value inside one SQL string literal. NUL and
            // everything after it are dropped, and the result is trimmed. A null text becomes the
            // empty literal "''" without the N prefix.
            return unicodePrefix + "'" + StripNull(text).Replace("'", "''") + "'";
        }

        public static string PadString(string text, int padLength, string paddingChar = " ", bool truncate = false, bool padFront = false)
        {
            string result = string.Empty;
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }

            if (text.Length < padLength)
            {
                // Only the first character of paddingChar is used. An empty paddingChar throws
                // here.
                string paddingString = new string(paddingChar[0], padLength - text.Length);

                if (padFront)
                {
                    result = paddingString + text;
                }
                else
                {
                    result = text + paddingString; // Pad back
                }

            }
            else
            {
                if (truncate)
                {
                    if (padFront)
                    {
                        // Front truncation keeps the rightmost padLength characters. For "12345"
                        // with padLength 3, the result is "345".
                        result = text.Substring(Math.Max(text.Length - padLength, 0));
                    }
                    else
                    {
                        result = text.Substring(0, Math.Min(padLength, text.Length));
                    }
                }
                else
                {
                    result = text;
                }
            }

            return result;
        }

        public static string PadStringInFront(string text, int padLength, string paddingChar = " ", bool truncate = false)
        {
            return PadString(text, padLength, paddingChar, truncate, true);
        }

        public static bool CompareText(string str1, string str2)
        {
            string firstString = string.IsNullOrWhiteSpace(str1) ? string.Empty : str1.Trim();
            string secondString = string.IsNullOrWhiteSpace(str2) ? string.Empty : str2.Trim();

            // Both inputs are trimmed, and null or whitespace counts as empty, so null equals "
            // ". The comparison follows the current culture and ignores case.
            return firstString.Equals(secondString, StringComparison.CurrentCultureIgnoreCase);
        }

      
        [Obsolete("Use StringUtils.ConvertToSingle() when string has no unit suffix, or FormatUtils.ValueWithoutDepthUnit() otherwise.")]
        public static float CSingular(string strVal)
        {
            return Convert.ToSingle(CDoublet(strVal));
        }

        [Obsolete("Use StringUtils.ConvertToDouble() when string has no unit suffix, or FormatUtils.ValueWithoutDepthUnit() otherwise.")]
        public static double CDoublet(string strVal)
        {
            string units = "";
            return FormatUtils.ValueWithoutDepthUnit(strVal, ref units);
        }

        /// <summary>
        /// Converts any string value into a Float.
        /// </summary>
        public static float ConvertToSingle(string value)
        {
            return (float)ConvertToDouble(value);
        }


        public static bool ConvertToBool(string value)
        {
            int intValue;
            // Any integer is accepted, with non-zero meaning true. Otherwise, any text starting
            // with T or Y counts as true, so "Yellow" is true. A null value throws.
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
            {
                return intValue != 0;
            }

            return value.StartsWith("T", StringComparison.OrdinalIgnoreCase) || value.StartsWith("Y", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>

        /// Converts any string value into Double.

        /// If successful, the value is output.

        /// </summary>

        public static double ConvertToDouble(string value)
        {
            double res;
            // A parse failure is not reported; the result is then 0, which cannot be told apart
            // from a real zero. Use IsNumeric to tell the two cases apart.
            double.TryParse(FormatUtils.ConvertToLocaleFriendlyString(value), out res);
            return res;
        }

        public static bool IsNumeric(string value, out double numericValue)
        {
            bool result = double.TryParse(FormatUtils.ConvertToLocaleFriendlyString(value), out numericValue);
            return result;
        }

        public static bool IsNumeric(string value)
        {
            double tempValue;
            return IsNumeric(value, out tempValue);
        }




        /// <summary>
        /// This code will generate an InvariantCulture (Block USA format) string from a double even if the 
        /// current culture uses commas as decimal seperators
        /// </summary>
        public static string CStringy(double val)
        {
            return val.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>

        /// Tests whether the string used to enter a value is a valid value e.g. "3.2" is OK, "xyz" is not

        /// </summary>

        /// <param name="stringToTest">The value to be tested</param>

        /// <param name="lowerLimit">Bottom limit to test for</param>

        /// <param name="upperLimit">Top limit to test for</param>

        public static bool ValidateNumericString(string stringToTest, double lowerLimit, double upperLimit)
        {
            double theNumber;
            // Unlike ConvertToDouble, this parse uses the raw string with the current culture,
            // without the locale-friendly conversion. Both limits are inclusive.
            if (double.TryParse(stringToTest, out theNumber))
            {
                if (theNumber >= lowerLimit && theNumber <= upperLimit)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>

        /// Tests whether the string used to enter a value is a valid value e.g. "3.2" is OK, "xyz" is not

        /// </summary>

        /// <param name="pStringToTest">The value to be tested</param>

        /// <param name="pLowerLimit">Bottom limit to test for</param>

        public static bool ValidateNumericString(string pStringToTest, double pLowerLimit)
        {
            return ValidateNumericString(pStringToTest, pLowerLimit, double.MaxValue);
        }

        /// <summary>

        /// Tests whether the string used to enter a value is a valid value e.g. "3.2" is OK, "xyz" is not

        /// </summary>

        /// <param name="pStringToTest">The value to be tested</param>

        public static bool ValidateNumericString(string pStringToTest)
        {
            return ValidateNumericString(pStringToTest, double.MinValue, double.MaxValue);
        }

        public static bool ValidatePositiveIntegerString(string stringToTest, int upperLimit)
        {
            int validValue;
            // Zero and negative values are rejected. The upper limit is inclusive.
            return int.TryParse(stringToTest, out validValue)
                && validValue > 0
                && validValue <= upperLimit;
        }

        public static bool IsAcceptedNullString(string stringToTest)
        {
            // The match ignores case, so "NULL" and "nullvalue" are accepted. A null argument
            // throws.
            return AcceptedNullStrings.ToLowerInvariant().Split(',').Contains(stringToTest.ToLowerInvariant());
        }

        /// <summary>
        /// Removes ' from start and end of string if found
        /// </summary>
        public static string StripSingleQuotes(string value)
        {
            // Removes only one pair of quotes, and only when both ends have one. A lone "'" stays
            // as it is. A null value throws.
            if (value.Length >= 2 && value.Substring(0, 1) == "'" && value.Substring(value.Length - 1, 1) == "'")
            {
                value = value.Substring(1, value.Length - 2);
            }

            return value;
        }

        public static string RemoveBracketsAndTrailingComma(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            // Each bracket is removed on its own, so unbalanced input such as "(a" loses only its
            // '('. The comma is checked after the ')', so "(a,)" becomes "a" while "(a),"  becomes
            // "(a)".
            if (value.StartsWith("("))
            {
                value = value.Remove(0, 1);
            }

            if (value.EndsWith(")"))
            {
                value = value.Remove(value.Length - 1);
            }

            if (value.EndsWith(","))
            {
                value = value.Remove(value.Length - 1);
            }

            return value;
        }

        public static string CamelCaseMadeFriendly(string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Inserts a space only where a lowercase letter meets an uppercase one.
                // "HTTPServer" stays unchanged, and "myValue" becomes "my Value".
                return Regex.Replace(text, @"([a-z])([A-Z])", "$1 $2");
            }

            return text;
        }

        /// <summary>

        /// Sometimes, we need to use a numeric ID as a key in a collection of key-value pairs, but the key must not be numeric. 

        /// This methods generates a non numeric id key from the specified numericId.

        /// </summary>

        /// <param name="numericId">The numeric Id integer</param>

        /// <returns>The non-numeric key that can be used in a key-value pair comparison</returns>

        public static string GenerateNonNumericIdKey(int numericId)
        {
            // For example, 2 gives "2:key". TryParseNonNumericIdKey reverses this.
            return numericId + keySuffix;
        }

        /// <summary>

        /// Sometimes, we use numeric keys that contain a numerical value and suffix, which is not compatible with a 

        /// standard int.TryParse() method. For example: 2:key (where 2 is the value). This method converts these non 

        /// standard numeric values to an integer. 

        /// </summary>

        public static bool TryParseNonNumericIdKey(string idKey, out int numericId)
        {
            // Everything before the first ":key" must be an integer. Text after the suffix is
            // ignored, so "2:keyX" also parses to 2.
            var nonNumericDelimiter = idKey.IndexOf(keySuffix, StringComparison.Ordinal);
            if (nonNumericDelimiter >= 0)
            {
                // String contains a valid non-numeric suffix, so remove this before we do the int.TryParse 

                if (int.TryParse(idKey.Substring(0, nonNumericDelimiter), out numericId))
                {
                    return true;
                }
            }
            else
            {
                // This is a normal Id.tryparse 
                if (int.TryParse(idKey, out numericId))
                {
                    return true;
                }
            }

            // If we get here, we are dealing with some non standard value, which is not numeric. We set the output to -1 to indicate an error occurred. 
            numericId = -1;
            return false;
        }
    }
}
