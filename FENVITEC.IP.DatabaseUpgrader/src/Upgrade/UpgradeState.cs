namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
    /// <summary>
    /// The state of the upgrade run as a whole, as opposed to the state of each database.
    /// </summary>
    public enum UpgradeState
    {
        Initialising,
        Upgrading,
        Cancelled,
    }
}
