/*
 * Holds a grid's identity, lock and authorship data, display fields, and seismic and depth type.
 * The constructor starts Visibility at 107 and ColorIndexInternal at 0 instead of null. Code that
 * tests for null will therefore not see an unset display state on a new instance.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class Grid : KingdomPocoEntityBase, IKingdomPocoDisplayInfo, IKingdomPocoEntity
    {
         public Grid()
        {
			Visibility = 107;
			ColorIndexInternal = 0;
        }

        public string ObjectKey { get; set; }

        public string Name { get; set; }

        public System.Nullable<int> Visibility { get; set; }

        public System.Nullable<int> DisplayInfoId { get; set; }

        public System.Nullable<int> DisplayInfoAuthorId { get; set; }

        public string Locator { get; set; }

        public string Locked { get; set; }

        /// <summary>
        /// DateCreated and DateLastModified are separate from CreateDate and LastModifyDate further
        /// down. Likewise, CreatorAuthorId and LastModifiedAuthorId are separate from CreateById
        /// and LastModifyById. Setting one pair leaves the other unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> DateCreated { get; set; }

        public System.Nullable<System.DateTime> DateLastModified { get; set; }

        public int OwningAuthorId { get; set; }

        public int CreatorAuthorId { get; set; }

        public System.Nullable<int> LockingAuthorId { get; set; }

        public int LastModifiedAuthorId { get; set; }

        public int BaseManagerId { get; set; }

        public int AuthorId { get; set; }

        public System.Nullable<int> ColorIndexInternal { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }
        public int SeismicTypeId { get; set; }
        public System.Nullable<int> DepthType { get; set; }

    }
}
