using System;

namespace Callemex.Data.Objects
{
    /// <summary>
    /// Implemented by entities that expose audit information.
    /// </summary>
    internal interface IEntityWithAuditInfo
    {
        /// <summary>
        /// Null when the creation date is unknown.
        /// </summary>
        DateTime? CreateDate { get; }
        string CreateBy { get; }
        DateTime? LastModifyDate { get; }
        string LastModifyBy { get; }
    }
}
