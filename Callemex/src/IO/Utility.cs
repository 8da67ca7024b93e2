/*
 * Static path helpers. GetUncPath checks that a file exists and replaces its drive letter with the
 * network name that drive is connected to. ValidateFilePath chains character, blank, length,
 * parent-directory and not-a-directory checks, each throwing on failure. FileIsLocked tests a file
 * by trying to open it for reading. GetUncPath and ReplaceDriveLetterWithUncName call the two
 * delegate fields rather than the methods directly, so assigning other delegates changes those
 * steps without touching the disk or the network.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Callemex.Configuration;
using Callemex.Properties;

namespace Callemex.IO
{
	public static class Utility
	{
		public const int MaxNumberDirectoryPathCharacters = 255;
		public const int MaxNumberFilePathCharacters = 255;

		internal static Action<string> ValidateFilePathExistence = CheckFileExistence;
		internal static Func<string, string> ConvertDriveLetterToUncName = (driveLetter) => { return ConvertDriveLetterToUncNameImplementation(driveLetter); };

		public static string GetUncPath(string filePath)
		{
			ValidateFilePathExistence(filePath);
			return ReplaceDriveLetterWithUncName(filePath);
		}

		public static void CheckFileExistence(string filePath)
		{
			if (!File.Exists(filePath))
				throw new FileNotFoundException(String.Format(CultureInfo.CurrentCulture, Resources.FileNotFoundExceptionMessageWithFilename, filePath));
		}

		internal static string ReplaceDriveLetterWithUncName(string filePath)
		{
			var fileRoot = Path.GetPathRoot(filePath);
			// A relative path such as "a.txt" has an empty root and comes back unchanged.
			if (fileRoot == null || fileRoot.Length <= 1)
				return filePath;

			// For "C:\data\x.txt" the root is "C:\" and this takes "C:".
			var driveLetter = fileRoot.Substring(0, 2);
			var uncName = ConvertDriveLetterToUncName(driveLetter);
			// An empty name means no connection was found, so the original path is kept.
			return uncName.Length == 0
				? filePath
				: filePath.Replace(driveLetter, uncName);
		}

		internal static string ConvertDriveLetterToUncNameImplementation(string driveLetter)
		{
			// 260 characters is the buffer size, passed by reference as the call requires.
			var maxPath = 260;
			var sb = new StringBuilder(maxPath);
			var returnValue = NativeMethods.WNetGetConnection(driveLetter, sb, ref maxPath);

			// Any nonzero return code gives an empty string, which the caller treats as no
			// mapping.
			return returnValue != 0 
				? String.Empty 
				: sb.ToString();
		}

		/// <summary>
		/// The directory part must also be non-blank and exist, so a bare name like "a.txt" fails
		/// because GetDirectoryName returns an empty string.
		/// </summary>
		public static void ValidateFilePath(string filePath)
		{
			CheckPathCharacters(filePath);
			CheckPathNullOrEmpty(filePath);
			CheckFilePathLength(filePath);

			var directoryPath = Path.GetDirectoryName(filePath);
			CheckPathNullOrEmpty(directoryPath);
			CheckDirectoryPathExists(directoryPath);
			CheckFilePathIsNotDirectory(filePath);
		}

		public static void CheckDirectoryPathLength(string path)
		{
			// Null passes here; blank paths are rejected by CheckPathNullOrEmpty.
			if (path == null) 
				return;
				
			if (path.Length > MaxNumberDirectoryPathCharacters)
				throw new ArgumentException(Resources.PathTooLong);
		}

		public static void CheckFilePathLength(string path)
		{
			if (path == null) 
				return;
			if (path.Length > MaxNumberFilePathCharacters)
				throw new ArgumentException(Resources.PathTooLong);
		}

		public static void CheckPathCharacters(string path)
		{
			if (path == null) 
				return;
				
			const int numberSpecialCharacters = 8;
			const int numberFixedCharacters = 32;
			// The list is control codes 0 to 31 followed by the special characters below; ':' and
			// '\' are allowed, so full paths pass.
			var invalidPathChars = new char[numberFixedCharacters + numberSpecialCharacters];

			for (var i = 0; i < numberFixedCharacters; ++i)
				invalidPathChars[i] = (char) i;

			var specialCharacters = new char[numberSpecialCharacters] { '*', '?', '\"', '<', '>', '|', (char) 8, (char) 9 };
			for (var i = 0; i < specialCharacters.Length; ++i)
				invalidPathChars[i + numberFixedCharacters] = specialCharacters[i];

			if (path.IndexOfAny(invalidPathChars) >= 0)
				throw new ArgumentException(Resources.PathContainsInvalidCharacter);
		}

		public static void CheckDirectoryPathExists(string path)
		{
			CheckPathNullOrEmpty(path);
			if (!Directory.Exists(path))
				throw new DirectoryNotFoundException(String.Format(CultureInfo.CurrentCulture, 
					Resources.DirectoryNotFoundExceptionMessage + "\r\nInvalid directory: {0}", Path.GetDirectoryName(path)));
		}

		public static void CheckPathNullOrEmpty(string path)
		{
			// Whitespace-only paths are rejected too.
			if(String.IsNullOrWhiteSpace(path))
				throw new ArgumentException(Resources.FilePathNullOrEmpty);
		}

		public static void CheckFilePathIsNotDirectory(string filePath)
		{
			if (Directory.Exists(filePath))
				throw new ArgumentException(Resources.FilePathIsDirectory);
		}

		public static bool FileIsLocked(string filePath)
		{
			// A missing file counts as not locked.
			if (!File.Exists(filePath))
				return false;

			FileShare desiredFileShare;

			bool b;
			try
			{
				desiredFileShare = FileShare.Read; // Can we open it for reading only?
				// Sharing only for reading makes the open fail while another handle can write. Any
				// IOException counts as locked; other exceptions propagate.
				using (File.Open(filePath, FileMode.Open, FileAccess.Read, desiredFileShare))
				{
					return  false;
				}
			}
			catch (IOException)
			{
				b = true;
			}

			return b;
		}
	}
}
