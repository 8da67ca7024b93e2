/*
 * Holds one AbsObjHeader row: it ties an author to a parent, which is given both as the string
 * ParentIId and as the int ParentId, with an optional zone id and nullable creation and change
 * stamps.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the AbsObjHeader table.
    /// </summary>
    public partial class AbsObjHeader : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public string ParentIId { get; set; }
        public int ParentId { get; set; }
        public int? ZoneId { get; set; }
        public int AuthorId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
    }
}
