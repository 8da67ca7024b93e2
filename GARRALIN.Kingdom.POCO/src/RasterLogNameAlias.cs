/*
 * Maps one name into a raster log alias: the parent alias id and reference, a name id and name
 * text, an order value, an owning author, and an optional alias source and scale.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RasterLogNameAlias : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RasterLogNameAlias() { }


        public int RasterLogAliasId { get; set; }
        public Nullable<int> NameId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// AliasOrder is nullable, and nothing here keeps order values unique within an alias.
        /// </summary>
        public Nullable<int> AliasOrder { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<int> AliasSourceId { get; set; }
        public Nullable<double> AliasScale { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        public virtual RasterLogAlias RasterLogAlias { get; set; }
        public virtual Source AliasSource { get; set; }
        /// <summary>
        /// LogNameId is a required int apart from the nullable NameId; the class sets neither from
        /// the other.
        /// </summary>
        public int LogNameId { get; set; }
    }

    #endregion Properties & Navigation
}
