/*
 * Upgrades a package. It logs the header and each database's validity, then for each upgradable
 * database in path order it optionally backs up the files, connects, and upgrades the wells one at
 * a time through WellUpgrader. A single Progress object carries state to the optional callback. A
 * false return from the callback marks the run cancelled, and work stops at the next database or
 * well check. Dispose releases the owned Log.
 */
using FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups;
using FENVITEC.IP.Database;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using FENVITEC.IP.API;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
	public class Upgrader : IDisposable
	{
		public void Dispose()
		{
			this.log.Dispose();
		}

		/// <summary>
		/// Passed together to SetThreadExecutionState, these flags keep the system awake during the
		/// upgrade; ES_CONTINUOUS alone clears that request.
		/// </summary>
		public const uint ES_CONTINUOUS = 0x80000000;
		public const uint ES_SYSTEM_REQUIRED = 0x00000001;
		[DllImport("kernel32.dll")]
		public static extern uint SetThreadExecutionState(uint esFlags);

		public Upgrader()
			: this(null, null)
		{
		}

		public Upgrader(Func<Progress, bool> reportProgress) : this(reportProgress, null)
		{
		}

		public Upgrader(string logFileName) : this(null, logFileName)
		{
		}

		/// <summary>
		/// A null callback means progress is never reported and the run cannot be cancelled. A null
		/// log file name discards the log rows.
		/// </summary>
		public Upgrader(Func<Progress, bool> reportProgress, string logFileName)
		{
			this.reportProgress = reportProgress;

			this.log = new Log(logFileName);
		}

		public void Upgrade(Package package)
		{
			SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
			try
			{
				this.log.UpgradeStarted();

				this.ReportDatabaseValidity(package.Databases);

				Progress progress = new Progress(package.Databases);

				if (package.Databases.Count > 0)
				{
					// Cancellation is checked before each database, so remaining databases are
					// skipped but the loop still runs to its end.
					foreach (var item in package.Databases.Where(d => d.IsUpgradable).OrderBy(d => d.Path))
					{
						if (!progress.IsCancelled)
						{
							this.UpgradeDatabase(item.Path, item.BackupFiles, item.SaveUpToDateWells, progress);
						}
					}

					if (progress.IsCancelled)
					{
						this.log.UpgradesCancelled();
					}
					else
					{
						this.log.UpgradesFinished();
					}
				}
				else
				{
					this.log.NoValidDatabases();
				}
			}
			finally
			{
				// The finally block restores normal sleep behaviour even when an exception
				// escapes.
				SetThreadExecutionState(ES_CONTINUOUS);
			}
		}

		private void ReportDatabaseValidity(IList<PackageDatabase> databases)
		{
			foreach (var database in databases.ToArray())
			{
				// Disabled entries are logged as disabled without checking their status on disk.
				if (database.IsEnabled)
				{
					switch (database.Status)
					{
						case PackageDatabaseState.NotFound:
							this.log.InvalidDatabasePath(database.Path);
							break;
						case PackageDatabaseState.NoWells:
							this.log.InvalidDatabaseContainsNoFiles(database.Path);
							break;
						case PackageDatabaseState.IsBackup:
							this.log.InvalidDatabaseIsBackup(database.Path);
							break;
						default:
							this.log.ValidDatabasePath(database.Path, database.BackupFiles);
							break;
					}
				}
				else
				{
					this.log.DisabledDatabase(database.Path);
				}
			}
		}

		private void UpgradeDatabase(string path, bool backupFiles, bool saveUpToDateWells, Progress progress)
		{
			progress.State = UpgradeState.Upgrading;
			// Setting the path resets the current progress to the connecting marker, so the first
			// report below shows connecting.
			progress.CurrentDatabasePath = path;

			this.log.DatabaseUpgradeStarted(path);

			// Backup files.
			if (backupFiles)
			{
				if (!this.BackupFiles(path, progress))
				{
					// A failed or cancelled backup skips this database without connecting to it.
					return;
				}
			}

			// Open database.
			this.ReportProgress(progress, DatabaseUpgradeAction.Upgrading);

			this.log.ConnectingToDatabase(path);
			using (var ipDatabase = new IPDatabase(path))
			{
				try
				{
					ipDatabase.ConnectToDatabase();

					this.log.DatabaseConnectionSuccessful(path);

					// The total is registered before any well runs, so the fraction starts at 0.
					progress.RegisterWellCount(ipDatabase.Wells.Count());
					this.ReportProgress(progress, DatabaseUpgradeAction.Upgrading);

					// Upgrade wells.
					foreach (var well in ipDatabase.Wells.ToArray())
					{
						if (!progress.IsCancelled)
						{
							this.UpgradeWell(ipDatabase, well, progress, saveUpToDateWells);
							well.Close();
						}
					}

					if (!progress.IsCancelled)
					{
						this.ReportProgress(progress, DatabaseUpgradeAction.Finished);

						this.log.DatabaseUpgradeFinished(path);
					}
				}
				catch (Exception exception)
				{
					progress.RecordDatabaseError(exception);
					this.ReportProgress(progress, DatabaseUpgradeAction.UpgradeFailed);

					this.log.DatabaseConnectionError(ipDatabase.Path, exception);
				}
			}
		}

		private bool BackupFiles(string path, Progress progress)
		{
			this.ReportProgress(progress, DatabaseUpgradeAction.BackingUp);
			Backup backup = new Backup(path, progress, this.ReportProgress);

			// The Backup writes its own log rows and reports progress through the same callback.
			// Any status other than Failed or Cancelled lets the upgrade go on.
			var status = backup.BackupFiles(this.log);
			switch(status)
			{
				case BackupCompletionStatus.Failed:
					this.ReportProgress(progress, DatabaseUpgradeAction.BackupFailed);
					return false;

				case BackupCompletionStatus.Cancelled:
					this.ReportProgress(progress, DatabaseUpgradeAction.BackupCancelled);
					return false;
			}

			return true;
		}

		private void UpgradeWell(IPDatabase ipDatabase, IWell well, Progress progress, bool saveUpToDateWells)
		{
			// The count is incremented before the well is upgraded, so the fraction counts wells
			// started.
			progress.Increment();
			WellUpgrader wellUpgrader = new WellUpgrader(ipDatabase, well, progress, this.log);
			wellUpgrader.Upgrade(saveUpToDateWells);

			this.ReportProgress(progress, DatabaseUpgradeAction.Upgrading);
		}

		/// <summary>
		/// When the callback returns false, the state becomes Cancelled and the action is
		/// rewritten: BackingUp becomes BackupCancelled, and anything else except BackupCancelled
		/// becomes Cancelled. The callback is then called once more so it sees the final action,
		/// and its second return value is ignored.
		/// </summary>
		private void ReportProgress(Progress progress, DatabaseUpgradeAction action)
		{
			progress.DatabaseAction = action;
			if (this.reportProgress != null && !this.reportProgress(progress))
			{
				progress.State = UpgradeState.Cancelled;
				if (progress.DatabaseAction == DatabaseUpgradeAction.BackingUp)
				{
					progress.DatabaseAction = DatabaseUpgradeAction.BackupCancelled;
				}
				else if (progress.DatabaseAction != DatabaseUpgradeAction.BackupCancelled)
				{
					progress.DatabaseAction = DatabaseUpgradeAction.Cancelled;
				}

				this.reportProgress(progress);
			}
		}

		private Func<Progress, bool> reportProgress;
		private Log log;
	}
}
