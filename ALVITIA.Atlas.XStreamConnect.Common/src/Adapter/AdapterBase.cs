using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Adapter
{
    /// <summary>
    /// Base of every data connection (adapter): the identity that exceptions and connection events carry.
    /// </summary>
    public abstract class AdapterBase
    {
        public Guid ConnectionId { get; set; }

        public virtual string Name { get; set; }
    }
}
