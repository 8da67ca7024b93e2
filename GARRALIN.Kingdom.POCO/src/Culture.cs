/*
 * A named record with a path locator string and creation and modification fields; it has no
 * navigation properties and its constructor does nothing.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;

    public class Culture : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public Culture()
        {
        }
    
        public string Name { get; set; }
        /// <summary>
        /// The locator is kept as plain text, and nothing here parses or checks it.
        /// </summary>
        public string PathLocator { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}
