/*
 * Describes one named attribute of a zone: its variant type, predefined type, calculation type,
 * unit and description. Values are kept in three typed collections, dates, texts and floats, whose
 * items point back through ZoneAttributeDefinitionId. The owning zone is held both as ZoneId and
 * as the Zone reference.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class ZoneAttributeDefinition : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// All three value collections start as empty sets, so a new definition can take values of
        /// any type without null checks.
        /// </summary>
        public ZoneAttributeDefinition()
        {
            ZoneAttributeDates = new HashSet<ZoneAttributeDate>();
            ZoneAttributeTexts = new HashSet<ZoneAttributeText>();
            ZoneAttributeFloats = new HashSet<ZoneAttributeFloat>();
        }

        public string ParentIId { get; set; }

        public int ZoneId { get; set; }

        public string Name { get; set; }

        public int? VariantType { get; set; }

        public int? PreDefinedTypeId { get; set; }

        public string Description { get; set; }

        public int? CalculationType { get; set; }

        public string Unit { get; set; }

        public int OwningAuthorId { get; set; }

        public int? CreateById { get; set; }

        public DateTime? CreateDate { get; set; }

        public int? LastModifyById { get; set; }

        public DateTime? LastModifyDate { get; set; }

        public virtual Zone Zone { get; set; }

        public virtual ICollection<ZoneAttributeDate> ZoneAttributeDates { get; set; }

        public virtual ICollection<ZoneAttributeText> ZoneAttributeTexts { get; set; }

        public virtual ICollection<ZoneAttributeFloat> ZoneAttributeFloats { get; set; }
    }
}
