using System;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
	public class LogLanParameter : Parameter
	{

		string myType;
		bool IamOutput;

		const string alphanumericType = "ALPHA";


		public LogLanParameter(string LoglanLine)
		{

			String lineCandidate = LoglanLine.Trim();
			char[] whitespaceChars = new char[] { ' ', '\t', '\n' };

			ExtractNameAndType(lineCandidate, whitespaceChars);
			StripComments();
            if (myType.StartsWith(alphanumericType, StringComparison.CurrentCultureIgnoreCase))
            {
                iAmAnOutputString = true;
            }
            AssignLabel(LoglanLine);
            if (myName == "")
            {
                iAmValid = false;
            }
            else
            {
                iAmValid = true;
            }
            myTranslationFormat = "{0}(index)";
            // The safe name starts equal to the raw name; Sanitize may change it later.
            this.mySafeName = myName;
            myTranslation = GenerateTranslation(mySafeName);
		}
		/// <summary>
		/// The output flag is set after the main constructor has run. It only changes what
		/// GetRepresentativeLine returns.
		/// </summary>
		public LogLanParameter(string LoglanLine, bool isOutput)
			: this(LoglanLine)
		{
			IamOutput = isOutput;
		}

		public string Type
		{
			get
			{
				return myType;
			}
		}

		public override string GetRepresentativeLine()
		{
			if (IamOutput)
			{
				// Output lines carry a fixed set of extra fields after the name and label; input
				// and local lines have only name and label.
				return string.Format("{0} , {1} ,  ,  ,  ,  ,  ,  ,  , False , 1 , 1", mySafeName, myComment);
			}
			else
			{
				return string.Format("{0} , {1} , ", mySafeName, myComment);
			}
		}
		private void AssignLabel(string LoglanLine)
		{
			myComment = "";
			int commentIndex = LoglanLine.IndexOf("/*");
			if (commentIndex != -1)
			{
				int beginningIndex = commentIndex + "/*".Length;
				if (beginningIndex < LoglanLine.Length)
				{
					myComment = LoglanLine.Substring(beginningIndex);

				}
			}
			if (myComment == "")
			{
				myComment = myName;
			}
		}
		private void StripComments()
		{

			if (myName.Length > 1 && myName.Substring(0, 2) == "/*")
			{
				myName = "";
			}
			if (myType.Length > 1 && myType.Substring(0, 2) == "/*")
			{
				myType = "";
			}
		}

		/// <summary>
		/// Example: "SPEED REAL extra" gives name "SPEED" and type "REAL". A single token such as
		/// "SPEED" gives an empty type. Only space, tab and newline separate tokens.
		/// </summary>
		private void ExtractNameAndType(string nameCandidate, char[] whitespace)
		{
			int whitespaceIndex = nameCandidate.IndexOfAny(whitespace);
			if (whitespaceIndex > 0)
			{
				myName = nameCandidate.Substring(0, whitespaceIndex);
				string remainderAfterName = nameCandidate.Substring(whitespaceIndex).Trim();
				whitespaceIndex = remainderAfterName.IndexOfAny(whitespace);
				if (whitespaceIndex > 0)
				{
					myType = remainderAfterName.Substring(0, whitespaceIndex);
				}
				else
				{
					myType = remainderAfterName;
				}
				
				
			}
			else
			{
				myName = nameCandidate;
				myType = "";
			}
		}
	}

}
