/*
 * Internal backup status: pending, or ended as failed, cancelled or successful.
 */
namespace FENVITEC.IP.DatabaseUpgrader.Upgrade.Backups
{
    internal enum BackupState
    {
        Pending,
        Failed,
        Cancelled,
        Successful
    }
}
