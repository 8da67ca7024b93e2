/*
 * Holds one note's text for one borehole under one note attribute, with navigations back to both.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the BoreholeNoteText table.
    /// </summary>
    public partial class BoreholeNoteText : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// BoreholeNoteAttributeId, BoreholeId and AuthorId are non-nullable, so every note names
        /// its attribute, its borehole and an author; only TextValue and the audit columns may be
        /// null.
        /// </summary>
        public int BoreholeNoteAttributeId { get; set; }
        public int BoreholeId { get; set; }
        public int AuthorId { get; set; }
        public string TextValue { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual BoreholeNoteAttribute BoreholeNoteAttribute { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}
