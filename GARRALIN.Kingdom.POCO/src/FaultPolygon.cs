/*
 * Holds one fault polygon with the same key, name, display, lock, author and stamp fields as
 * Fault. The constructor presets visibility and colour index so new instances do not start with
 * them null.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class FaultPolygon : KingdomPocoEntityBase, IKingdomPocoDisplayInfo, IKingdomPocoEntity
    {
        public FaultPolygon()
        {
            // Preset only for new instances; any later assignment replaces these values.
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
        /// DateCreated and DateLastModified are stored apart from CreateDate and LastModifyDate,
        /// and nothing here keeps the two pairs equal.
        /// </summary>
        public Nullable<System.DateTime> DateCreated { get; set; }
        public Nullable<System.DateTime> DateLastModified { get; set; }
        public int OwningAuthorId { get; set; }
        public int CreatorAuthorId { get; set; }
        public Nullable<int> LockingAuthorId { get; set; }
        /// <summary>
        /// Unlike Fault, this author id is not nullable, so an unset value reads as 0 instead of
        /// null.
        /// </summary>
        public int LastModifiedAuthorId { get; set; }
        public int BaseManagerId { get; set; }
        public int AuthorId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}
