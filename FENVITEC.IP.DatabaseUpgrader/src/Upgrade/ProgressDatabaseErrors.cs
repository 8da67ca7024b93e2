/*
 * Collects one database's backup, connection and per-well exceptions in thread-safe collections.
 * Well names are kept beside the well errors under the same well number.
 */
using System;
using System.Collections.Concurrent;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
	public class ProgressDatabaseErrors
	{
		public ProgressDatabaseErrors()
		{
			this.BackupErrors = new ConcurrentBag<Exception>();
			this.DatabaseErrors = new ConcurrentBag<Exception>();
			this.WellNames = new ConcurrentDictionary<int, string>();
			this.WellErrors = new ConcurrentDictionary<int, Exception>();
		}

		public ConcurrentBag<Exception> BackupErrors { get; private set; }

		public ConcurrentBag<Exception> DatabaseErrors { get; private set; }

		public ConcurrentDictionary<int, string> WellNames { get; private set; }

		public ConcurrentDictionary<int, Exception> WellErrors { get; private set; }

		public int TotalCount
		{
			get
			{
				// Null entries in WellErrors are not counted, so one backup error plus the well
				// errors {null, exception} gives 2.
				int result = this.BackupErrors.Count + this.DatabaseErrors.Count;

				foreach (var exception in this.WellErrors.Values)
				{
					if (exception != null)
					{
						result++;
					}
				}

				return result;
			}
		}
	}
}
