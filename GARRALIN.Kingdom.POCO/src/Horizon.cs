/*
 * Holds a horizon's identity, lock and authorship data, and display fields. It has the same
 * properties as Grid except SeismicTypeId and DepthType. New instances start with Visibility 107
 * and ColorIndexInternal 0 rather than null.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class Horizon : KingdomPocoEntityBase, IKingdomPocoDisplayInfo, IKingdomPocoEntity
    {
         public Horizon()
        {
			Visibility = 107;
			ColorIndexInternal = 0;
        }

        public string ObjectKey { get; set; }

        public string Name { get; set; }

        public System.Nullable<int> ColorIndexInternal { get; set; }

        public System.Nullable<int> Visibility { get; set; }

        public System.Nullable<int> DisplayInfoId { get; set; }

        public System.Nullable<int> DisplayInfoAuthorId { get; set; }

        public string Locator { get; set; }

        public string Locked { get; set; }

        /// <summary>
        /// These dates are independent of CreateDate and LastModifyDate below.
        /// </summary>
        public System.Nullable<System.DateTime> DateCreated { get; set; }

        public System.Nullable<System.DateTime> DateLastModified { get; set; }

        public int OwningAuthorId { get; set; }

        public int CreatorAuthorId { get; set; }

        /// <summary>
        /// LockingAuthorId is the only nullable author id here. Locked is a separate string, and
        /// nothing ties the two together.
        /// </summary>
        public System.Nullable<int> LockingAuthorId { get; set; }

        public int LastModifiedAuthorId { get; set; }

        public int BaseManagerId { get; set; }

        public int AuthorId { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

    }
}
