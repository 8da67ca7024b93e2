/*
 * Categories an error is reported under: backup, database or well.
 */
namespace FENVITEC.IP.DatabaseUpgrader.UI.Errors
{
    enum ErrorType
    {
        Backup,
        Database,
        Well,
    }
}
