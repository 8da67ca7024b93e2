namespace Callemex.Entities
{
    using Callemex.Data.Objects;

    /// <summary>
    /// Represents  borehole landing point location in section/quarter system
    /// </summary>
    public class BoreholeLandingSectionCornerFootage : FootageBase
    {
        /// <summary>
        /// Initializes a new instance of the BoreholeLandingSectionCornerFootage class.
        /// </summary>
        public BoreholeLandingSectionCornerFootage()
        {
            // Corner-based footage sets FootageType to 1 and BoreholeLandingSectionLineFootage
            // sets it to 0, so this value is what differs between the two FootageBase subclasses.
            // If either value changes, keep the two distinct.
            this.FootageType = 1;
        }

        /// <summary>
        /// Gets or sets landing section corner reference
        /// </summary>
        public string SectionCornerReference { get; set; }

        /// <summary>
        /// Gets or sets North South Footage to the landing section
        /// </summary>
        public double? NorthSouthFootage { get; set; }

        /// <summary>
        /// Gets or sets East West Footage to the landing section
        /// </summary>
        public double? EastWestFootage { get; set; }

        /// <summary>
        /// Gets or sets line direction for the landing section
        /// </summary>
        public string LineDirection { get; set; }
    }

    /// <summary>
    /// Represents borehole landing point location in section/quatrer system
    /// </summary>
    public class BoreholeLandingSectionLineFootage : FootageBase
    {
        /// <summary>
        /// Initializes a new instance of the BoreholeLandingSectionLineFootage class.
        /// </summary>
        public BoreholeLandingSectionLineFootage()
        {
            // Line-based footage sets FootageType to 0, the counterpart of the 1 set for corner
            // footage. Any check on FootageType that tells the two kinds apart relies on these
            // values staying different.
            this.FootageType = 0;
        }

        /// <summary>
        /// Gets or sets North South Footage to the landing section
        /// </summary>
        public double? NorthSouthFootage { get; set; }

        /// <summary>
        /// Gets or sets North south direction for footage
        /// </summary>
        public string NorthSouthDirection { get; set; }

        /// <summary>
        /// Gets or sets East West Footage to the landing section 
        /// </summary>
        public double? EastWestFootage { get; set; }

        /// <summary>
        /// Gets or sets East West direction for footage
        /// </summary>
        public string EastWestDirection { get; set; }

        /// <summary>
        /// Gets or sets footage reference for the landing section
        /// </summary>
        public string FootageReference { get; set; }
    }
}
