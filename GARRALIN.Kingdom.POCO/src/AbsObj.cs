/*
 * Holds one AbsObj row as plain settable properties: a name, type and subtype as text, plus who
 * created and last changed it, each of those four stamps nullable when not recorded.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the AbsObj table.
    /// </summary>
    public partial class AbsObj : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
    }
}
