using System;
using System.Linq;
using System.IO;

namespace Callemex.Segy
{
    /// <summary>
    /// Supports validation of line, survey and project names.
    /// </summary>
    public static class SegyValidator
    {
        public static bool IsSegyObjectNameValid(string input)
        {
        	//null input
        	if (input == null)
        	{
        		return false;
        	}
        	//blank characters
        	if (input.Trim() =="")
        	{
        		return false;
        	}
            //Illegal path and filename characters
            char[] invalidCharacters = Path.GetInvalidPathChars();
            // The name has to be usable both as a path and as a file name, so both character sets
            // are rejected.
            invalidCharacters = invalidCharacters.Union(Path.GetInvalidFileNameChars()).ToArray();
            return (input.IndexOfAny(invalidCharacters) < 0);
            
        }
    }
}
