/*
 * Copies a folder tree into a new backup folder created inside that same folder, then checks the
 * copy with BackupChecker. Results go to an optional Log and an optional Progress. Folders whose
 * names match the backup naming pattern are never copied, so earlier backups are left out.
 * Cancellation on the Progress is checked before each folder and file, and a cancelled run returns
 * Cancelled without checking. Any exception during copying or checking is recorded and turns into
 * Failed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups
{
  public class Backup
  {
    /// <summary>
    /// Matches names built by GetBackupPath. The pattern is not anchored, so a name that ends with
    /// a " - 1" suffix also matches.
    /// </summary>
    private const string backupFolderRegexPattern = @"\d{1,}\.\d{1,} Upgrade Backup \d{1,2} \w{3,} \d{4}";

    private Version version;

    private Progress progress;
    private Action<Progress, DatabaseUpgradeAction> reportProgress;

    public Backup(string sourcePath)
    {
      var executingAssembly = System.Reflection.Assembly.GetAssembly(GetType());
      // Only Major and Minor of this assembly's version go into the folder name.
      this.version = executingAssembly.GetName().Version;
      this.SourcePath = sourcePath;
    }

    public Backup(string sourcePath, Progress progress, Action<Progress, DatabaseUpgradeAction> reportProgress)
      : this(sourcePath)
    {
      this.progress = progress;
      this.reportProgress = reportProgress;
    }

    public string SourcePath { get; private set; }

    private string backupPath;
    /// <summary>
    /// Computed on first read and then cached. Without the cache, once the folder exists, the
    /// Directory.Exists loop would pick a new suffixed name on every read.
    /// </summary>
    public string BackupPath
    {
      get
      {
        if (backupPath == null)
          backupPath = GetBackupPath(SourcePath);

        return backupPath;
      }
    }

    public BackupCompletionStatus BackupFiles()
    {
      return BackupFiles(null);
    }

    public BackupCompletionStatus BackupFiles(Log log)
    {
      try
      {
        if (log != null)
          log.BackupStarted(SourcePath);

        // The backup folder sits inside the source, so it is passed as the ignore path to stop it
        // being copied into itself.
        BackupFiles(SourcePath, BackupPath, BackupPath);
        RefreshProgress();

        // Checking is skipped when cancelled, because a partial copy would only produce mismatch
        // errors.
        if ((progress == null) || (!progress.IsCancelled))
          return CheckBackup(log);
        else
          return BackupCompletionStatus.Cancelled;
      }
      catch (Exception ex)
      {
        if (progress != null)
          progress.RecordBackupError(ex);

        if (log != null)
          log.BackupError(ex, true);

        return BackupCompletionStatus.Failed;
      }
    }

    private void RefreshProgress()
    {
      if ((reportProgress != null) && (progress != null))
        reportProgress(progress, progress.DatabaseAction);
    }

    private BackupCompletionStatus CheckBackup(Log log)
    {
      BackupChecker checker = new BackupChecker();
      var errors = checker.Check(SourcePath, BackupPath);

      if (errors.Count() == 0)
      {
        if (log != null)
          log.BackupComplete(SourcePath);

        return BackupCompletionStatus.Successful;
      }
      else
      {
        // The counter makes only the first error go to the log with true; every later error goes
        // with false.
        int i = 0;
        foreach (Exception ex in errors)
        {
          if (progress != null)
            progress.RecordBackupError(ex);

          if (log != null)
            log.BackupError(ex, i == 0);

          i++;
        }

        return BackupCompletionStatus.Failed;
      }
    }

    private void BackupFiles(string sourcePath, string backupPath, string ignorePath)
    {
      if ((progress == null) || (!progress.IsCancelled))
      {
        // Checks the folder's own name, so older backups nested anywhere in the tree are skipped
        // along with their contents.
        if (!IsBackupFolderPath(sourcePath))
        {
          if (!Directory.Exists(backupPath))
            Directory.CreateDirectory(backupPath);

          // These are default options: no thread limit and no cancellation token. Cancellation is
          // checked by hand inside each loop body.
          ParallelOptions options = new ParallelOptions();

          var files = Directory.EnumerateFiles(sourcePath, "*.*", SearchOption.TopDirectoryOnly);

          Parallel.ForEach(
            files, options,
            (file) =>
            {
              RefreshProgress();
              if (!IgnoreFile(file))
              {
                if ((progress == null) || (!progress.IsCancelled))
                {
                  string newFileName = Path.Combine(backupPath, Path.GetFileName(file));
                  File.Copy(file, newFileName);
                }
              }
            }
          );

          // Subfolders start only after every file at this level has been copied. Each subfolder
          // recurses on its own thread, with its own target folder.
          var folders = Directory.EnumerateDirectories(sourcePath);

          Parallel.ForEach(
            folders, options,
            (folder) =>
            {
              if (!IgnoreFolder(folder, ignorePath))
              {
                if ((progress == null) || (!progress.IsCancelled))
                {
                  string newFolderName = Path.Combine(backupPath, Path.GetFileName(folder));
                  BackupFiles(folder, newFolderName, ignorePath);
                }
              }
            }
          );
        }
      }
    }

    private bool IgnoreFile(string fileName)
    {
      return false;
    }

    private bool IgnoreFolder(string path, string ignorePath)
    {
      // This is an exact string comparison. It works because the folder paths from
      // EnumerateDirectories and the backup path both start from the same sourcePath string.
      if (path == ignorePath)
        return true;

      return false;
    }

    private string GetBackupPath(string sourcePath)
    {
      string path = GetBackupPath(sourcePath, null);

      int i = 1;
      // Example: if "3.2 Upgrade Backup <date>" already exists, it tries " - 1", then " - 2",
      // until it finds an unused name.
      while (Directory.Exists(path))
      {
        path = GetBackupPath(sourcePath, string.Format(" - {0}", i));
        i++;
      }

      return path;
    }

    private string GetBackupPath(string sourcePath, string suffix)
    {
      // When the suffix is null, Format inserts nothing. The date uses the current culture's month
      // abbreviation.
      return Path.Combine(sourcePath, string.Format("{0}.{1} Upgrade Backup {2:d MMM yyyy}{3}", version.Major, version.Minor, DateTime.Now, suffix)).Trim();
    }

    public static bool IsBackupFolderPath(string path)
    {
      var info = new DirectoryInfo(path);
      string folderName = info.Name;

      return Regex.IsMatch(folderName, backupFolderRegexPattern, RegexOptions.IgnoreCase);
    }
  }
}
