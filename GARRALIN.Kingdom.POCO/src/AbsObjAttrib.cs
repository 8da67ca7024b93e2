/*
 * Holds one AbsObjAttrib row: a named attribute of the AbsObj given by AbsObjId, with its
 * namespace id, a nullable ValueVarType code and a Required value.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the AbsObjAttrib table.
    /// </summary>
    public partial class AbsObjAttrib : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int AbsObjId { get; set; }
        public string Name { get; set; }
        public int? ValueVarType { get; set; }
        public int NameSpaceId { get; set; }
        /// <summary>
        /// Required is held as a string, not a bool, and nothing in this class limits which strings
        /// it may hold.
        /// </summary>
        public string Required { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
    }
}
