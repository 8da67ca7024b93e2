/*
 * State shared between the upgrader and its progress callback. It holds well totals and processed
 * counts per database keyed by path, fractions for the current database and for the whole run, the
 * current action and state, and exceptions grouped by database. CurrentDatabasePath selects which
 * entries the progress and error methods update, so it must be set before they are called.
 */
using FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
	public class Progress
	{
		/// <summary>
		/// Equals double.MinValue. It marks a database whose well count is not yet known, for
		/// example while connecting.
		/// </summary>
		public const double ConnectingProgress = -1.7976931348623157E+308;

		private ConcurrentDictionary<string, int> wellCounts = new ConcurrentDictionary<string, int>();
		private ConcurrentDictionary<string, int> wellProgress = new ConcurrentDictionary<string, int>();
		private ConcurrentDictionary<string, ProgressDatabaseErrors> databaseErrors =
			new ConcurrentDictionary<string, ProgressDatabaseErrors>();

		private string currentDatabasePath;
		private double overallProgress;
		private double currentDatabaseProgress = ConnectingProgress;

		public Progress(IList<PackageDatabase> databases)
		{
			// Only upgradable databases get entries, so the overall fraction is shared among just
			// those.
			foreach (var item in databases.Where(d => d.IsUpgradable))
			{
				this.wellCounts.TryAdd(item.Path, 0);
				this.wellProgress.TryAdd(item.Path, 0);
			}
		}


		public UpgradeState State { get; set; }

		public DatabaseUpgradeAction DatabaseAction { get; set; }

		public string CurrentDatabasePath
		{
			get
			{
				return this.currentDatabasePath;
			}

			set
			{
				this.currentDatabasePath = value;
				// Switching databases resets the current fraction to the connecting marker until
				// RegisterWellCount runs.
				this.currentDatabaseProgress = ConnectingProgress;
			}
		}

		public double CurrentDatabaseProgress
		{
			get
			{
				return this.currentDatabaseProgress;
			}
		}

		public double OverallProgress
		{
			get
			{
				return this.overallProgress;
			}
		}

		public bool IsCancelled
		{
			get
			{
				return this.State == UpgradeState.Cancelled;
			}
		}

		// Progress routines

		public void RegisterWellCount(int count)
		{
			if (!string.IsNullOrEmpty(this.CurrentDatabasePath))
			{
				this.wellCounts[this.CurrentDatabasePath] = count;
				// With the total known, the current fraction starts at 0 instead of the connecting
				// marker.
				this.currentDatabaseProgress = 0;
			}
		}

		public void Increment()
		{
			if (!string.IsNullOrEmpty(this.CurrentDatabasePath))
			{
				this.wellProgress[this.CurrentDatabasePath] = this.wellProgress.GetOrAdd(this.CurrentDatabasePath, 0) + 1;
				this.currentDatabaseProgress = this.CalculateCurrentDatabaseProgress();
				this.overallProgress = this.CalculateOverallProgress();
			}
		}

		private double CalculateCurrentDatabaseProgress()
		{
			if (this.wellCounts[this.CurrentDatabasePath] != 0)
			{
				// For example, 3 of 12 wells gives 0.25.
				return (double)this.wellProgress[this.CurrentDatabasePath] / this.wellCounts[this.CurrentDatabasePath];
			}
			else
			{
				return ConnectingProgress;
			}
		}

		private double CalculateOverallProgress()
		{
			// Every tracked database weighs the same, and databases without a registered count add
			// nothing. With two databases at 10 of 10 and 5 of 20 wells, the result is 0.5 + 0.125
			// = 0.625.
			double databaseFraction = 1.0 / this.wellCounts.Count;
			double calculatedOverallProgress = 0.0;
			foreach (var item in this.wellCounts)
			{
				if (item.Value != 0)
				{
					double databaseProgress = (double)this.wellProgress[item.Key] / item.Value;
					calculatedOverallProgress += databaseProgress * databaseFraction;
				}
			}

			return calculatedOverallProgress;
		}

		// Error handling

		public void RecordBackupError(Exception exception)
		{
			this.GetErrorsForCurrentDatabase().BackupErrors.Add(exception);
		}

		public void RecordDatabaseError(Exception exception)
		{
			this.GetErrorsForCurrentDatabase().DatabaseErrors.Add(exception);
		}

		public void RecordWellError(int wellNumber, string wellName, Exception exception)
		{
			// Both maps are keyed by well number, so a second error for the same well replaces the
			// first.
			this.GetErrorsForCurrentDatabase().WellNames[wellNumber] = wellName;
			this.GetErrorsForCurrentDatabase().WellErrors[wellNumber] = exception;
		}

		public ProgressDatabaseErrors GetErrorsForCurrentDatabase()
		{
			// GetOrAdd creates a database's error set on first use. ConcurrentDictionary rejects a
			// null key, so a current path must be set first.
			return this.databaseErrors.GetOrAdd(this.currentDatabasePath, new ProgressDatabaseErrors());
		}
	}
}
