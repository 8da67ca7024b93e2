/*
 * Translates a block of foreign-language lines one line at a time. A trimmed line equal to the
 * beginning or end token, compared case-insensitively, becomes that token's fixed translation.
 * Every other line is emitted as a comment. The finished flag turns true only on the end token,
 * which tells the caller when to stop routing lines here.
 */
using System;
namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public class ForeignLanguageTranslator
    {
        private string myBeginningToken;
        private string myEndToken;
        private string myTranslatedBeginning;
        private string myTranslatedEnd;
        public string BeginningToken
        {
            get
            {
                return myBeginningToken;
            }
        }
        private string commentTemplate = "'{0}";
        public ForeignLanguageTranslator(string beginningToken, string endToken, string translatedBeginning, string translatedEnd)
        {
            myBeginningToken = beginningToken;
            myEndToken = endToken;


            myTranslatedBeginning = translatedBeginning;
            myTranslatedEnd = translatedEnd;
        }
        public string TranslateForeignLine(string original, out bool finished)
        {
            string trimmed = original.Trim();
            string outputCode = string.Empty;
            finished = false;
            if (string.Compare(trimmed,myBeginningToken, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                outputCode = myTranslatedBeginning;
            }
            else if (string.Compare(trimmed, myEndToken, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                outputCode = myTranslatedEnd;
                finished = true;
            }
            else
            {
                // The untrimmed line is used, so its indentation survives inside the comment: "  x
                // = 1" becomes "'  x = 1".
                outputCode = string.Format(commentTemplate, original);
            }
            return outputCode;
        }
    }
}
