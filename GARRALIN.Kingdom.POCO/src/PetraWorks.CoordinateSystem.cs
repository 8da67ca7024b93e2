/*
 * A named coordinate system record holding a projected flag and a datum shift as strings and its
 * remaining definition as packed bytes, with no links to other entities.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CoordinateSystem : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CoordinateSystem()
        {}

        #region IKingdomPocoEntity

        public string Name { get; set; }
        /// <summary>
        /// IsProjectedInternal is text, not a bool, so any string or null can be stored.
        /// </summary>
        public string IsProjectedInternal { get; set; }
        public string DatumShift { get; set; }
        public byte[] PackedData { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion
    }
}
