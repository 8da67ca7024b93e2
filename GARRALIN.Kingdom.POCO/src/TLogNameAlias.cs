/*
 * Links a log name to an aliased log name with an optional order, owned by an author, with four
 * reserve slots and audit fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TLogNameAlias : KingdomPocoEntityBase, IKingdomPocoEntity
    {

        public int OwningAuthorId { get; set; }
        /// <summary>
        /// LogNameId, AliasedLogNameId and AliasOrder are nullable, so an alias row can exist with
        /// either end or its order unset; OwningAuthorId is the only non-nullable int.
        /// </summary>
        public Nullable<int> LogNameId { get; set; }
        public Nullable<int> AliasedLogNameId { get; set; }
        public Nullable<int> AliasOrder { get; set; }
        public Nullable<int> Reserve1 { get; set; }
        public Nullable<int> Reserve2 { get; set; }
        public string Reserve3 { get; set; }
        public string Reserve4 { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

    }
}
