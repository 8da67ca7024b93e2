/*
 * Stores a named production entity with an optional normalization date and nullable creator and
 * last-modifier ids and timestamps; it declares no navigation properties and no behaviour.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProductionEntity : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ProductionEntity() { }


        public string Name { get; set; }
        /// <summary>
        /// Null means no normalization date was given; the class supplies no default.
        /// </summary>
        public Nullable<System.DateTime> NormalizationDate { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }        
    }

    #endregion Properties & Navigation
}
