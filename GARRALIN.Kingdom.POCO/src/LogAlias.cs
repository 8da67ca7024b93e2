/*
 * Entity for a named log alias owned by an author, with audit ids and dates. Its LogNameAliases
 * collection holds the member entries.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class LogAlias : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public LogAlias()
        {
            // Starts empty so entries can be added at once, with no null check first.
            this.LogNameAliases = new HashSet<LogNameAlias>();
        }

        public int OwningAuthorId { get; set; }
        public string LogAliasName { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ICollection<LogNameAlias> LogNameAliases { get; set; }
    }
}
