/*
 * Holds a formation top name for an author with display fields, an optional symbol, the picks made
 * against it, and alias links in two directions. Construction sets up three empty collections and
 * sets ColorIndexInternal to 0. It then calls Initialize, whose assignment runs last.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class FormationTopName : KingdomPocoEntityBase, IKingdomPocoDisplayInfo, IKingdomPocoEntity
    {
         public FormationTopName()
        {
			FormationTopPicks = new System.Collections.Generic.HashSet<POCO.FormationTopPick>();
			FormationTopAliases = new System.Collections.Generic.HashSet<POCO.FormationTopAlias>();
			FormationTopAliasesReverse = new System.Collections.Generic.HashSet<POCO.FormationTopAlias>();
			// Initialize, called at the end of this constructor, overwrites this value, so a new
			// instance ends with Visibility -1, not 107. Moving or removing that call changes the
			// starting value.
			Visibility = 107;
			ColorIndexInternal = 0;
            Initialize();
        }

        private void Initialize()
        {
            Visibility = -1;
        }

        public int OwningAuthorId { get; set; }

        public string Name { get; set; }

        public System.Nullable<int> ColorIndexInternal { get; set; }

        public System.Nullable<int> Visibility { get; set; }

        public string Abbreviation { get; set; }

        public System.Nullable<int> SymbolId { get; set; }

        public System.Nullable<int> DisplayInfoId { get; set; }

        public int AuthorId { get; set; }

        public string Description { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.Symbol Symbol { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.FormationTopPick> FormationTopPicks { get; set; }

        /// <summary>
        /// FormationTopAliases and FormationTopAliasesReverse are two separate sets of the same
        /// alias type. FormationTopAlias refers to a name both as current and as aliased, and
        /// nothing in this class fixes which side each set holds.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<POCO.FormationTopAlias> FormationTopAliases { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.FormationTopAlias> FormationTopAliasesReverse { get; set; }

    }
}
