/*
 * Backs up databases by copying each database folder into its own subfolder of one backup
 * location. BackupThread and IsDestinationValid override hooks of the base BackupManager and share
 * its BackupStatus, Progress, Log and IsCancelled state. Databases are copied in list order, and a
 * cancel stops the run after the current copy. Subfolder names are kept unique within a run.
 */
using FENVITEC.IP.DatabaseUpgrader.UI;
using FENVITEC.IP.DatabaseUpgrader.UI.Errors;
using FENVITEC.IP.Utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups
{
    class DirectoryCopyBackupManager : BackupManager
    {
        public List<IPDatabase> Databases { get; private set; }

        internal string BackupLocation { get; private set; }

        /// <summary>
        /// Names taken in the current run, compared ignoring case, so "Wells" and "WELLS" collide
        /// and the second one gets a suffix.
        /// </summary>
        private readonly HashSet<string> usedFolderNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public DirectoryCopyBackupManager(List<IPDatabase> databases) : base()
        {
            Databases = databases;
        }

        protected override void BackupThread()
        {
            // The loop runs over a copied array, so changes to the Databases list during the run
            // do not break the enumeration.
            IPDatabase[] array = Databases.ToArray();
            // Clears names from an earlier run so suffix numbering starts afresh.
            usedFolderNames.Clear();

            foreach (IPDatabase database in array)
            {
                BackupDatabase(database);

                // Checked only after each database, so a cancel takes effect once the current copy
                // finishes; returning here leaves BackupStatus as it is.
                if (IsCancelled)
                {
                    return;
                }
            }

            // A Failed status set earlier in the run is kept and not overwritten with Successful.
            if (BackupStatus != BackupState.Failed)
            {
                BackupStatus = BackupState.Successful;
            }
        }

        protected override bool IsDestinationValid()
        {
            if (Directory.Exists(BackupLocation))
            {
                if (Utilities.DirectoryHasContents(BackupLocation))
                {
                    DxMessageBox box = new DxMessageBox
                    {
                        Title = "Database Backup",
                        MessageLevel = MessageLevel.Warning,
                        Caption = BackupLocation + " is not empty",
                        Message = "Backup location " + BackupLocation + " already exists and is not empty. Do you want to delete all existing contents?",
                        RightButtonType = ContinueButtonType.ContinueCancel
                    };

                    // A declined prompt both returns false and marks the backup Cancelled rather
                    // than Failed.
                    bool result = box.Open();
                    if (!result)
                    {
                        BackupStatus = BackupState.Cancelled;
                    }
                    return result;
                }

                return true;
            }
            else
            {
                return CreateDirectory(BackupLocation);
            }
        }

        private void BackupDatabase(IPDatabase database)
        {
            Progress.CurrentDatabaseName = database.Path;
            Progress.EstimatedTimeRemainingVisable = false;

            // The backup folder takes the database folder's last name; a numeric suffix is added
            // when that name was already used in this run.
            string baseName = Path.GetFileName(database.Path);
            string folderName = baseName;
            // Add returns false for a taken name, so the loop tries _2, _3 and so on; e.g.
            // C:\A\Wells and D:\B\Wells back up to Wells and Wells_2.
            for (int i = 2; !usedFolderNames.Add(folderName); i++)
            {
                folderName = baseName + "_" + i;
            }
            string destination = Path.Combine(BackupLocation, folderName);
            Log.DatabaseBackupStarted(database, Path.GetFileName(destination));

            // A failed copy is reported, then completion is still logged below, and the loop moves
            // on to the next database.
            if (!Utilities.SafeCopyDirectory(database.Path, destination, true, true))
            {
                ReportError(ErrorType.Database, "Could not back up database", database);
            }

            Log.DatabaseBackupComplete(database, Path.GetFileName(destination));
        }
    }
}
