/*
 * Holds one AuditUser row: a user name as text, plus nullable ids and dates recording who created
 * and who last changed the row.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the AuditUser table.
    /// </summary>
    public partial class AuditUser : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public string UserName { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
    }
}
