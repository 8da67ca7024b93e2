namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// <para>A group of coordinates within a common coordinate system.</para>
    /// </summary>
    [Description("A group of coordinates within a common coordinate system.")]
    public interface ICoordinateArray
    {
        /// <summary>The coordinate system.</summary>
        [Description("The coordinate system.")]
        CoordSystem cs {get; set;}

        /// <summary>The points of the Coordinate array.</summary>
        [Description("The points of the Coordinate array.")]
        CoordPoint[] points {get; set;}
    }

}
