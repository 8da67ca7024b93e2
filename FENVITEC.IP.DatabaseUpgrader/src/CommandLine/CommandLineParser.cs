/*
 * Declares an internal class with no members in the command-line namespace.
 */
using FENVITEC.IP.DatabaseUpgrader.Upgrade;

namespace FENVITEC.IP.DatabaseUpgrader.CommandLine
{
    class CommandLineParser
    {
    }
}
