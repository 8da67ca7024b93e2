/*
 * Holds one AuthoredName row: a name, abbreviation and description with its author, symbol and
 * namespace ids, the Namespace object, and a DisplayInfo collection that the constructor creates
 * empty.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the AuthoredName table.
    /// </summary>
    public partial class AuthoredName : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public AuthoredName()
        {
            this.DisplayInfoCollection = new HashSet<DisplayInfo>();
        }

        public string Name { get; set; }
        public string Abbreviation { get; set; }
        public int? TypeId { get; set; }
        /// <summary>
        /// OwningAuthorId, SymbolId and NamespaceId are non-nullable ints, so a new object holds 0
        /// in each until they are set, while TypeId may stay null.
        /// </summary>
        public int OwningAuthorId { get; set; }
        public int SymbolId { get; set; }
        public int NamespaceId { get; set; }
        public string Description { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual Namespace Namespace { get; set; }
        public virtual ICollection<DisplayInfo> DisplayInfoCollection { get; set; }
    }
}
