namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the BaseManagerObject table.
    /// </summary>
    public partial class BaseManagerObject : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public BaseManagerObject()
        {
            this.DisplayInfoCollection = new HashSet<DisplayInfo>();
        }

        public string ObjectKey { get; set; }
        public string Name { get; set; }
        public string Locator { get; set; }
        public string Locked { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastModified { get; set; }
        public int OwningAuthorId { get; set; }
        public int CreatorAuthorId { get; set; }
        public int? LockingAuthorId { get; set; }
        public int? LastModifiedAuthorId { get; set; }
        public int BaseManagerId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual ICollection<DisplayInfo> DisplayInfoCollection { get; set; }
    }
}
