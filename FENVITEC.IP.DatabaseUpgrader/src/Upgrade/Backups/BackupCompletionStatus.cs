/*
 * Public outcome of a backup: successful, failed or cancelled.
 */
namespace FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups
{
    public enum BackupCompletionStatus
    {
        Successful,
        Failed,
        Cancelled
    }
}
