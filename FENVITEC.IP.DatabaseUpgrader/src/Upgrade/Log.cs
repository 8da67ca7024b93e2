/*
 * Writes an upgrade run's record as comma-separated rows with the columns Time, Action, Path,
 * Outcome, Error and Stack Trace, and echoes most events to the console through ConsoleHelper.
 * UpgradeStarted writes the header, and each later method adds one row or part of one. Backing up,
 * connecting and upgrading a well are split in two: a start method writes the first three columns
 * with no line break, and a matching outcome method must follow to finish that row. Calls for
 * different steps must therefore not interleave.
 */
using FENVITEC.IP.DatabaseUpgrader.CommandLine;
using System;
using System.IO;
using System.Reflection;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
	public class Log : IDisposable
	{
		private TextWriter writer;

		/// <summary>
		/// A null fileName sends every log row to TextWriter.Null, so only the console output
		/// remains. FileMode.Create replaces any existing file. If the file cannot be opened, the
		/// error is shown on the console and the exception still reaches the caller.
		/// </summary>
		public Log(string fileName)
		{
			this.FileName = fileName;

			try
			{
				if (this.FileName != null)
				{
					Stream fileStream = new FileStream(this.FileName, FileMode.Create, FileAccess.ReadWrite,
						FileShare.Read);
					this.writer = new StreamWriter(fileStream);
					(this.writer as StreamWriter).AutoFlush = true;
				}
				else
				{
					this.writer = TextWriter.Null;
				}
			}
			catch (Exception exception)
			{
				ConsoleHelper.WriteError("Error creating log file", exception);
				ConsoleHelper.WriteLine();
				throw;
			}
		}

		public string FileName { get; private set; }

		public void Dispose()
		{
			if (this.writer != null)
			{
				this.writer.Dispose();
				// Clearing the field makes a second Dispose call do nothing.
				this.writer = null;
			}
		}

		public void UpgradeStarted()
		{
			Assembly version = Assembly.GetAssembly(this.GetType());
			this.writer.WriteLine("{0} (v{1})", Constants.ApplicationName, version.GetName().Version);
			this.writer.WriteLine("");
			// Column header for the comma-separated rows that follow.
			this.writer.WriteLine("Time,Action,Path,Outcome,Error,Stack Trace");
			this.writer.WriteLine();
		}

		public void UpgradesFinished()
		{
			this.writer.WriteLine();
			this.writer.WriteLine("{0},All upgrades finished", GetTimeStamp());
			ConsoleHelper.WriteLine();
			ConsoleHelper.WriteInfo("All upgrades finished");
		}

		public void UpgradesCancelled()
		{
			this.writer.WriteLine();
			this.writer.WriteLine("{0},Upgrades cancelled", GetTimeStamp());
		}

		public void NoValidDatabases()
		{
			this.writer.WriteLine("{0},No valid databases to upgrade", GetTimeStamp());
			ConsoleHelper.WriteInfo("No valid databases to upgrade");
		}

		public void ValidDatabasePath(string path, bool backupFiles)
		{
			// The path is argument 0 and the timestamp argument 1, so the format swaps them to put
			// Time in the first column; the other row methods use the same ordering.
			this.writer.WriteLine("{1},Validating database,{0},Valid,-,-", path, GetTimeStamp());
			ConsoleHelper.Write("  {0}, Backup = {1}", path, backupFiles.ToString().ToLower());
		}

		public void InvalidDatabaseContainsNoFiles(string path)
		{
			this.writer.WriteLine("{1},Validating database,{0},Invalid,No well files,-", path, GetTimeStamp());
			ConsoleHelper.WriteError("  No well files: {0}", path);
		}

		public void InvalidDatabasePath(string path)
		{
			this.writer.WriteLine("{1},Validating database,{0},Invalid,Path not found,-", path, GetTimeStamp());
			ConsoleHelper.WriteError("  Not found: {0}", path);
		}

		public void InvalidDatabaseIsBackup(string path)
		{
			this.writer.WriteLine("{1},Validating database,{0},Invalid,Is a backup from a previous upgrade,-", path,
				GetTimeStamp());
			ConsoleHelper.WriteError("  Is a backup folder: {0}", path);
		}

		public void DisabledDatabase(string path)
		{
			this.writer.WriteLine("{1},Validating database,{0},Disabled,-,-", path, GetTimeStamp());
			ConsoleHelper.WriteInfo("  Disabled: {0}", path);
		}

		public void DatabaseUpgradeStarted(string path)
		{
			this.writer.WriteLine();
			this.writer.WriteLine("{1},Upgrading database,{0},-,-,-", path, GetTimeStamp());
			ConsoleHelper.WriteLine();
			ConsoleHelper.WriteInfo("Upgrading: {0}", path);
		}

		public void DatabaseUpgradeFinished(string path)
		{
			this.writer.WriteLine("{1},Upgrading database,{0},Done,-,-", path, GetTimeStamp());
			ConsoleHelper.WriteInfo("Finished", path);
		}

		public void BackupStarted(string path)
		{
			// Ends with a comma and no newline. BackupComplete, or BackupError with partialLine
			// true, supplies the Outcome, Error and Stack Trace columns.
			this.writer.Write("{1},Backing up,{0},", path, GetTimeStamp());
			ConsoleHelper.Write("  Backing up");
		}

		/// <summary>
		/// partialLine tells whether BackupStarted already wrote Time, Action and Path. When it did
		/// not, a full row is written with an empty Path column.
		/// </summary>
		public void BackupError(Exception exception, bool partialLine)
		{
			if (partialLine)
			{
				// Message and stack trace are wrapped in double quotes so that commas inside them
				// stay in one column.
				this.writer.WriteLine("Error,\"{0}\",\"{1}\"", exception.Message, GetStackTrace(exception));
			}
			else
			{
				this.writer.WriteLine("{0},Backing up,,Error,\"{1}\",\"{2}\"", GetTimeStamp(), exception.Message,
					GetStackTrace(exception));
			}

			ConsoleHelper.WriteError("  Error during backup", exception);
		}

		public void BackupComplete(string path)
		{
			this.writer.WriteLine("Done,-,-");
		}

		public void ConnectingToDatabase(string path)
		{
			// Finished by DatabaseConnectionSuccessful or DatabaseConnectionError.
			this.writer.Write("{1},Connecting to database,{0},", path, GetTimeStamp());
			ConsoleHelper.Write("  Connecting");
		}

		public void DatabaseConnectionError(string path, Exception exception)
		{
			this.writer.WriteLine("Error,\"{0}\",\"{1}\"", exception.Message, GetStackTrace(exception));
			ConsoleHelper.WriteError("  Error connecting to database", exception);
		}

		public void DatabaseConnectionSuccessful(string path)
		{
			this.writer.WriteLine("Done,-,-");
		}

		public void WellUpgradeStarted(string path, int wellNumber, string wellName)
		{
			// The Path column holds the well number and name, not the database path. The row is
			// finished by WellUpgradeComplete, WellUpToDate, ErrorLockingWell, ErrorLoadingWell or
			// ErrorSavingWell.
			this.writer.Write("{2},Upgrading well,{0} - {1},", wellNumber, wellName, GetTimeStamp());
			ConsoleHelper.Write("  Upgrading well {0} - {1}", wellNumber, wellName);
		}

		public void WellUpgradeComplete(string path, int wellNumber, string wellName)
		{
			this.writer.WriteLine("Done,-,-");
		}

		public void WellUpToDate(string path, int wellNumber, string wellName)
		{
			this.writer.WriteLine("Up to date,-,-");
		}

		public void ErrorLockingWell(string path, int wellNumber, string wellName, Exception exception)
		{
			this.writer.WriteLine("Error locking well,\"{0}\",\"{1}\"", exception.Message, GetStackTrace(exception));
			ConsoleHelper.WriteError("    Error locking well {0} - {1}", exception, wellNumber, wellName);
		}

		public void ErrorLoadingWell(string path, int wellNumber, string wellName, Exception exception)
		{
			this.writer.WriteLine("Error loading well,\"{0}\",\"{1}\"", exception.Message, GetStackTrace(exception));
			ConsoleHelper.WriteError("    Error loading well {0} - {1}", exception, wellNumber, wellName);
		}

		public void ErrorSavingWell(string path, int wellNumber, string wellName, Exception exception)
		{
			this.writer.WriteLine("Error saving well,\"{0}\",\"{1}\"", exception.Message, GetStackTrace(exception));
			ConsoleHelper.WriteError("    Error saving well {0} - {1}", exception, wellNumber, wellName);
		}

		private string GetTimeStamp()
		{
			// Local time with the day unpadded, the current culture's abbreviated month name and a
			// 24-hour clock.
			return DateTime.Now.ToString("d MMM yyyy H:mm:ss");
		}

		/// <summary>
		/// An exception that was never thrown has no stack trace, so this returns null and the
		/// quoted field is left empty. Trim drops the surrounding whitespace.
		/// </summary>
		private string GetStackTrace(Exception exception)
		{
			if (!string.IsNullOrEmpty(exception.StackTrace))
			{
				return exception.StackTrace.Trim();
			}

			return null;
		}
	}
}
