namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// <para>A coordinate is a point within the context of a coordinate system.</para>
    /// </summary>
    [Description("A coordinate is a point within the context of a coordinate system.")]
    public interface ICoordinate
    {
        /// <summary>The coordinate system.</summary>
        [Description("The coordinate system.")]
        CoordSystem cs {get; set;}

        /// <summary>The point.</summary>
        [Description("The point.")]
        CoordPoint point {get; set;}

        /// <summary>Returns the string representation of the coordinate.</summary>
        [Description("Returns the string representation of the coordinate.")]
        string ToString();
    }

}
