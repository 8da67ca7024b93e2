/*
 * Entity for one name inside a LogAlias. It gives an optional name id, a name string and an
 * optional order, plus owner and audit fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class LogNameAlias : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public LogNameAlias()
        {
        }
    
        /// <summary>
        /// Required id of the owning LogAlias, matching the LogAlias navigation below.
        /// </summary>
        public int LogAliasId { get; set; }
        public Nullable<int> NameId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so entries may carry no order value.
        /// </summary>
        public Nullable<int> AliasOrder { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual LogAlias LogAlias { get; set; }
    }
}
