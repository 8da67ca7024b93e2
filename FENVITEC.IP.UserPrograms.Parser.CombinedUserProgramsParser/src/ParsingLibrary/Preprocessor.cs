/*
 * Reshapes each physical source line before it is translated. Lines ending in a continuation
 * marker are joined, statements are split at separators onto their own lines, and single-line If
 * statements are expanded into If, Else and End If lines. Preprocessor holds the registered rules
 * and builds a tree of Blocks, where TranslatedLine leaves are chained by MultilineBlock and
 * IfBlock. PreprocessorOutput writes that tree to a memory stream and reads it back as a list of
 * lines. Indentation of split statements is counted from the original line's leading white space
 * and starts at zero on each call, so it never carries across physical lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    /// <summary>
    /// A class that wraps the output of the preprocessor and captures some useful information about it
    /// </summary>
    public class PreprocessorOutput
    {
        /// <summary>
        /// Stays empty on a successful run; only the error constructor sets it.
        /// </summary>
        private String myErrorMessage = "";
        /// <summary>
        /// Starts empty so an error output reports zero lines, which is how ParsingEngine detects
        /// an error.
        /// </summary>
        private IList<String> myPreProcessedLines = new List<String>();

        /// <summary>
        /// Renders the block tree as text and splits it back into lines; each line the blocks wrote
        /// becomes one entry.
        /// </summary>
        public PreprocessorOutput(Block translatedContent)
        {
            MemoryStream myMemoryStream = new MemoryStream();
            try
            {
                StreamWriter myStreamWriter = new StreamWriter(myMemoryStream);

                translatedContent.WriteToStream(ref myStreamWriter);
                // Flushing before the seek ensures the buffered text has reached the memory
                // stream.
                myStreamWriter.Flush();

                // Rewinds so the reader starts at the first written line.
                myMemoryStream.Seek(0, SeekOrigin.Begin);

                StreamReader myStreamReader = new StreamReader(myMemoryStream);
                myPreProcessedLines = new List<String>();
                while (!myStreamReader.EndOfStream)
                {
                    myPreProcessedLines.Add(myStreamReader.ReadLine());
                }
            }
            finally
            {
                myMemoryStream.Close();
            }
        }

        /// <summary>
        /// Error output: it carries the message and an empty line list.
        /// </summary>
        public PreprocessorOutput(String errorMessage)
        {
            myErrorMessage = errorMessage;
        }

        public String ErrorMessage
        {
            get
            {
                return myErrorMessage;
            }
        }

        public IList<String> TranslatedLines
        {
            get
            {
                return myPreProcessedLines;
            }
        }
    }

    /// <summary>
    /// A trivial Block that consists of 2 sub-blocks written one after the other
    /// </summary>
    public class MultilineBlock : Block
    {
        /// <summary>
        /// Putting another MultilineBlock in the second part forms a chain, which is how
        /// BuildBlockFromString emits several statements.
        /// </summary>
        private Block myFirstPart;
        private Block myFollowingPart;

        public MultilineBlock(Block firstPart, Block followingPart)
        {
            myFirstPart = firstPart;
            myFollowingPart = followingPart;
        }

        /// <summary>
        /// The first part is written completely before the second, which keeps the statements in
        /// source order.
        /// </summary>
        public void WriteToStream(ref StreamWriter targetStreamWriter)
        {
            myFirstPart.WriteToStream(ref targetStreamWriter);
            myFollowingPart.WriteToStream(ref targetStreamWriter);
        }
    }

    /// <summary>
    /// An exception thrown by the parser (preprocessor)
    /// </summary>
    class PreprocessorException : ApplicationException
    {
        /// <summary>
        /// Thrown by FindAppropriateIfTemplate and caught in PreProcessCode, which turns its
        /// message into an error output.
        /// </summary>
        public PreprocessorException(string exceptionMessage)
            : base(exceptionMessage)
        { }
    }

    /// <summary>
    /// A class for capturing information about a single-line if statement, 
    /// so that it may be split for easier parsing
    /// </summary>
    class SingleLineIf
    {
        /// <summary>
        /// The four keywords of one single-line If form. The Preprocessor matches them ignoring
        /// case, and writes the Else and End If words into the expanded lines.
        /// </summary>
        string myIfString;
        string myThenString;
        string myElseString;
        string myEndifString;

        public SingleLineIf(string ifString, string thenString, string elseString, string endifString)
        {
            myElseString = elseString;
            myEndifString = endifString;
            myIfString = ifString;
            myThenString = thenString;
        }

        public string IfString { get { return myIfString; } }
        public string ThenString { get { return myThenString; } }
        public string ElseString { get { return myElseString; } }
        public string EndifString { get { return myEndifString; } }
    }

    /// <summary>
    /// A trivial Block that consists of 5 sub-blocks written to the stream in turn: the condition, the true part,
    /// the string marking the false part, the false part, the string marking the end of the block
    /// </summary>
    public class IfBlock : Block
    {
        private Block myConditionLine;
        private Block myTruePart;
        private string myElseLine;
        private Block myFalsePart;
        private string myEndifLine;

        public IfBlock(Block conditionLine, Block truePart, string elseLine, Block falsePart, string endifLine)
        {
            myConditionLine = conditionLine;
            myTruePart = truePart;
            myFalsePart = falsePart;
            myElseLine = elseLine;
            myEndifLine = endifLine;
        }

        /// <summary>
        /// The else line is written only when there is a false part, but the end line is always
        /// written, so an If without Else is still closed.
        /// </summary>
        public void WriteToStream(ref StreamWriter targetStreamWriter)
        {
            myConditionLine.WriteToStream(ref targetStreamWriter);
            myTruePart.WriteToStream(ref targetStreamWriter);

            if (myFalsePart != null)
            {
                targetStreamWriter.WriteLine(myElseLine);
                myFalsePart.WriteToStream(ref targetStreamWriter);
            }
            targetStreamWriter.WriteLine(myEndifLine);

        }
    }

    /// <summary>
    /// A preprocessor class for splitting statements that occur in a format unsuitable for parsing
    /// </summary>
   public class Preprocessor
   {
       /// <summary>
       /// Markers that join a line to the next one when the line ends with them.
       /// </summary>
       IList<string> myContinuations = new List<string>();
       IList<string> myStatementSeparators = new List<string>();
       /// <summary>
       /// Number of spaces added per nesting level.
       /// </summary>
       private int indentationStep = 3;
       /// <summary>
       /// Single-line If forms, tried in registration order; the first one that fits the line is
       /// used.
       /// </summary>
       IList<SingleLineIf> myIfStatementTemplates = new List<SingleLineIf>();
       /// <summary>
       /// Supplies the characters that count as word boundaries when keywords are matched.
       /// </summary>
       SourceLanguageDetails myLanguageDetails = new SourceLanguageDetails();
       IList<string> myIndentStarts = new List<string>();
       IList<string> myIndentEnds = new List<string>();
       /// <summary>
       /// Filled only through RegisterCommentMarker; a separator that comes after the first comment
       /// marker does not split the line.
       /// </summary>
       IList<string> myCommentMarkers = new List<string>();
       /// <summary>
       /// Used for keyword and continuation matching, so "endif" and "EndIf" match alike.
       /// </summary>
       StringComparison myComparisonType = StringComparison.CurrentCultureIgnoreCase;

        /// <summary>
        /// Reads one physical line, joins any continued lines onto it, and returns the statements
        /// it expands to. Callers check EndOfStream before calling, as ParsingEngine does.
        /// </summary>
        public PreprocessorOutput PreProcessCode(StreamReader fileReader)
       {
           PreprocessorOutput preProcessedCode = null;

           string rawData = CombineContinuedLines(fileReader.ReadLine(), fileReader);
           string errorOutput = "";
           try
           {
               // An empty trim-character array trims white space, the same as TrimStart().
               string trimmedData = rawData.TrimStart(new char[] { });
               // The stripped leading white space is kept and put back on every resulting
               // statement, so split statements keep their original column; for example, "   a =
               // 1: b = 2" gives "   a = 1" and "   b = 2".
               string leadingWhiteSpace = rawData.Substring(0,
                              rawData.Length - trimmedData.Length);
               Block preProcessedData = BuildBlockFromString(trimmedData.TrimEnd(new char[] { }), leadingWhiteSpace, 0);
               preProcessedCode = new PreprocessorOutput(preProcessedData);
           }
           catch (PreprocessorException pe)
           {
               // The message quotes the whole joined line rather than a single statement.
               errorOutput = String.Format("{0}\n###Original line: \"{1}\"\n{2}", 
                   "### Parsing Error:", rawData, pe.Message);
           }

           if (preProcessedCode == null)
           {
               preProcessedCode = new PreprocessorOutput(errorOutput);
           }
           
           return preProcessedCode;
       }

       public void RegisterContinuation(string continutation)
       {
           myContinuations.Add(continutation);
       }

       public void RegisterStatementSeparator(string separator)
       {
           myStatementSeparators.Add(separator);
       }

       public void RegisterIfStatement(string ifString, string thenString, string elseString, string endifString)
       {
           myIfStatementTemplates.Add(new SingleLineIf(ifString, thenString, elseString, endifString));
       }

       /// <summary>
       /// Indent-start keywords raise the level of the statements after the one that begins with
       /// them; matching is by prefix and ignores case.
       /// </summary>
       public void RegisterIndentStart(string indentStart)
       {
           myIndentStarts.Add(indentStart);
       }

       /// <summary>
       /// A statement beginning with an indent-end keyword is itself written one level further out,
       /// but never left of the original indentation.
       /// </summary>
       public void RegisterIndentEnd(string indentEnd)
       {
           myIndentEnds.Add(indentEnd);
       }

       public void RegisterCommentMarker(string commentMarker)
       {
           myCommentMarkers.Add(commentMarker);
       }

       /// <summary>
       /// Joins lines while the current one, ignoring trailing white space, ends with a registered
       /// continuation marker. The marker and anything after it are cut off, the next line is
       /// appended without its surrounding white space, and the result is checked again, so a chain
       /// of continued lines merges into one. For example, "x = a + ~" followed by "   b" gives "x
       /// = a + b". At end of stream an empty string is appended.
       /// </summary>
       private string CombineContinuedLines(string currentLine, StreamReader fileReader)
       {
           string foundContinuation = "";
           string combinedLines = "";
           foreach (string continuation in myContinuations)
           {
               if (currentLine.TrimEnd(new char[] { }).EndsWith(continuation, myComparisonType))
               {
                   foundContinuation = continuation;
                   break;
               }
           }

           if (foundContinuation != "")
           {
               combinedLines = currentLine.Substring(0, currentLine.TrimEnd(new char[] { }).Length - foundContinuation.Length);
               string nextLine = (fileReader.ReadLine() ?? "").Trim();
               combinedLines += nextLine;
               combinedLines = CombineContinuedLines(combinedLines, fileReader);
           }
           else
           {
               combinedLines = currentLine;
           }

           return combinedLines;
       }

       /// <summary>
       /// Splits a line at its earliest statement separator into a first statement and the rest,
       /// then recurses on the rest; a line that fits a single-line If form goes to
       /// BuildSingleLineIf instead. addedIndentation counts nesting levels within this physical
       /// line. It drops by one for a statement that starts with an indent-end word and rises by
       /// one after a statement that starts with an indent-start word. For example, in Loglan with
       /// no leading space, "DoWhile i &lt; 3; i = i + 1; EndDo" gives "DoWhile i &lt; 3", "   i =
       /// i + 1" and "EndDo".
       /// </summary>
       private Block BuildBlockFromString(string line, string originalIndentation, int addedIndentation)
       {
           SingleLineIf singleLineIfTemplate = FindAppropriateIfTemplate(line);
           if (singleLineIfTemplate != null)
           {
               return BuildSingleLineIf(line, singleLineIfTemplate, originalIndentation, addedIndentation);
           }

           // Now find the first occurence of any statement separator
           int firstSeparatorLocation = int.MaxValue;
           int firstCommentMarkerLocation = int.MaxValue;

           string foundSeparator = "";

           foreach (string separator in myStatementSeparators)
           {
               if (line.Contains(separator))
               {
                   int location = line.IndexOf(separator);
                   // When several separators occur, the one earliest in the line is used.
                   if (location < firstSeparatorLocation)
                   {
                       firstSeparatorLocation = location;
                       foundSeparator = separator;
                   }
               }
           }

           foreach (string commentMarker in myCommentMarkers)
           {
               if (line.Contains(commentMarker))
               {
                   int location = line.IndexOf(commentMarker);
                   if (location < firstCommentMarkerLocation)
                   {
                       firstCommentMarkerLocation = location;
                   }
               }
           }

           // A comment marker before the first separator means the separator lies inside the
           // comment, so the line is kept whole.
           if (firstCommentMarkerLocation < firstSeparatorLocation)
           {
               foundSeparator = "";
           }

           if (foundSeparator == "")
           {
               bool foundIndentation = false;
               //This was the last statement in the chain - just return the translated line
               foreach (string indentEnd in myIndentEnds)
               {
                   if (line.StartsWith(indentEnd, myComparisonType))
                   {
                       foundIndentation = true;
                       break;
                   }
               }
               // Only the decrement applies to a last statement, since nothing follows it to be
               // indented.
               if (foundIndentation)
               {
                   // Autodecrement the indentation marks
                    if (addedIndentation > 0) 
                                 addedIndentation--;
               }
               // PadRight appends spaces to the original indentation; with one level and two
               // leading spaces the target width is 1*3+2 = 5, which adds three spaces.
               string adjustedIndentation = originalIndentation.PadRight(
                      (addedIndentation * indentationStep) + originalIndentation.Length);

               Block finalPart = new TranslatedLine(String.Format("{0}{1}", adjustedIndentation, line));

               return finalPart;
           }
           else
           {
               // The separator itself is dropped; the rest is trimmed and processed at the updated
               // level.
               string firstStatement = line.Substring(0, firstSeparatorLocation);

               bool foundEnd = false;
               foreach (string indentEnd in myIndentEnds)
               {
                   if (firstStatement.StartsWith(indentEnd, myComparisonType))
                   {
                       foundEnd = true;
                       break;
                   }
               }
               // Autodecrement the indentation marks
               if (foundEnd && addedIndentation > 0)
                   addedIndentation--;

               string adjustedIndentation = originalIndentation.PadRight(
                      (addedIndentation * indentationStep) + originalIndentation.Length);

               Block firstStatementBlock = new TranslatedLine(
                       String.Format("{0}{1}", adjustedIndentation, firstStatement));

               // Autoincrement the indentation marks
               bool foundStart = false;
               foreach (string indentStart in myIndentStarts)
               {
                   if (firstStatement.StartsWith(indentStart, myComparisonType))
                   {
                       foundStart = true;
                       break;
                   }
               }
               // The level rises only for the statements after this one; the statement that opens
               // the block stays at its own level.
               if (foundStart)
               {
                   addedIndentation++;
               }



               string restOfLine = line.Substring(firstSeparatorLocation + foundSeparator.Length).Trim();
               Block subsequentStatementBlock = BuildBlockFromString(restOfLine, originalIndentation, addedIndentation);

               Block resultBlock = new MultilineBlock(firstStatementBlock, subsequentStatementBlock);

               return resultBlock;
           }

           
       }

       /// <summary>
       /// Picks the first registered single-line If form that fits the line. The line must start
       /// with the If word followed by a boundary character, and contain an isolated Then followed
       /// by more text that does not begin with a statement separator. A Then at the very end
       /// leaves the line to the normal path, where If only raises the level of later statements on
       /// the same line. Throws PreprocessorException when another If...Then appears after the
       /// Then.
       /// </summary>
       private SingleLineIf FindAppropriateIfTemplate(string line)
       {
           SingleLineIf appropriateIfTemplate = null;

           foreach (SingleLineIf ifStatement in myIfStatementTemplates)
           {

               if (line.StartsWith(ifStatement.IfString, myComparisonType) &&
                    line.Length > ifStatement.IfString.Length &&
                    CharacterIsForbiddenFromName(line[ifStatement.IfString.Length]))
               {
                   int locationOfThen = IndexOfFirstIsolatedOccurenceInLine(line, ifStatement.ThenString);

                   if (locationOfThen > -1 && line.Length > locationOfThen + ifStatement.ThenString.Length)
                   {
                       bool statementEndFound = false;
                       string remainingLine = line.Substring(locationOfThen + ifStatement.ThenString.Length).Trim();

                       if (FindNestedIf(remainingLine))
                       {

                           throw new PreprocessorException("###Reason: The line contained a nested if statement that could not be parsed. Please separate out the if statement");

                       }
                       else
                       {
                           foreach (string statementSeparator in myStatementSeparators)
                           {
                               // A separator right after Then sends the line down the splitting
                               // path, so this form is not used.
                               if (remainingLine.StartsWith(statementSeparator, myComparisonType))
                               {
                                   statementEndFound = true;
                                   break;
                               }
                           }

                           if (!statementEndFound)
                           {
                               appropriateIfTemplate = ifStatement;
                               break;
                           }
                       }


                   }
               }
           }

           return appropriateIfTemplate;
       }

       /// <summary>
       /// True when the character is in the language's forbidden list, which serves here as the set
       /// of word boundaries.
       /// </summary>
       private bool CharacterIsForbiddenFromName(char character)
       {
           bool characterIsForbidden = false;

           foreach (char forbidden in myLanguageDetails.ForbiddenCharacters)
           {
               if (character == forbidden)
               {
                   characterIsForbidden = true;
                   break;
               }
           }

           return characterIsForbidden;
       }

       /// <summary>
       /// Returns the index of the first case-insensitive occurrence of candidate that has a
       /// forbidden character or a line end on each side, or -1 if there is none. If the first
       /// occurrence is part of a longer word, it searches the text after it, with a letter that
       /// cannot start the candidate put in front so the cut point is not taken for a line start,
       /// and then subtracts that letter again. For example, "IfThenX Then y" with "Then": the
       /// match at 2 follows 'f', so "aX Then y" is searched, which gives 3, and the result is
       /// 2+4+3-1 = 8.
       /// </summary>
       private int IndexOfFirstIsolatedOccurenceInLine(string line, string candidate)
       {
           int resultLocation = -1;

           int startLocationInLine = line.IndexOf(candidate, myComparisonType);

           if (startLocationInLine != -1)
           {
               // See if this part of the string is really a freestanding part of a phrase and 
               // is not part of a larger string

               bool rightFlankedByForbidden = startLocationInLine == 0 || CharacterIsForbiddenFromName(line[startLocationInLine - 1]);

               // A candidate that ends exactly at the end of the line counts as bounded on that
               // side.
               bool leftFlankedByForbidden = startLocationInLine == (line.Length - candidate.Length) || CharacterIsForbiddenFromName(line[startLocationInLine + candidate.Length]);

               if (rightFlankedByForbidden && leftFlankedByForbidden != false)
               {
                   resultLocation = startLocationInLine;
               }
               else if (startLocationInLine + candidate.Length < line.Length)
               {
                   string restOfString = line.Substring(startLocationInLine + candidate.Length);
                   // Prefix the rest of the string with a character that cannot start the candidate
                   if (candidate.StartsWith("a", myComparisonType))
                   {
                       restOfString = String.Format("b{0}", restOfString);
                   }
                   else
                   {
                       restOfString = String.Format("a{0}", restOfString);
                   }

                   int locationOfSubsequentOccurence = IndexOfFirstIsolatedOccurenceInLine(restOfString, candidate);
                   if (locationOfSubsequentOccurence > 0)
                   {
                       resultLocation = startLocationInLine + candidate.Length + locationOfSubsequentOccurence - 1;
                   }
                   else
                   {
                       resultLocation = -1;
                   }
               }
               else
               {
                   resultLocation = -1;
               }
           }

           return resultLocation;
       }

       /// <summary>
       /// Expands a single-line If into an IfBlock. The text up to and including Then becomes the
       /// condition line, and the text after it is split at an isolated Else into true and false
       /// parts. Each part is built one level deeper, so it can contain separators of its own. The
       /// Else and End If lines use the template words at the condition line's indentation. For
       /// example, in PowerLog with no leading space, "If a &gt; 1 Then b = 2 Else b = 3" gives "If
       /// a &gt; 1 Then", "   b = 2", "Else", "   b = 3" and "End If".
       /// </summary>
       private Block BuildSingleLineIf(string line, SingleLineIf ifTemplate, string originalIndentation, int addedIndentation)
       {
           // Find the THEN position
           int locationOfThen = IndexOfFirstIsolatedOccurenceInLine(line, ifTemplate.ThenString);

           string ifConditionString = line.Substring(0, locationOfThen + ifTemplate.ThenString.Length);
           string indentation = originalIndentation.PadRight(
               (addedIndentation * indentationStep) + originalIndentation.Length);
           Block ifConditionBlock = new TranslatedLine(
               String.Format("{0}{1}", indentation, ifConditionString));

           string elseLine = String.Format("{0}{1}", indentation, ifTemplate.ElseString);

           string endifLine = String.Format("{0}{1}", indentation, ifTemplate.EndifString);

           Block trueFormulaBlock = null;
           Block falseFormulaBlock = null;

           int indentationLevel = addedIndentation + 1;

           string remainingString = line.Substring(locationOfThen + ifTemplate.ThenString.Length);

           int locationOfElse = IndexOfFirstIsolatedOccurenceInLine(remainingString, ifTemplate.ElseString);

           // Without an Else the false part stays null, so IfBlock writes no Else line.
           if (locationOfElse == -1)
           {
               trueFormulaBlock = BuildBlockFromString(
                   remainingString.Trim(), originalIndentation, indentationLevel);
           }
           else
           {
               string trueFormulaString = remainingString.Substring(0, locationOfElse);
               string falseFormulaString = remainingString.Substring(locationOfElse + ifTemplate.ElseString.Length);

               trueFormulaBlock = BuildBlockFromString(
                   trueFormulaString.Trim(), originalIndentation, indentationLevel);

               falseFormulaBlock = BuildBlockFromString(
                   falseFormulaString.Trim(), originalIndentation, indentationLevel);
           }

           Block preprocessedElement = new IfBlock(ifConditionBlock, trueFormulaBlock, elseLine, falseFormulaBlock, endifLine);

           return preprocessedElement;

       }

       /// <summary>
       /// Reports whether an If followed later by a Then occurs in the text after the outer Then.
       /// The search stops at the first template whose If word is found, whether or not a Then
       /// follows it.
       /// </summary>
       private bool FindNestedIf(string line)
       {
           bool nestedIfFound = false;

           foreach (SingleLineIf ifStatment in myIfStatementTemplates)
           {
               int locationOfNestedIf = IndexOfFirstIsolatedOccurenceInLine(line, ifStatment.IfString);

               if (locationOfNestedIf > -1)
               {
                   string trueFormulaString = line.Substring(locationOfNestedIf + ifStatment.IfString.Length);

                   int locationOfNestedThen = IndexOfFirstIsolatedOccurenceInLine(trueFormulaString, ifStatment.ThenString);

                   if (locationOfNestedThen > -1)
                   {
                       nestedIfFound = true;
                       break;
                   }
                   break;
               }
           }

           return nestedIfFound;

       }
   }
}
