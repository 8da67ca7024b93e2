namespace GARRALIN.Kingdom.POCO
{
    using System;

    // Columns that the Kingdom facade (part 082) and its entities read and write.

    public partial class Well
    {
        public string Name { get; set; }

        public string WellNumber { get; set; }

        public Nullable<double> KBElevation { get; set; }

        public Nullable<int> ActiveBoreholeId { get; set; }
    }

    public partial class WellVis
    {
        public int OwningAuthorId { get; set; }

        /// <summary>
        /// The (well id, visibility mask) pairs, as 32-bit integers.
        /// </summary>
        public byte[] PackedData { get; set; }
    }

    public partial class LogData
    {
        public Nullable<int> AliasId { get; set; }

        public Nullable<int> LogTypeId { get; set; }
    }
}
