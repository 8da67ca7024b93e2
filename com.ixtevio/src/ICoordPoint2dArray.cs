namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// <para>A collection of 2d points and an associated coordinate system.</para>
    /// </summary>
    [Description("Collection of 2d points and an associated coordinate system.")]
    public interface ICoordPoint2dArray
    {
        /// <summary>The coordinate system.</summary>
        [Description("The coordinate system.")]
        CoordSystem cs {get; set;}

        /// <summary>The 2d points.</summary>
        [Description("The Point2dArray.")]
        Point2d[] points {get; set;}
    }

}
