/*
 * Manages one list file in a fixed PreferredLists subfolder of an author directory. Which file
 * exists sets the mode: a .ptd file means Preferred, only a .bak means Project, and neither means
 * Undefined. SetAuthorPreferredTDMode moves between modes by creating, renaming or deleting these
 * files. An empty .bak marks Project mode with no saved list. A non-empty .bak keeps an earlier
 * list, so switching back to Preferred restores it by renaming. Reading and saving go through
 * BoreholeTDList using SerializationMode, Xml by default, and both work only on the .ptd file.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Callemex.Properties;
using System.Xml.Serialization;

namespace Callemex.PreferredTDList
{
	public class PreferredTDListFile : IPreferredTDListFile
	{
		#region Fields

		internal static readonly string _defaultDirectoryName = "PreferredLists";
		internal static readonly string _defaultFileNamePtd = "MyDefaultPreferredTDList.ptd";
		internal static readonly string _defaultFileNameBak = "MyDefaultPreferredTDList.ptd.bak";

		#endregion

		#region Public

		public string AuthorDirectoryPath { get; private set; }

		public string DirectoryPath { get; private set; }

		public string FilePathPtd { get; private set; }

		public string FilePathBak { get; private set; }

		public SerializingMode SerializationMode { get; set; }

		public PreferredTDListFile(string authorDirectoryPath)
		{
			// Null, empty and whitespace-only paths are rejected.
			if (authorDirectoryPath == null || authorDirectoryPath.Trim().Length == 0)
				throw new ArgumentException(Resources.CannotBeNullWhitespaceOrEmpty, "authorDirectoryPath");

			AuthorDirectoryPath = authorDirectoryPath;
			// An author directory "Work" yields "Work\PreferredLists\MyDefaultPreferredTDList.ptd"
			// and the matching .bak.
			DirectoryPath = Path.Combine(AuthorDirectoryPath, _defaultDirectoryName);
			FilePathPtd = Path.Combine(DirectoryPath, _defaultFileNamePtd);
			FilePathBak = Path.Combine(DirectoryPath, _defaultFileNameBak);
			SerializationMode = SerializingMode.Xml;
		}

		public PreferredTDMode AuthorPreferredTDMode
		{
			get
			{
				// The .ptd is checked first, so if both files exist the mode is Preferred.
				if (ExistsPtd)
					return PreferredTDMode.Preferred;

				if (ExistsBak)
					return PreferredTDMode.Project;

				return PreferredTDMode.Undefined;
			}
		}

		public void SetAuthorPreferredTDMode(PreferredTDMode desiredMode, Collection<BoreholeTDId> boreholeTDPairs, int lastBoreholeId, int lastTDId)
		{
			if (desiredMode == PreferredTDMode.Undefined)
				throw new InvalidOperationException(Resources.SettingAUthorsPreferredTDModeNotAllowed);

			var currentMode = AuthorPreferredTDMode;
			// When nothing needs to change, the pairs and ids passed in are ignored.
			if (desiredMode == currentMode)
				return;

			if (desiredMode == PreferredTDMode.Project)
			{
				if (currentMode == PreferredTDMode.Undefined)
				{
					CreateEmptyBak();
					return;
				}

				if (currentMode == PreferredTDMode.Preferred)
				{
					// Renaming, rather than deleting, keeps the list so a later switch back to
					// Preferred can restore it.
					RenamePtdToBak();
					return;
				}
			}
			else if (desiredMode == PreferredTDMode.Preferred)
			{
				if (currentMode == PreferredTDMode.Undefined)
				{
					CreatePreferredTDList(boreholeTDPairs, lastBoreholeId, lastTDId);
					return;
				}

				if (currentMode == PreferredTDMode.Project)
				{
					// A non-empty .bak is restored and the arguments are ignored; an empty one is
					// deleted and a new list is built from the arguments.
					if (!BakIsEmpty())
					{
						RenameBakToPtd();
						return;
					}

					DeleteBak();
					CreatePreferredTDList(boreholeTDPairs, lastBoreholeId, lastTDId);
				}
			}
		}

		public bool PreferredTDListExist()
		{
			// This is checked first, so an empty .bak means no list even if a .ptd also exists.
			if (ExistsBak && BakIsEmpty())
				return false;

			if (ExistsBak || ExistsPtd)
				return true;

			return false;

		}

		public BoreholeTDList PreferredTDList
		{
			get
			{
				// Throws unless the .ptd exists.
				if (AuthorPreferredTDMode != PreferredTDMode.Preferred)
					throw new InvalidOperationException(Resources.AuthorsPreferredTDModeMustBePreferred);

				return BoreholeTDList.Deserialize(SerializationMode, FilePathPtd);
			}
		}

		public bool SaveExistingPreferredTDList(BoreholeTDList boreholeTDList)
		{
			if (boreholeTDList == null)
				return false;
			// Only overwrites an existing .ptd and never creates one.
			if (!ExistsPtd)
				return false;

			boreholeTDList.Serialize(SerializationMode, FilePathPtd);
			return true;
		}

		#endregion

		#region Internal

		internal void CreatePreferredTDList(Collection<BoreholeTDId> boreholeTDPairs, int lastBoreholeId, int lastTDId)
		{
			if (!Directory.Exists(DirectoryPath))
				Directory.CreateDirectory(DirectoryPath);

			var btdl = new BoreholeTDList() { LastBoreholeId = lastBoreholeId, LastTDChartId = lastTDId };
			btdl.SetPairs(boreholeTDPairs);
			btdl.Serialize(SerializationMode, FilePathPtd);
		}

		internal bool ExistsPtd
		{
			get
			{
				if (!DirectoryExists)
					return false;

				return File.Exists(FilePathPtd);
			}
		}

		internal bool ExistsBak
		{
			get
			{
				if (!DirectoryExists)
					return false;

				return File.Exists(FilePathBak);
			}
		}

		internal void RenamePtdToBak()
		{
			if (!ExistsPtd)
				throw new InvalidOperationException(Resources.CannotRenamePtdFile);

			var fi = new FileInfo(FilePathPtd);
			// A zero-length .ptd becomes an empty .bak, so the result is Project mode with no
			// saved list.
			if (fi.Length == 0)
			{
				CreateEmptyBak();
				File.Delete(FilePathPtd);
				return;
			}

			// File.Move throws when the destination exists, so an old .bak is removed first.
			if (ExistsBak)
				File.Delete(FilePathBak);

			File.Move(FilePathPtd, FilePathBak);
		}

		internal void RenameBakToPtd()
		{
			if (!ExistsBak)
				throw new InvalidOperationException(Resources.CannotRenameBakFile);
			File.Move(FilePathBak, FilePathPtd);
		}

		internal bool DirectoryExists
		{
			get { return Directory.Exists(DirectoryPath); }
		}

		internal void DeleteBak()
		{
			if (ExistsBak)
				File.Delete(FilePathBak);
		}

		internal bool BakIsEmpty()
		{
			// Callers check ExistsBak before this, since a missing .bak throws.
			if (!ExistsBak)
				throw new InvalidOperationException(Resources.CannotDetermineIfBakIsEmpty);

			var fi = new FileInfo(FilePathBak);
			return fi.Length == 0;
		}

		internal void CreateEmptyBak()
		{
			DeleteBak();

			if (!DirectoryExists)
				Directory.CreateDirectory(DirectoryPath);

			// CreateText makes a zero-length file; Close releases the handle so the file can later
			// be renamed or deleted.
			File.CreateText(FilePathBak).Close();
		}
		#endregion
	}
}
