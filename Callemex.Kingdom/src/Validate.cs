using System;

namespace Callemex
{
    /// <summary>
    /// Argument and state checks that throw the exception type asked for.
    /// </summary>
    internal static class Validate
    {
        /// <summary>
        /// Throws a TException with the message unless the condition holds.
        /// </summary>
        internal static void IsTrue<TException>(bool condition, string message) where TException : Exception
        {
            if (!condition)
            {
                throw (TException)Activator.CreateInstance(typeof(TException), message);
            }
        }
    }
}
