/*
 * Exception type that carries a message and, through its second constructor, an underlying cause.
 */
using System;

namespace FENVITEC.IP.FormationTesting.Analysis.Tools
{
    public class ToolException : Exception
    {
        public ToolException(string message) : base(message) { }

        public ToolException(string message, Exception innerException) : base(message, innerException) { }

    }
}
