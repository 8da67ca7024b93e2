namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
    /// <summary>
    /// The stage a single database is at within the backup and upgrade run.
    /// </summary>
    public enum DatabaseUpgradeAction
    {
        Waiting,
        BackingUp,
        BackupFailed,
        BackupCancelled,
        Upgrading,
        UpgradeFailed,
        Cancelled,
        Finished,
    }
}
