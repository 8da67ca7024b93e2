/*
 * Reads single values from an existing INI-format file through GetPrivateProfileString. Section
 * and key names are the ToString text of the values passed in. The constructor rejects a null,
 * empty or missing path, so every later read targets a file that existed at construction. A static
 * helper splits a comma-separated bounds string into a flag and four coordinates.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Callemex.Properties;

namespace Callemex.Configuration
{
	internal class SetFileReader
	{
		private readonly string _setFilePath;

		internal SetFileReader(string setFilePath)
		{
			if (string.IsNullOrEmpty(setFilePath))
				throw new FileNotFoundException();

			if(!File.Exists(setFilePath))
				throw new FileNotFoundException(Resources.SetFileNotFound + setFilePath);

			_setFilePath = setFilePath;
		}

		internal string ReadKeyInSection(SetFileSection section, SetFileKey key)
		{
			return ReadKeyInSection(section, key, null);
		}

		internal string ReadKeyInSection(SetFileSection section, SetFileKey key, string suffix)
		{
			// Values longer than this 500-character buffer come back cut off; a missing key yields
			// an empty string because the default passed is "".
			var returnValue = new StringBuilder(500);
			var nativeSection = section.ToString();
			// A suffix extends the key name, so key text "Depth" with suffix "2" reads "Depth2"; a
			// null suffix adds nothing.
			var nativeKey = key.ToString() + suffix;

			NativeMethods.GetPrivateProfileString(nativeSection, nativeKey, "", returnValue, returnValue.Capacity, _setFilePath);
			return returnValue.ToString();
		}

		internal static bool ParseBounds(string bounds, out int boundsFlag, out double minX, out double maxX, out double minY, out double maxY)
		{
			boundsFlag = 0;
			minX = maxX = minY = maxY = 0.0;
			// Y comes before X: "1,10.5,20,0,5" gives flag 1, minY 10.5, maxY 20, minX 0, maxX 5.
			// Parts after the fifth are ignored, and any bad part returns false.
			var parts = bounds.Split(new[] {','});
			if (parts.Length < 5)
				return false;

			if (!int.TryParse(parts[0], out boundsFlag))
				return false;
			if (!double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out minY))
				return false;
			if (!double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out maxY))
				return false;
			if (!double.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out minX))
				return false;
			if (!double.TryParse(parts[4], NumberStyles.Float, CultureInfo.InvariantCulture, out maxX))
				return false;

			return true;
		}
	}
}
