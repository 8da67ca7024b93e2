/*
 * Reads and writes single keys in one INI-format file through the Win32 profile-string functions.
 * A write reports success as a bool, and a failed read returns an empty string.
 */
using System.Text;
using Callemex.Properties;

namespace Callemex.IO
{
	public class IniFile
	{
		private string _iniFilePath;

		public IniFile(string iniFilePath)
		{
			_iniFilePath = iniFilePath;
		}

		public bool IniWriteValue(string iniFileSection, string iniFileKey, string newValue)
		{		
			long returnValue = NativeMethods.WritePrivateProfileString(iniFileSection, iniFileKey, newValue, _iniFilePath);
			return returnValue != 0;
		}

		public string IniReadValue(string iniFileSection, string iniFileKey)
		{
			// Values longer than 255 characters are cut off.
			var builder = new StringBuilder(255);
			var returnValue = NativeMethods.GetPrivateProfileString(iniFileSection, iniFileKey, string.Empty, builder, 255, _iniFilePath);
			// Zero characters copied gives an empty string, so a missing key and a blank value
			// look the same.
			if(returnValue == 0)
				return string.Empty;
			return builder.ToString();
		}
	}
}
