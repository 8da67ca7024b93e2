/*
 * Defines an internal exception type that carries only a message.
 */
using System;

namespace PRIRORA.IP.Kingdom.DataLink
{
    internal class KingdomException : Exception
    {
        public KingdomException(string message) : base(message)
        {
        }
    }
}
