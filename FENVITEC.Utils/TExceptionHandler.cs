using System;
using System.Diagnostics;

namespace FENVITEC.Utils
{
    /// <summary>
    /// Reports an exception as it is constructed: callers create it for that side effect alone and
    /// go on to rethrow or recover themselves. The report goes to the trace listeners.
    /// </summary>
    public class TExceptionHandler
    {
        public TExceptionHandler(string message, Exception ex)
        {
            Trace.TraceError("{0} {1}", message, ex);
        }
    }
}
