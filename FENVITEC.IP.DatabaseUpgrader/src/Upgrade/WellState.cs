namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
    /// <summary>
    /// Every value except Upgradable, and UpToDate when forced saving is off, makes the upgrader
    /// skip the well.
    /// </summary>
    enum WellState
    {
        Upgradable,
        UpToDate,
        NoVersion,
        TimedOut,
        NoWriteAccess,
        DisallowedOldVersion,
        NewerVersion,
        DisallowedUnsafeVersion
    }
}
