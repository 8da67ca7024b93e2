/*
 * Exception whose message is built with string.Format from a template and its arguments.
 */
using System;

namespace FENVITEC.IP.DatabaseUpgrader.CommandLine.Opt
{
    class ArgRedefinedException : Exception
    {
        public ArgRedefinedException(string message, params object[] args) : base(string.Format(message, args))
        { }
    }
}
