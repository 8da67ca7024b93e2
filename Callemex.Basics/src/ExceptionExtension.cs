using System;
using System.Text;

namespace Callemex
{
    /// <summary>
    /// Extension to Exception class to get a custom exception message.
    /// </summary>
    public static class ExceptionExtension
    {
        /// <summary>
        /// Get a custom exception message without stack trace.
        /// </summary>
        /// <param name="exception">Exception whose message is to be retrieved.</param>
        /// <returns>the exception message</returns>
        public static string GetExceptionMessage(this Exception exception)
        {
            // The one-argument overload rejects null, while the two-argument overload returns an
            // empty string for it.
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            return exception.GetExceptionMessage(false);
        }

        /// <summary>
        /// Get a custom exception message. Calling with
        /// includeStackTrace = False gives exception message without stack trace.
        /// </summary>
        /// <param name="exception">Exception whose message is to be retrieved.</param>
        /// <param name="includeStackTrace">Determines whether stack trace is to be included in the result.</param>
        /// <returns>the exception message</returns>
        public static string GetExceptionMessage(this Exception exception, bool includeStackTrace)
        {
            if (exception == null)
            {
                return string.Empty;
            }

            var exceptionMessage = new StringBuilder();
            var exceptionStackTrace = new StringBuilder();
            exceptionMessage.Append(exception.Message);
            if (exception.InnerException != null)
            {
                exceptionMessage.AppendLine();
                exceptionMessage.AppendLine("Inner exception messages:");
                // Inner exceptions are written innermost first, because AppendInnerMessage
                // recurses before appending its own line.
                AppendInnerMessage(exceptionMessage, exceptionStackTrace, exception.InnerException, includeStackTrace);
            }

            if (includeStackTrace)
            {
                exceptionMessage.AppendLine();
                // The outer stack trace is added after the inner ones, so traces run from the
                // innermost exception outward.
                exceptionStackTrace.AppendLine(exception.StackTrace);
            }

            // When includeStackTrace is false the trace builder stays empty and nothing is
            // appended.
            return exceptionMessage + (includeStackTrace ? exceptionStackTrace.ToString() : string.Empty);
        }

        internal static void AppendInnerMessage(StringBuilder message, StringBuilder stackTrace, Exception inner, bool includeStackTrace)
        {
            // Recursion depth equals the length of the inner-exception chain.
            if (inner.InnerException != null)
            {
                AppendInnerMessage(message, stackTrace, inner.InnerException, includeStackTrace);
            }

            message.AppendLine("--- " + inner.GetType().Name + ": " + inner.Message);
            if (includeStackTrace)
            {
                stackTrace.AppendLine(inner.StackTrace);
            }
        }
    }
}
