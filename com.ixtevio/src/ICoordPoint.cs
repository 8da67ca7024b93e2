namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// <para>A point in 3D space.</para>
    /// <para>No meaning should be attributed to the x, y, and z
    /// field names other than they represent values within some
    /// unspecified coordinate space.</para>
    /// </summary>
    [Description("A point in 3D space.\n" +
        "No meaning should be attributed to the x, y, and z field names other than they represent values within some unspecified coordinate space.")]
    public interface ICoordPoint
    {
        /// <summary>The x attribute of the point.</summary>
        [Description("The x attribute of the point.")]
        double x {get; set;}

        /// <summary>The y attribute of the point.</summary>
        [Description("The y attribute of the point.")]
        double y {get; set;}

        /// <summary>The z attribute of the point.</summary>
        [Description("The z attribute of the point.")]
        double z {get; set;}
    }
}
