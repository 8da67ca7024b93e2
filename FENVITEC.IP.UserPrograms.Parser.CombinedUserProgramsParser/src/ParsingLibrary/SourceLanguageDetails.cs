/*
 * Holds the characters that cannot appear in a name; the Preprocessor treats each of them as a
 * word boundary when matching keywords such as If, Then and Else.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    class SourceLanguageDetails
    {

        /// <summary>
        /// Starts with quotes, brackets, operators, the separators ';' and ':', the continuation
        /// '~', space and tab.
        /// </summary>
        IList<char> myforbiddenCharacters;

        public SourceLanguageDetails()
        {
            myforbiddenCharacters = new List<char>();
            myforbiddenCharacters.Add('\"');  
            myforbiddenCharacters.Add('(');   
            myforbiddenCharacters.Add(')');   
            myforbiddenCharacters.Add('+');   
            myforbiddenCharacters.Add('-');    
            myforbiddenCharacters.Add('=');   
            myforbiddenCharacters.Add('*');   
            myforbiddenCharacters.Add('/');   
            myforbiddenCharacters.Add('<');   
            myforbiddenCharacters.Add('>');    
            myforbiddenCharacters.Add('^');   
            myforbiddenCharacters.Add('|');   
            myforbiddenCharacters.Add('&');   
            myforbiddenCharacters.Add('\\');   
            myforbiddenCharacters.Add('\'');  
            myforbiddenCharacters.Add('\t');  
            myforbiddenCharacters.Add('~');   
            myforbiddenCharacters.Add(';');   
            myforbiddenCharacters.Add(':');   
            myforbiddenCharacters.Add(' ');  
            myforbiddenCharacters.Add('[');
            myforbiddenCharacters.Add(']');
            myforbiddenCharacters.Add('{');
            myforbiddenCharacters.Add('}');
        }

        /// <summary>
        /// Empties the list so a caller can build a different set with AddForbiddenCharacter.
        /// </summary>
        public void ResetForbiddenList()
        {
            myforbiddenCharacters.Clear();
        }

        public void AddForbiddenCharacter(char newCharacter)
        {
            myforbiddenCharacters.Add(newCharacter);
        }

        /// <summary>
        /// Returns the live list, so changes made through it affect later boundary checks.
        /// </summary>
        public IList<char> ForbiddenCharacters
        {
            get { return myforbiddenCharacters; }
        }
    }
}
