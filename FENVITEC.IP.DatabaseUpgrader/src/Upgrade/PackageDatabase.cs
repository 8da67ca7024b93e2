/*
 * One database entry of a package, stored as XML attributes. Its Status is recomputed from the
 * file system on every read, and IsUpgradable is true only for enabled entries whose status is
 * Valid.
 */
using FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
	public class PackageDatabase
	{
		public const bool DefaultBackupState = true;
		public const bool DefaultSaveUpToDateWells = false;

		/// <summary>
		/// XmlSerializer uses this constructor, so IsEnabled is true whenever the attribute is
		/// absent.
		/// </summary>
		public PackageDatabase()
		{
			this.IsEnabled = true;
		}

		/// <summary>
		/// Backup on and saving of up-to-date wells off.
		/// </summary>
		public PackageDatabase(string path)
			: this(path, true, false)
		{
		}

		public PackageDatabase(string path, bool backupFiles, bool saveUpToDateWells = false)
			: this()
		{
			this.Path = path;
			this.BackupFiles = backupFiles;
			this.SaveUpToDateWells = saveUpToDateWells;
		}


		[XmlAttribute]
		public string Path { get; set; }


		[XmlAttribute]
		public bool BackupFiles { get; set; }


		[XmlAttribute]
		public bool IsEnabled { get; set; }


		[XmlAttribute]
		public bool SaveUpToDateWells { get; set; }

		public bool IsUpgradable
		{
			get
			{
				return this.IsEnabled && this.Status == PackageDatabaseState.Valid;
			}
		}

		/// <summary>
		/// Checks run in this order: a missing directory is NotFound, and a backup folder is
		/// IsBackup even if it holds well files. Otherwise, at least one top-level file matching
		/// IPDBWell????.dat, where each ? matches one character, makes it Valid. Every read touches
		/// the disk.
		/// </summary>
		public PackageDatabaseState Status
		{
			get
			{
				if (Directory.Exists(this.Path))
				{
					if (Backup.IsBackupFolderPath(this.Path))
					{
						return PackageDatabaseState.IsBackup;
					}

					var files = Directory.EnumerateFiles(this.Path, "IPDBWell????.dat", SearchOption.TopDirectoryOnly);
					if (files.Count() == 0)
					{
						return PackageDatabaseState.NoWells;
					}

					// Valid if database path exists and contains IPDBWell????.dat files.
					return PackageDatabaseState.Valid;
				}
				else
				{
					// Database path does no exist.
					return PackageDatabaseState.NotFound;
				}
			}
		}

		public bool IsSame(PackageDatabase item)
		{
			// Path comparison ignores case. IsEnabled and SaveUpToDateWells are not compared.
			var result = this.Path.Equals(item.Path, System.StringComparison.CurrentCultureIgnoreCase);
			result = result && this.BackupFiles == item.BackupFiles;

			return result;
		}

		public override string ToString()
		{
			return string.Format("{0}, Backup={1}", this.Path, this.BackupFiles);
		}

		internal void AppendHashString(StringBuilder builder)
		{
			// Values are appended with no separators and booleans as True or False, so a path Db
			// with backup on, enabled and no saving gives DbTrueTrueFalse.
			builder.Append(this.Path);
			builder.Append(this.BackupFiles);
			builder.Append(this.IsEnabled);
			builder.Append(this.SaveUpToDateWells);
		}
	}
}
