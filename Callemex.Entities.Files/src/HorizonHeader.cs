/*
 * Holds a header of fourteen 4-byte integer fields that is copied to and from a memory-mapped
 * view. Both constructors start from the -1 defaults set by InitCommon, and the full constructor
 * then overwrites the identifying and type fields. WriteHorizonHeader stores the fields in one
 * fixed order from byte 0 of the view, and ReadHorizonHeader reads them back in the same order.
 * SetVisibilityMask can replace the default Visibility with a fixed bit pattern.
 */
namespace Callemex.Entities.Files
{
    using System.IO.MemoryMappedFiles;

    /// <summary>
    /// Models the header of the files containing horizons.
    /// </summary>
    internal class HorizonHeader
    {
        internal static readonly int SpareBlockSize = 2;

        /// <summary>
        /// The fourteen fields handled by ReadHorizonHeader and WriteHorizonHeader fill bytes 0 to
        /// 55, so they fit within this length. Neither method touches the remaining 8 bytes.
        /// </summary>
        internal static readonly int HorizonHeaderLength = 64;

        private int _primaryZType;
        private int _primarySeismicType = 2;

        /// <summary>
        /// Initializes a new instance of the <see cref="HorizonHeader"/> class.
        /// </summary>
        internal HorizonHeader()
        {
            // Fields that InitCommon does not set, such as Version, TypeEntryCount, TimeStamp and
            // ParameterBlockId, keep their default of 0.
            this.InitCommon();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="HorizonHeader"/> class.
        /// </summary>
        /// <param name="id">Horizon id to load or create</param>
        /// <param name="colorId">user color around which the pick designator will coalesce.</param>
        /// <param name="primaryZType">0 = time/ms, 1 = Depth/Meters, 2 = TVDSS</param>
        /// <param name="primarySeismicType">(1= normal, 2 = ind , 3= OW)</param>
        /// <param name="pickType">1 = surface, 2 = fault , 3 = fracture, 4 = Time Horizon</param>
        /// <param name="isInverted">indicates if the tie lines of this horizon are inverted</param>
        internal HorizonHeader(int id, int colorId, int primaryZType, int primarySeismicType, int pickType, int isInverted)
        {
            // InitCommon has to run before the assignments below. If it ran after them, it would
            // reset Id, ColorId, the type fields and IsInverted back to -1.
            this.InitCommon();
            this.Id = id;
            this.ColorId = colorId;
            
            this.PrimaryZType = primaryZType;
            this.PrimarySeismicType = primarySeismicType;
            this.PickType = pickType;
            this.IsInverted = isInverted;
        }

        internal uint Validity { get; set; }

        internal uint Version { get; set; }

        internal int Id { get; set; }

        internal int BlockId { get; set; }

        internal int ColorId { get; set; }

        internal int PrimaryZType
        {
            get { return this._primaryZType; }
            set { this._primaryZType = value; }
        }

        internal int PrimarySeismicType
        {
            get { return this._primarySeismicType; }
            set { this._primarySeismicType = value; }
        }

        internal int PickType { get; set; }

        internal int IsInverted { get; set; }

        internal int TypeEntryCount { get; set; }

        internal int Visibility { get; set; }

        internal int TimeStamp { get; set; }

        internal int FaultPolygonSetId { get; set; }

        internal int ParameterBlockId { get; set; }

        internal void ReadHorizonHeader(MemoryMappedViewAccessor viewAccessor)
        {
            // Starting at -4 makes the first pre-add read at byte 0, and each later read lands 4
            // bytes further on. So Validity sits at 0, Id at 8 and ParameterBlockId at 52, counted
            // from the start of the view. The field order must match WriteHorizonHeader exactly.
            var offsetMf = -1 * sizeof(int);
            this.Validity = viewAccessor.ReadUInt32(offsetMf += sizeof(int));
            this.Version = viewAccessor.ReadUInt32(offsetMf += sizeof(int));
            this.Id = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.BlockId = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.ColorId = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.PrimaryZType = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.PrimarySeismicType = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.PickType = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.IsInverted = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.TypeEntryCount = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.Visibility = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.TimeStamp = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.FaultPolygonSetId = viewAccessor.ReadInt32(offsetMf += sizeof(int));
            this.ParameterBlockId = viewAccessor.ReadInt32(offsetMf += sizeof(int));
        }

        internal void WriteHorizonHeader(MemoryMappedViewAccessor viewAccessor)
        {
            // Uses the same -4 start and the same field order as ReadHorizonHeader. Inserting or
            // moving a field here shifts every later offset, so data already written in the
            // existing order would no longer read back correctly.
            var offsetMf = -1 * sizeof(int);
            viewAccessor.Write(offsetMf += sizeof(int), this.Validity);
            viewAccessor.Write(offsetMf += sizeof(int), this.Version);
            viewAccessor.Write(offsetMf += sizeof(int), this.Id);
            viewAccessor.Write(offsetMf += sizeof(int), this.BlockId);
            viewAccessor.Write(offsetMf += sizeof(int), this.ColorId);
            viewAccessor.Write(offsetMf += sizeof(int), this.PrimaryZType);
            viewAccessor.Write(offsetMf += sizeof(int), this.PrimarySeismicType);
            viewAccessor.Write(offsetMf += sizeof(int), this.PickType);
            viewAccessor.Write(offsetMf += sizeof(int), this.IsInverted);
            viewAccessor.Write(offsetMf += sizeof(int), this.TypeEntryCount);
            viewAccessor.Write(offsetMf += sizeof(int), this.Visibility);
            viewAccessor.Write(offsetMf += sizeof(int), this.TimeStamp);
            viewAccessor.Write(offsetMf += sizeof(int), this.FaultPolygonSetId);
            viewAccessor.Write(offsetMf += sizeof(int), this.ParameterBlockId);
        }

        /// <summary>
        /// Sets most fields to -1 and takes Validity from HorizonSurface.HorizonHeaderValidity,
        /// cast to uint. Version, TypeEntryCount, TimeStamp and ParameterBlockId are left as they
        /// are.
        /// </summary>
        internal void InitCommon()
        {
            this.Validity = (uint)HorizonSurface.HorizonHeaderValidity;
            this.Visibility = -1;
            this.Id = -1;
            this.BlockId = -1;
            this.ColorId = -1;
            this.PrimaryZType = -1;
            this.PrimarySeismicType = -1;
            this.PickType = -1;
            this.IsInverted = -1;
            this.FaultPolygonSetId = -1;
        }

        internal void SetVisibilityMask()
        {
            ////if all values are set to visible,  the Visibility for a point should be ( 001101011 )
            ////Any non-set visibility value  (false) in this field should be always zero.
            var visibilityMask = (1 << 0) + (1 << 1) + (1 << 3) + (1 << 5) + (1 << 6);
            // Sets bits 0, 1, 3, 5 and 6, giving 1 + 2 + 8 + 32 + 64 = 107, or binary 1101011.
            // This replaces the -1 from InitCommon, which has every bit set.
            this.Visibility = visibilityMask;
        }
    }
}
