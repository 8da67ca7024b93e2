/*
 * Names one kind of borehole note; the note texts of that kind are reached through
 * BoreholeNoteTexts.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the BoreholeNoteAttribute table.
    /// </summary>
    public partial class BoreholeNoteAttribute : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public BoreholeNoteAttribute()
        {
            // Starts the collection empty so that notes can be added to a new attribute without
            // first checking it for null.
            this.BoreholeNoteTexts = new HashSet<BoreholeNoteText>();
        }

        public string Name { get; set; }
        public int AbsObjId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual ICollection<BoreholeNoteText> BoreholeNoteTexts { get; set; }
    }
}
