/*
 * Stores one string value for an attribute definition on a zone interval, where null means no
 * value. Comments, a quality marker and creator and modifier fields, as names and as ids, sit
 * alongside the definition, interval and zone keys, which this class never checks against its
 * navigation references.
 */
using GARRALIN.Kingdom.POCO.Interfaces;
using System;

namespace GARRALIN.Kingdom.POCO
{
    public class ZoneAttributeText : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ZoneAttributeText()
        {
        }

        public int ZoneAttributeDefinitionId { get; set; }

        public int ZoneIntervalId { get; set; }

        public string Value { get; set; }

        public string Comments { get; set; }

        public DateTime? CreateDate { get; set; }

        public string CreateBy { get; set; }

        public DateTime? LastModifyDate { get; set; }

        public string LastModifyBy { get; set; }

        public string QualityCodeMarker { get; set; }

        public int ZoneId { get; set; }

        public int OwningAuthorId { get; set; }

        public int? CreateById { get; set; }

        public int? LastModifyById { get; set; }

        public virtual ZoneAttributeDefinition ZoneAttributeDefinition { get; set; }

        public virtual ZoneInterval ZoneInterval { get; set; }
    }
}
