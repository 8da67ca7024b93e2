/*
 * Entity for one named attribute of a 3D control point set. It holds a value type code, separate
 * nullable counts for int, float and double values, a packed byte payload and audit fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class PointSetAttributes : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public PointSetAttributes()
        {
        }
    
        public int ControlPointSet3DId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A required int code; its meaning is not defined in this class.
        /// </summary>
        public int ValueVarType { get; set; }
        /// <summary>
        /// The three counts are independent nullable values; the class neither sums them nor checks
        /// them against PackedData.
        /// </summary>
        public Nullable<int> IntValueCount { get; set; }
        public Nullable<int> FloatValueCount { get; set; }
        public Nullable<int> DoubleValueCount { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public byte[] PackedData { get; set; }

        public virtual ControlPointSet3D ControlPointSet3D { get; set; }
    }
}
