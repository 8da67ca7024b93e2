/*
 * Internal audit contract that records creation and last-change times by user id, with a setter
 * for the last modifier.
 */
using System;

namespace Callemex.Data.Objects
{
    internal interface IEntityWithAuditUserInfo
    {
        DateTime? CreateDate { get; }
        int? CreateById { get; }
        DateTime? LastModifyDate { get; }
        int? LastModifyById { get; }

        void SetLastModifyById(int id);
    }
}
