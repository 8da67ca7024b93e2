/*
 * An attribute of a composite log name, with name, abbreviation, optional symbol, description and
 * owning author. It keeps the display info entries and the depth intervals that use it, both
 * starting as empty sets.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompositeLogAttribute : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompositeLogAttribute()
        {
            this.DisplayInfoCollection = new HashSet<DisplayInfo>();
            this.CompositeLogIntervals = new HashSet<CompositeLogInterval>();
        }

         #region IKingdomPocoEntity

        public string Name { get; set; }
        public string Abbreviation { get; set; }
        public Nullable<int> SymbolId { get; set; }
        /// <summary>
        /// CompositeLogNameId and OwningAuthorId are required ints that default to 0; SymbolId
        /// alone among the ids may be null.
        /// </summary>
        public int CompositeLogNameId { get; set; }
        public string Description { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual CompositeLogName CompositeLogName { get; set; }
        public virtual Symbol Symbol { get; set; }
        public virtual ICollection<DisplayInfo> DisplayInfoCollection { get; set; }
        public virtual ICollection<CompositeLogInterval> CompositeLogIntervals { get; set; }
    }
}
