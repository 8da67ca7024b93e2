/*
 * Lists the four command kinds: help, package, log and example.
 */
namespace FENVITEC.IP.DatabaseUpgrader.CommandLine
{
    enum CommandType
    {
        Help,
        Package,
        Log,
        Example
    }
}
