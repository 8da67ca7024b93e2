/*
 * Defines one named attribute of a zone with its type codes, description and unit, as plain data.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the TZoneAttributeDefinition table.
    /// </summary>
    public partial class TZoneAttributeDefinition : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public string ParentIId { get; set; }
        /// <summary>
        /// ZoneId is not nullable, so each definition carries a zone id, which is 0 on a new
        /// instance.
        /// </summary>
        public int ZoneId { get; set; }
        public string Name { get; set; }
        public int? VariantType { get; set; }
        public int? PreDefinedTypeId { get; set; }
        public string Description { get; set; }
        public int? CalculationType { get; set; }
        /// <summary>
        /// Unit is free text here, not a link to the Unit entity.
        /// </summary>
        public string Unit { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
    }
}
