/*
 * A contour entry carrying display information such as an object key, locator, lock state, author
 * ids and colour index, together with the common create and modify fields. The constructor sets
 * default visibility and colour index values, which stay unless callers assign their own.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class Contour : KingdomPocoEntityBase, IKingdomPocoDisplayInfo, IKingdomPocoEntity
    {
        public Contour()
        {
            // Visibility starts at 107 and ColorIndexInternal at 0, so a new contour has non-null
            // values for both rather than null.
            this.Visibility = 107;
            this.ColorIndexInternal = 0;
        }

        #region IKingdomPocoDisplayInfo

        public string ObjectKey { get; set; }
        public string Name { get; set; }
        public Nullable<int> Visibility { get; set; }
        public Nullable<int> DisplayInfoId { get; set; }
        public Nullable<int> DisplayInfoAuthorId { get; set; }
        public string Locator { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> DateCreated { get; set; }
        public Nullable<System.DateTime> DateLastModified { get; set; }
        public int OwningAuthorId { get; set; }
        public int CreatorAuthorId { get; set; }
        public Nullable<int> LockingAuthorId { get; set; }
        public int LastModifiedAuthorId { get; set; }
        public int BaseManagerId { get; set; }
        public int AuthorId { get; set; }
        public Nullable<int> ColorIndexInternal { get; set; }

        #endregion

        #region IKingdomPocoEntity

        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion
    }
}
