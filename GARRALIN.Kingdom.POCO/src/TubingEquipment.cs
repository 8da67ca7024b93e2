/*
 * Holds one tubing equipment record for a borehole, with depth range, dimensions, id fields and
 * text copies of company, model and type names. It also has virtual links to the Borehole and
 * TubingEquipmentName objects. It is a plain KingdomPocoEntityBase subclass with no logic, so the
 * ids, the text copies and the linked objects are all set separately.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TubingEquipment : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TubingEquipment()
        {
        }
        
        /// <summary>
        /// BoreholeId is a plain int, so a record reads borehole 0 until it is assigned, unlike the
        /// nullable BoreholeId in TTubingEquipment.
        /// </summary>
        public int BoreholeId { get; set; }
        public Nullable<DateTime> EventDateBegin { get; set; }
        public Nullable<DateTime> EventDateEnd { get; set; }
        public String Summary { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        public Nullable<int> TubingStringNo { get; set; }
        public Nullable<int> TubingEquipmentNameId { get; set; }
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
        /// <summary>
        /// These strings sit next to CompanyId, ModelNumberId and TubingEquipmentTypeId but are not
        /// looked up from them, so a caller must keep the names and ids in step.
        /// </summary>
        public String Company { get; set; }
        public String CompanyAbbrev { get; set; }
        public String ModelNumber { get; set; }
        public String ModelNumberAbbrev { get; set; }
        public String TubingEquipmentType { get; set; }
        public String TubingEquipmentTypeAbbrev { get; set; }
        public Nullable<Int32> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<Int32> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
        /// <summary>
        /// These links are virtual, so a derived type may override the getters. Borehole and
        /// BoreholeId are separate members and are not kept in step here.
        /// </summary>
        public virtual Borehole Borehole { get; set; }
        public virtual TubingEquipmentName TubingEquipmentName { get; set; }
    }
}
