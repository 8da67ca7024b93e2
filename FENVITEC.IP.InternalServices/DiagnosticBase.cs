using System;
using System.Diagnostics;

namespace FENVITEC.IP.InternalServices
{
    /// <summary>The base of the program's query and service classes that report errors to the diagnostic trace.</summary>
    public abstract class DiagnosticBase
    {
        /// <summary>Writes an error that a data context (such as a Kingdom project's) raised, with what was being done.</summary>
        protected void ErrorWriteFromKingdomContext(Exception exception, object context, string message)
        {
            Trace.TraceError("{0} ({1}): {2}", message, context == null ? "no context" : context.GetType().Name, exception);
        }
    }
}
