/*
 * Pairs a well with a log template id for an owning author. Only a Well navigation exists; the
 * template is held by id alone.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class PreferedLogTemplate : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public PreferedLogTemplate()
        {
        }
    
        public int OwningAuthorId { get; set; }
        public int WellId { get; set; }
        public int LogTemplateId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual Well Well { get; set; }
    }
}
