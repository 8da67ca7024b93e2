/*
 * A named 3D control point set with its point count, packed point data as raw bytes, display
 * settings and author ids, plus the point set attribute records that belong to it. As with
 * Contour, the constructor sets visibility to 107 and the colour index to 0, and it starts the
 * attribute set empty.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class ControlPointSet3D : KingdomPocoEntityBase, IKingdomPocoDisplayInfo, IKingdomPocoEntity
    {
        public ControlPointSet3D()
        {
            this.PointSetAttributes = new HashSet<PointSetAttributes>();
            this.Visibility = 107;
            this.ColorIndexInternal = 0;
        }

        #region IKingdomPocoDisplayInfo

        public string Name { get; set; }
        public int AuthoredNameId { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<int> LocationNumberPoints { get; set; }
        /// <summary>
        /// PackedData is an opaque byte array here; nothing in this class reads it or checks its
        /// layout against LocationNumberPoints.
        /// </summary>
        public byte[] PackedData { get; set; }
        public string Abbreviation { get; set; }
        public Nullable<int> Visibility { get; set; }
        public Nullable<int> DisplayInfoId { get; set; }
        public Nullable<int> ColorIndexInternal { get; set; }
        public int AuthorId { get; set; }

        #endregion

        #region IKingdomPocoEntity

        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual ICollection<PointSetAttributes> PointSetAttributes { get; set; }
    }
}
