/*
 * Holds one tubing equipment record with depth range, dimensions and id fields, as plain
 * auto-properties on a KingdomPocoEntityBase subclass. Unlike TubingEquipment, it has no
 * navigation properties and no text copies of company, model or type names.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTubingEquipment : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTubingEquipment()
        {
        }
       
        /// <summary>
        /// BoreholeId is nullable here, while TubingEquipment declares it as a plain int. Copying a
        /// record between the two classes needs a rule for a null value.
        /// </summary>
        public Nullable<int> BoreholeId { get; set; }
        public Nullable<DateTime> EventDateBegin { get; set; }
        public Nullable<DateTime> EventDateEnd { get; set; }
        public String Summary { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        public Nullable<int> TubingStringNo { get; set; }
        /// <summary>
        /// This class holds TubingEquipmentId where TubingEquipment holds TubingEquipmentNameId.
        /// The two classes do not share that property name.
        /// </summary>
        public Nullable<int> TubingEquipmentId { get; set; }
        public Nullable<Double> Length { get; set; }
        public String Retrievable { get; set; }
        public Nullable<int> CompanyId { get; set; }
        public Nullable<int> ModelNumberId { get; set; }
        public Nullable<int> TubingEquipmentTypeId { get; set; }
        public Nullable<Double> TubingSize { get; set; }
        public Nullable<Double> OutsideDiameter { get; set; }
        public Nullable<Double> NominalInsideDiameter { get; set; }
        public Nullable<Double> InsideDriftDiameter { get; set; }
        public String TextBody { get; set; }
        public Nullable<Int32> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<Int32> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}
