/*
 * Exception whose message is built by string.Format, filling the template's placeholders from the
 * arguments.
 */
using System;

namespace FENVITEC.IP.DatabaseUpgrader.CommandLine.Opt
{
    class ValueNotFoundException : Exception
    {
        public ValueNotFoundException(string message, params object[] args) : base(string.Format(message, args))
        { }
    }
}
