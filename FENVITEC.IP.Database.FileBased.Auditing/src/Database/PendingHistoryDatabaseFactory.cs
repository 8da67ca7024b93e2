/*
 * Shares one reference-counted PendingHistoryDatabase per file name through static state. Create
 * opens or reuses the database, creates its folder if needed, and prunes stale history and vacuums
 * unless the file is the one handled last. Remove clears the logger's pending rows, drops one
 * reference, and at zero disposes the database and tries to delete its file.
 */
using FENVITEC.IP.Database.Auditing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FENVITEC.IP.Database.FileBased.Auditing.Database
{
	internal static class PendingHistoryDatabaseFactory
	{
		private static string _previousFileName = null;

		private class ReferenceCountedDatabase
		{
			public int Count;
			public PendingHistoryDatabase Database;
		}

		private static Dictionary<string, ReferenceCountedDatabase> _databases = new Dictionary<string, ReferenceCountedDatabase>();

		public static PendingHistoryDatabase Create(string fileName)
		{
			if (!Directory.Exists(Path.GetDirectoryName(fileName)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			}
			if (!_databases.TryGetValue(fileName, out ReferenceCountedDatabase database))
			{
				database = _databases[fileName] = new ReferenceCountedDatabase { Count = 1, Database = new PendingHistoryDatabase(fileName) };
			}
			else
			{
				database.Count++;
			}
			// Only the most recent file name is remembered, so switching back and forth between
			// two files prunes and vacuums on every switch.
			if (_previousFileName != null && _previousFileName.ToLower() == fileName.ToLower())
			{
				return database.Database;
			}

			database.Database.RemoveStaleHistory();
			database.Database.Vacuum();

			_previousFileName = fileName;

			return database.Database;
		}

		private static void TryDeleteFile(string fileName)
		{
			try
			{
				File.Delete(fileName);
			}
			catch (IOException)
			{
			}
		}

		public static void Remove(PendingHistoryDatabase pendingHistoryDatabase, IAuditLogger logger)
		{
			// A database not held here is left untouched; otherwise the logger's rows are removed
			// before the count drops.
			var kvp = _databases.FirstOrDefault(i => i.Value.Database == pendingHistoryDatabase);
			if (kvp.Value == null) return;
			kvp.Value.Database.RemovePendingHistory(logger, true);
			if (kvp.Key == null) return;
			kvp.Value.Count--;
			if (kvp.Value.Count == 0)
			{
				kvp.Value.Database.Dispose();

				_databases.Remove(kvp.Key);
				TryDeleteFile(pendingHistoryDatabase.FileName);
			}
		}
	}
}
