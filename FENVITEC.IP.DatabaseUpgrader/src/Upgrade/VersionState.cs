namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
    /// <summary>
    /// Only Safe versions can be upgraded, and only if they are not already current.
    /// </summary>
    public enum VersionState
    {
        Disallowed,
        Unsafe,
        Safe,
        Future
    }
}
