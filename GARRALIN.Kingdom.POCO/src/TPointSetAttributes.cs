/*
 * Holds one named attribute of a 3D control point set: a parent id as a string, a value type code,
 * packed value bytes and counts of int, float and double values, plus audit fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TPointSetAttributes : KingdomPocoEntityBase, IKingdomPocoEntity
    {

        public string ParentIId { get; set; }
        public int ControlPointSet3DId { get; set; }
        public string Name { get; set; }
        public int ValueVarType { get; set; }
        public byte[] PackedData { get; set; }
        /// <summary>
        /// The three counts are stored beside PackedData and are not checked against its length
        /// here.
        /// </summary>
        public int IntValueCount { get; set; }
        public int FloatValueCount { get; set; }
        public int DoubleValueCount { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

    }
}
