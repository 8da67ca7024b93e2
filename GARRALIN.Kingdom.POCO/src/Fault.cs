/*
 * Holds one fault object with its key, name, display settings, lock and author ids, and two sets
 * of created and modified stamps. It implements IKingdomPocoDisplayInfo as well as
 * IKingdomPocoEntity. The constructor presets the visibility and colour index so a new fault does
 * not start with them null.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class Fault : KingdomPocoEntityBase, IKingdomPocoDisplayInfo, IKingdomPocoEntity
    {
        public Fault()
        {
            // These preset values apply only to new instances, and any later assignment replaces
            // them.
            Visibility = 107;
            ColorIndexInternal = 0;
        }

        public string ObjectKey { get; set; }
        public string Name { get; set; }
        public Nullable<int> ColorIndexInternal { get; set; }
        public Nullable<int> Visibility { get; set; }
        public Nullable<int> DisplayInfoId { get; set; }
        public Nullable<int> DisplayInfoAuthorId { get; set; }
        public string Locator { get; set; }
        public string Locked { get; set; }
        /// <summary>
        /// DateCreated and DateLastModified are kept apart from CreateDate and LastModifyDate
        /// below, and nothing here keeps the two pairs equal.
        /// </summary>
        public Nullable<System.DateTime> DateCreated { get; set; }
        public Nullable<System.DateTime> DateLastModified { get; set; }
        public int OwningAuthorId { get; set; }
        public int CreatorAuthorId { get; set; }
        /// <summary>
        /// Lock and last-modified author ids are nullable, while owning, creator, base manager and
        /// author ids are required ints that read as 0 if unset.
        /// </summary>
        public Nullable<int> LockingAuthorId { get; set; }
        public Nullable<int> LastModifiedAuthorId { get; set; }
        public int BaseManagerId { get; set; }
        public int AuthorId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}
