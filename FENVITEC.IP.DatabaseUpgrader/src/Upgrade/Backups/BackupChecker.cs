/*
 * Checks that a backup folder matches its source tree. It lists the source files, leaving out
 * backup folders, and lists every backup file. If the counts differ, it reports one error.
 * Otherwise it pairs each source file with the backup file at the same relative path and compares
 * length and UTC last-write time. Checks run in parallel, so errors are gathered in a thread-safe
 * bag. An empty result means the backup matched.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups
{
  public class BackupChecker
  {
    private const string ignoreNothing = "###";

    private Progress progress;
    private Action<Progress, DatabaseUpgradeAction> reportProgress;

    public BackupChecker() { }

    public BackupChecker(Progress progress, Action<Progress, DatabaseUpgradeAction> reportProgress)
    {
      this.progress = progress;
      this.reportProgress = reportProgress;
    }

    public IEnumerable<Exception> Check(string sourcePath, string backupPath)
    {
      ConcurrentBag<Exception> errors = new ConcurrentBag<Exception>();

      if (!Directory.Exists(sourcePath))
        errors.Add(new BackupCheckerException("Source path \"{0}\" does not exist.", sourcePath));

      if (!Directory.Exists(backupPath))
        errors.Add(new BackupCheckerException("Backup path \"{0}\" does not exist.", backupPath));

      // When either folder is missing, only the missing-path errors are returned and no files are
      // compared.
      if (Directory.Exists(sourcePath) && Directory.Exists(backupPath))
      {
        FileInfo[] sourceFiles = null;
        FileInfo[] backupFiles = null;

        // Both listings finish before Invoke returns, so the arrays are set before the comparisons
        // below read them.
        Parallel.Invoke(
          () => sourceFiles = GetFiles(sourcePath, true),
          () => backupFiles = GetFiles(backupPath, false)
        );

        // A count mismatch ends the check with that single error. No per-file errors are produced.
        if (sourceFiles.Length != backupFiles.Length)
          errors.Add(new BackupCheckerException("Backup should contain {0} files, but actually contains {1}.", sourceFiles.Length, backupFiles.Length));
        else
        {
          var options = new ParallelOptions();

          Parallel.ForEach(
            sourceFiles, options,
            (sourceFile) => CheckFile(sourcePath, backupPath, errors, backupFiles, sourceFile)
          );
        }
      }

      return errors;
    }

    private void CheckFile(string sourcePath, string backupPath, ConcurrentBag<Exception> errors, FileInfo[] backupFiles, FileInfo sourceFile)
    {
      RefreshProgress();

      if ((progress == null) || (!progress.IsCancelled))
      {
        // Every source file scans the whole backup list, comparing paths relative to their own
        // roots. For example, source root\a\b.txt pairs with backup root\a\b.txt.
        var backupFile = backupFiles.Where(
          (b) => StripRootPathFromFileName(b, backupPath) == StripRootPathFromFileName(sourceFile, sourcePath)
        ).FirstOrDefault();

        if (backupFile != null)
        {
          if (sourceFile.Length != backupFile.Length)
            errors.Add(new BackupCheckerException("Backup of file \"{0}\" should be {1} bytes long, but is actually {2} bytes.", sourceFile.Name, sourceFile.Length, backupFile.Length));

          // Timestamps must be exactly equal; no tolerance is allowed.
          if (sourceFile.LastWriteTimeUtc != backupFile.LastWriteTimeUtc)
            errors.Add(new BackupCheckerException("Backup of file \"{0}\" should be time stamped {1:d MMM yyyy H:mm:ss}, but is actually {2:d MMM yyyy H:mm:ss}.", sourceFile.Name, sourceFile.LastWriteTimeUtc, backupFile.LastWriteTimeUtc));
        }
        else
          errors.Add(new BackupCheckerException("Backup does not include the file \"{0}\".", StripRootPathFromFileName(sourceFile, sourcePath)));
      }
    }

    private void RefreshProgress()
    {
      if ((reportProgress != null) && (progress != null))
        reportProgress(progress, progress.DatabaseAction);
    }

    public static string StripRootPathFromFileName(FileInfo file, string rootPath)
    {
      return StripRootPathFromFileName(file.FullName, rootPath);
    }

    /// <summary>
    /// Example: rootPath "C:\Data" becomes "C:\Data\", so "C:\Data\a\b.txt" gives "a\b.txt".
    /// Replace is case-sensitive and removes every occurrence of the root text, not just the
    /// leading one.
    /// </summary>
    public static string StripRootPathFromFileName(string fileName, string rootPath)
    {
      if (!(rootPath.EndsWith(Path.DirectorySeparatorChar.ToString())))
        rootPath += Path.DirectorySeparatorChar;

      return fileName.Replace(rootPath, null);
    }

    private FileInfo[] GetFiles(string path, bool excludeBackupFolders)
    {
      var directory = new DirectoryInfo(path);
      IEnumerable<FileInfo> files = directory.GetFiles("*.*", SearchOption.AllDirectories);

      // Only the source side leaves out backup folders. The backup side lists everything, so the
      // two counts can be compared directly.
      if (excludeBackupFolders)
      {
        // Collects every folder below the root, including those that hold only subfolders.
        var folders = directory.GetDirectories("*", SearchOption.AllDirectories).Select((d) => d.FullName);
        var backupFolders = folders.Where((f) => Backup.IsBackupFolderPath(f));

        files = files.Where((f) =>
          !backupFolders.Any((bf) =>
            f.FullName.StartsWith(bf)
          )
        );
      }

      return files.ToArray();
    }
  }
}
