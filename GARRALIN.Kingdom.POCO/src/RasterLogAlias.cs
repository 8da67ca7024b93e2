/*
 * Defines two records for raster log aliasing. RasterLogAlias is a named alias owned by an author,
 * with an optional source and scale, and it holds the RasterLogNameAlias rows that belong to it.
 * RasterLogAliasParam carries a log name id, an alias id, a source and a scale as flat nullable
 * values, with both name and id forms of the creator and last modifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RasterLogAlias : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RasterLogAlias()
        {
    			// Started empty so entries can be added right away; membership uses the element
    			// type's default equality.
    			this.RasterLogNameAliases = new HashSet<RasterLogNameAlias>();
        }


        public int OwningAuthorId { get; set; }
        public string RasterLogAliasName { get; set; }
        public Nullable<int> SourceId { get; set; }
        public Nullable<double> Scale { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        public virtual ICollection<RasterLogNameAlias> RasterLogNameAliases { get; set; }
        public virtual Source Source { get; set; }
    }

    #endregion Properties & Navigation
        
    public partial class RasterLogAliasParam : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RasterLogAliasParam() { }


        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        /// <summary>
        /// CreateBy and CreateById, like LastModifyBy and LastModifyById, are set independently;
        /// nothing here derives one from the other.
        /// </summary>
        public string CreateBy { get; set; }
        public Nullable<int> LogNameId { get; set; }
        public Nullable<int> LogNameAliasId { get; set; }
        public Nullable<int> SourceId { get; set; }
        public Nullable<double> Scale { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }

        public virtual Source Source { get; set; }
    }
}
