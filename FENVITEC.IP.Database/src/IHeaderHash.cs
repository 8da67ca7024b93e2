/*
 * Holds hash bytes with a time stamp and a user name; HasSameValue compares this hash with
 * another.
 */
using System;

namespace FENVITEC.IP.Database
{
    public interface IHeaderHash
    {
        byte[] Value { get; }
        DateTime TimeStamp { get; }
        string UserName { get; }
        bool HasSameValue(IHeaderHash other);
    }
}
