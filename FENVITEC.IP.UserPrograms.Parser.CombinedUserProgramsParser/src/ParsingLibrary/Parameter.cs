/*
 * GenericParameter holds a name, a label and a translation made by formatting the safe name into
 * myTranslationFormat. The translation is recomputed when TranslationFormat is set or Sanitize
 * replaces the safe name, so Translation should be read after those calls. Parameter adds a tab
 * name that can be renamed and a representative line, empty here, which subclasses override.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	public class GenericParameter
	{
		protected string myName;
		protected string myComment;
		protected bool iAmValid;
		protected string myTranslation;
		protected string mySafeName;
		protected string myTranslationFormat;
		protected ParameterSanitizer mySanitizer;
		protected bool iAmAnOutputString;

		protected IpTypeEnum myIpType;

		                                                                      
		public GenericParameter()
		{
			myName = "";
			myComment = "";
			mySafeName = "";
			iAmValid = false;
			myTranslationFormat = "{0}(index)";
			myTranslation = "";
			// Each parameter gets its own sanitizer; Sanitize depends on it being set.
			mySanitizer = new ParameterSanitizer();
			iAmAnOutputString = false;
		}
		public string Name
		{
			get
			{
				return myName;
			}
		}
		public string Comment
		{
			get
			{
				return myComment;
			}
			set
			{
				myComment = value;
			}
		}

		public IpTypeEnum IpType
		{
			get
			{
				return myIpType;
			}
			set
			{
				myIpType = value;
			}
		}
		public bool Valid
		{
			get
			{
				return iAmValid;
			}
		}
		public string Translation
		{
			get
			{
				return myTranslation;
			}
		}

		public string SafeName
		{
			get
			{
				return mySafeName;
			}
		}
		/// <summary>
		/// Set-only. It recomputes the translation at once, so format "{0}[i]" with safe name "X"
		/// gives Translation "X[i]".
		/// </summary>
		public string TranslationFormat
		{
			set
			{
				myTranslationFormat = value;
				myTranslation = GenerateTranslation(mySafeName);
			}
		}
		                                                               
		public bool IsOutputString
		{
			get
			{
				return iAmAnOutputString;
			}
			set
			{
				iAmAnOutputString = value;
			}
		}

		public void Sanitize(IList<string> existingNames)
		{
			// The safe name comes from the sanitizer given the names already in use. The
			// translation is then built from the safe name, not the original name.
			mySafeName = mySanitizer.SanitizeName(myName, existingNames);
			myTranslation = GenerateTranslation(mySafeName);
		}
		public string GenerateTranslation(String baseString)
		{
			return String.Format(myTranslationFormat, baseString);
		}

	}

	public class Parameter : GenericParameter
	{

		protected string myTabName;
		/// <summary>
		/// Renames the tab only when the current tab name equals originalName exactly; otherwise
		/// nothing changes.
		/// </summary>
		public void TranslateTabName(String originalName, String desiredName)
		{
			if (myTabName == originalName)
			{
				myTabName = desiredName;
			}
		}
		public virtual string GetRepresentativeLine()
		{
			return "";
		}
	}
}
