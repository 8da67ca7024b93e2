/*
 * Entity for a namespace with name, type and subtype text. It gathers the AuthoredName and
 * SharedName entities within it, and each collection starts as an empty set.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class Namespace : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public Namespace()
        {
            this.AuthoredNames = new HashSet<AuthoredName>();
            this.SharedNames = new HashSet<SharedName>();
        }
    
        public string Name { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// Held as a string, not a bool, so callers compare text values rather than test a flag.
        /// </summary>
        public string ReadOnly { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ICollection<AuthoredName> AuthoredNames { get; set; }
        public virtual ICollection<SharedName> SharedNames { get; set; }
    }
}
