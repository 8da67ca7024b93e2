/*
 * Carries the drawing and fault values for one polyline subset, tied back to it by SubSetId and by
 * the FaultPolylineSubSet reference. The style, size and colour fields are plain integers with no
 * range checks. Every value-typed field starts at zero, and audit data is held both as strings and
 * as ids.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class FaultPolylineSubSetSetting : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public FaultPolylineSubSetSetting()
        {
        }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public string CreateBy { get; set; }

        public string LastModifyBy { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        /// <summary>
        /// Setting this does not update FaultPolylineSubSet, nor the reverse, because the two are
        /// separate auto-properties.
        /// </summary>
        public int SubSetId { get; set; }

        public int LineColor { get; set; }

        public int LineStyle { get; set; }

        public int LineThickness { get; set; }

        public int SymbolStyle { get; set; }

        public int SymbolSize { get; set; }

        public string FaultDirection { get; set; }

        public double FaultStrength { get; set; }

        public int FaultThrow { get; set; }

        public virtual POCO.FaultPolylineSubSet FaultPolylineSubSet { get; set; }

    }
}
