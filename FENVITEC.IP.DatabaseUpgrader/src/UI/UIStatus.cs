/*
 * Three modes of the interface: editing, searching and upgrading.
 */
namespace FENVITEC.IP.DatabaseUpgrader.UI
{
    enum UIStatus
    {
        Editing,
        Searching,
        Upgrading
    }
}
