namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
    /// <summary>
    /// Only Valid databases have wells that the upgrade can work on.
    /// </summary>
    public enum PackageDatabaseState
    {
        Valid,
        NotFound,
        NoWells,
        IsBackup,
    }
}
