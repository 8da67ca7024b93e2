/*
 * Holds one named fault cut with its abbreviation, description, author keys and display settings.
 * It owns the set of picks made on it, created empty by the constructor, and an optional symbol
 * key with its navigation property.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class FaultCutName : KingdomPocoEntityBase, IKingdomPocoDisplayInfo, IKingdomPocoEntity
    {
        public FaultCutName()
        {
            // Creating the set first means a new name never exposes null picks; visibility and
            // colour index are preset so they start non-null.
            this.FaultCutPicks = new HashSet<FaultCutPick>();
            Visibility = 107;
            ColorIndexInternal = 0;
        }

        public string Name { get; set; }
        public string Abbreviation { get; set; }
        public int OwningAuthorId { get; set; }
        public int AuthorId { get; set; }
        public Nullable<int> DisplayInfoId { get; set; }
        public Nullable<int> ColorIndexInternal { get; set; }
        public Nullable<int> Visibility { get; set; }
        /// <summary>
        /// SymbolId and the Symbol navigation property are set separately and can disagree.
        /// </summary>
        public Nullable<int> SymbolId { get; set; }
        public string Description { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ICollection<FaultCutPick> FaultCutPicks { get; set; }
        public virtual Symbol Symbol { get; set; }
    }
}
