/*
 * Loads a translation configuration from an XML file into lookup tables that the parser reads
 * through the public properties. The constructor does all the work in one forward pass over the
 * file. Each start element with a recognised name triggers a block that walks its child elements
 * in a fixed order and stores the result, and unrecognised elements are passed over. Most tables
 * are dictionaries keyed by a source-language token, so a second entry with the same key makes Add
 * throw and ends the load. Bounded operators are resolved by template name against templates
 * already read, so templates must come earlier in the file.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	public class ConfigReader
	{
		/// <summary>
		/// Set from the LanguageName child of TargetLanguage; it stays null if the file has no such
		/// element.
		/// </summary>
		string myCompilerName;
		/// <summary>
		/// Maps the source operator text to the translated operator text read from
		/// TranslatedOperator.
		/// </summary>
		Dictionary<string, string> myInfixOperators;
		/// <summary>
		/// This table and the next three map a source token to the format string read from its
		/// TranslationFormat child.
		/// </summary>
		Dictionary<string, string> myPrefixOperators;
		Dictionary<string, string> myPostfixOperators;
		Dictionary<string, string> myWholeLineTerms;
		Dictionary<string, string> myCommentMarkers;
		/// <summary>
		/// Keyed by the source assignment operator; the values are AssignmentOperatorDescription
		/// objects held as their base type.
		/// </summary>
		Dictionary<string, InfixOperatorObject> myAssignmentOperators;
		/// <summary>
		/// A list rather than a dictionary, so several bounded operators may share an opener.
		/// </summary>
		IList<BoundedOperator> myBoundedOperators;
		/// <summary>
		/// Keyed by the string opener token.
		/// </summary>
		Dictionary<string, StringLiteral> myStringLiterals;
		/// <summary>
		/// Used only while loading, to resolve the Template name of each BoundedOperator element;
		/// no property exposes it.
		/// </summary>
		Dictionary<string, BoundedOperatorTemplate> myTemplates;
		/// <summary>
		/// Keyed by the beginning token.
		/// </summary>
		Dictionary<string, ForeignLanguageTranslator> myForeignTranslators;

		public ConfigReader(string filePath)
		{
			// The file is opened for reading only and shared with other processes that hold it.
			// The finally block below closes it even when parsing
			// throws.
			FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			// The tables are created inside the try, so if File.Open fails none of them exist and
			// the constructor throws before the object is returned.
			try
			{
				myInfixOperators = new Dictionary<string, string>();
				myPrefixOperators = new Dictionary<string, string>();
				myPostfixOperators = new Dictionary<string, string>();
				myWholeLineTerms = new Dictionary<string, string>();
				myCommentMarkers = new Dictionary<string, string>();
				myAssignmentOperators = new Dictionary<string, InfixOperatorObject>();
				myBoundedOperators = new List<BoundedOperator>();
				myStringLiterals = new Dictionary<string, StringLiteral>();
				myTemplates = new Dictionary<string, BoundedOperatorTemplate>();
				myForeignTranslators = new Dictionary<string, ForeignLanguageTranslator>();
				XmlTextReader reader = new XmlTextReader(fileStream);
				// With no resolver, external entities and DTDs that the file refers to are not
				// fetched.
				reader.XmlResolver = null;
				// Read visits nodes in document order. Child elements consumed by the blocks below
				// have already been read past, so they are not seen again as start elements.
				while (reader.Read())
				{
					// do some work if this is an element node
					if (reader.IsStartElement())
					{
						// Get <TargetLanguage>. This is just informational. There is only one of this element type.
						if (reader.Name == "TargetLanguage")
						{
							// Moves to the first LanguageName below TargetLanguage;
							// ReadElementContentAsString then returns its text and moves the
							// reader past that element.
							reader.ReadToDescendant("LanguageName");
							// save the text as the compiler name.
							myCompilerName = reader.ReadElementContentAsString();
						}
						// Get <InfixOperator>
						if (reader.Name == "InfixOperator")
						{
							// The helper expects OriginalOperator first and TranslatedOperator as
							// a later sibling.
							KeyValuePair<string, string> infixMapping = ReadKeyAndValue
								("OriginalOperator", "TranslatedOperator", ref reader);
							myInfixOperators.Add(infixMapping.Key, infixMapping.Value);
						}
						// Get <PrefixOperator>
						if (reader.Name == "PrefixOperator")
						{
							KeyValuePair<string, string> prefixMapping = ReadKeyAndValue
								("OriginalOperator", "TranslationFormat", ref reader);
							myPrefixOperators.Add(prefixMapping.Key, prefixMapping.Value);
						}
						// Get <PostfixOperator>
						if (reader.Name == "PostfixOperator")
						{
							KeyValuePair<string, string> postfixMapping = ReadKeyAndValue
								("OriginalOperator", "TranslationFormat", ref reader);
							myPostfixOperators.Add(postfixMapping.Key, postfixMapping.Value);
						}
						// Get <WholeLineTerm>
						if (reader.Name == "WholeLineTerm")
						{
							KeyValuePair<string, string> termMapping = ReadKeyAndValue
								("OriginalOperator", "TranslationFormat", ref reader);
							myWholeLineTerms.Add(termMapping.Key, termMapping.Value);
						}
						// Get <CommentMarker>
						if (reader.Name == "CommentMarker")
						{
							KeyValuePair<string, string> commentMarker = ReadKeyAndValue
								("OriginalOperator", "TranslationFormat", ref reader);
							myCommentMarkers.Add(commentMarker.Key, commentMarker.Value);
						}
						// Get <AssignmentOperator>
						if (reader.Name == "AssignmentOperator")
						{
							// The four children must appear in this order, because each
							// ReadToNextSibling searches only forward from the element just read.
							reader.ReadToDescendant("OriginalOperator");
							string originalOperator = reader.ReadElementContentAsString();
							reader.ReadToNextSibling("TranslationFormat");
							string regularTranslationFormat = reader.ReadElementContentAsString();
							reader.ReadToNextSibling("AssignToOutput");
							string assignToOutputFormat = reader.ReadElementContentAsString();
							reader.ReadToNextSibling("AssignToTextOutput");
							string assignToTextOutputFormat = reader.ReadElementContentAsString();

							// Stored as its base type InfixOperatorObject; its override of
							// ComposeExpressionObject still yields AssignmentExpression nodes that
							// use all three formats.
							InfixOperatorObject assignOperatorObject = new AssignmentOperatorDescription(
								originalOperator, 
								regularTranslationFormat, 
								assignToOutputFormat,
								assignToTextOutputFormat);
							myAssignmentOperators.Add(originalOperator, assignOperatorObject);
						}
						// Get <BoundedOperatorTemplate>
						if (reader.Name == "BoundedOperatorTemplate")
						{
							// Name, ArgumentListOpener, Separator and Terminator are read in that
							// order. An empty element yields an empty string, which
							// BoundedOperator handles as a separate case for the opener and the
							// terminator.
							reader.ReadToDescendant("Name");
							string templateName = reader.ReadElementContentAsString();
							
							reader.ReadToNextSibling("ArgumentListOpener");
							string argListOpener = reader.ReadElementContentAsString();

							reader.ReadToNextSibling("Separator");
							string separator = reader.ReadElementContentAsString();

							reader.ReadToNextSibling("Terminator");
							string terminator = reader.ReadElementContentAsString();

							BoundedOperatorTemplate templateObject = new BoundedOperatorTemplate(
								templateName, argListOpener, separator, terminator);
							// Must appear before any BoundedOperator element that names it,
							// because the lookup happens as each operator element is read.
							myTemplates.Add(templateName, templateObject);
						}
						// Get <BoundedOperator>
						if (reader.Name == "BoundedOperator")
						{
							reader.ReadToDescendant("Opener");
							string originalLanguageOpener = reader.ReadElementContentAsString();

							reader.ReadToNextSibling("Template");
							string templateName = reader.ReadElementContentAsString();
							
							reader.ReadToNextSibling("ParameterCount");
							// Content that is not an integer makes this read throw, which ends the
							// load.
							int parameterCount = reader.ReadElementContentAsInt();
							
							reader.ReadToNextSibling("Format");
							string format = reader.ReadElementContentAsString();

							// An operator that names an unknown template is dropped without an
							// error.
							if (myTemplates.ContainsKey(templateName))
							{
								BoundedOperator boundedOperator = new BoundedOperator(
									originalLanguageOpener, 
									myTemplates[templateName], 
									parameterCount, 
									format);

								// Case sensitivity keeps the field default of false, because
								// SetCaseSensitivity is not called here.
								myBoundedOperators.Add(boundedOperator);
							}
						}
						// Get <StringLiteral>
						if (reader.Name == "StringLiteral")
						{
							reader.ReadToDescendant("StringOpener");
							string beginningToken = reader.ReadElementContentAsString();

							reader.ReadToNextSibling("StringCloser");
							string endToken = reader.ReadElementContentAsString();

							reader.ReadToNextSibling("StringFormat");
							string format = reader.ReadElementContentAsString();

							StringLiteral stringLiteralDefinition = new StringLiteral(
								beginningToken, endToken, format);

							// Adds through the property, which returns the same dictionary as the
							// field.
							StringLiterals.Add(beginningToken, stringLiteralDefinition);
						}
						// Get <ForeignLanguageTranslator>
						if (reader.Name == "ForeignLanguageTranslator")
						{
							// beginning token
							reader.ReadToDescendant("BeginningToken");
							string beginningToken = reader.ReadElementContentAsString();

							// end token
							reader.ReadToNextSibling("EndToken");
							string endToken = reader.ReadElementContentAsString();

							// translated beginning
							reader.ReadToNextSibling("TranslatedBeginning");
							string translatedBeginning = reader.ReadElementContentAsString();

							// translated end
							reader.ReadToNextSibling("TranslatedEnd");
							string translatedEnd = reader.ReadElementContentAsString();

							ForeignLanguageTranslator foreignTranslation = new ForeignLanguageTranslator(
								beginningToken,
								endToken,
								translatedBeginning,
								translatedEnd);

							// A second translator with the same beginning token makes Add throw.
							myForeignTranslators.Add(beginningToken, foreignTranslation);
						}
					} // end if IsStartElement
				} // end while
			}
			finally
			{
				// Runs on success and on failure. Closing the stream also ends what the
				// XmlTextReader can read.
				fileStream.Close();
			}
		}

		/// <summary>
		/// Null if no TargetLanguage element was read.
		/// </summary>
		public string Compiler
		{
			get
			{
				return myCompilerName;
			}
		}

		/// <summary>
		/// Each property returns the live table itself, so a change made by one caller is seen by
		/// every other holder of this reader.
		/// </summary>
		public Dictionary<string, string> InfixOperators
		{
			get
			{
				return myInfixOperators;
			}
		}

		public Dictionary<string, string> PrefixOperators
		{
			get
			{
				return myPrefixOperators;
			}
		}

		public Dictionary<string, string> PostfixOperators
		{
			get
			{
				return myPostfixOperators;
			}
		}

		public Dictionary<string, string> WholeLineTerms
		{
			get
			{
				return myWholeLineTerms;
			}
		}

		public Dictionary<string, string> CommentMarkers
		{
			get
			{
				return myCommentMarkers;
			}
		}

		public Dictionary<string, InfixOperatorObject> AssignmentOperators
		{
			get
			{
				return myAssignmentOperators;
			}
		}

		public IList<BoundedOperator> BoundedOperators
		{
			get
			{
				return myBoundedOperators;
			}
		}

		public Dictionary<string, StringLiteral> StringLiterals
		{
			get
			{
				return myStringLiterals;
			}
		}

		public Dictionary<string, ForeignLanguageTranslator> ForeignTranslators
		{
			get
			{
				return myForeignTranslators;
			}
		}

		/// <summary>
		/// Moves to the first keyName descendant of the current element and reads its text, then
		/// searches forward for a valueName sibling. If valueName comes before keyName in the file,
		/// that forward search does not find it.
		/// </summary>
		private KeyValuePair<string, string> ReadKeyAndValue(string keyName, string valueName, ref XmlTextReader reader)
		{
			reader.ReadToDescendant(keyName);
			string key = reader.ReadElementContentAsString();
			reader.ReadToNextSibling(valueName);
			string value = reader.ReadElementContentAsString();

			return new KeyValuePair<string, string>(key, value);
		}
	}
}
