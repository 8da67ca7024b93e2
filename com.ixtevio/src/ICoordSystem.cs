namespace com.ixtevio
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para>A coordinate system is defined by establishing the transformation
    /// parameters from an original system.</para>
    /// <para>The parameters depend on the transformation algorithm used,
    /// which in turn depends on the type of system it is and the type
    /// of the original system. A system also has a name, and several descriptive
    /// parameters. Some types of systems have a limited area of applicability.</para>
    /// <para>All of these transformation parameters and descriptive parameters are
    /// expressed in a sequence of named values. The values may be string, integer,
    /// or double-precision floating point values.</para>
    /// </summary>
    [Description("A coordinate system is defined by establishing the transformation parameters from an original system.\n" +
        "The parameters depend on the transformation algorithm used, which in turn depends on the type of system it is and the type of the original system. A system also has a name, and several descriptive parameters. Some types of systems have a limited area of applicability.\n" +
        "All of these transformation parameters and descriptive parameters are expressed in a sequence of named values. The values may be string, integer, or double-precision floating point values.")]
    public interface ICoordSystem 
    {
        /// <summary>
        ///  Returns true if the remote object has not been initialized.
        /// </summary>
        [Description("Returns true if the remote object has not been initialized.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isNil();

        /// <summary>
        ///  Returns the ID of the coordinate system.
        /// </summary>
        [Description("Returns the ID of the coordinate system.")]
        string getId();

        /// <summary>
        /// Returns the name of the coordinate system.
        /// </summary>
        [Description("Returns the name of the coordinate system.")]
        string getName();

        /// <summary>
        /// Returns the description of the coordinate system.
        /// </summary>
        [Description("Returns the description of the coordinate system.")]
            string getDescription();

        /// <summary>
        /// Returns the specification of the coordinate system.
        /// </summary>
        [Description("Returns the specification of the coordinate system.")]
        string getSpecification();

        /// <summary>
        /// Returns the key of the coordinate system.
        /// </summary>
        [Description("Returns the key of the coordinate system.")]
        string getKey();

        /// <summary>
        /// Returns true if the coordinate system represents a depth Coordinate System.
        /// </summary>
        [Description("Returns true if the coordinate system represents a depth Coordinate System.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isDepthSystem();

        /// <summary>
        /// Returns true if the coordinate system represents a time Coordinate System.
        /// </summary>
        [Description("Returns true if the coordinate system represents a time Coordinate System.")]
        [return: MarshalAs(UnmanagedType.U1)]
        bool isTimeSystem();

        /// <summary>
        /// Returns the logical identifier associated with the values projected
        /// along axis 1 of this Coordinate System.
        /// </summary>
        [Description("Returns the logical identifier associated with the values projected along axis 1 of this Coordinate System.")]
        string xAxisLabel();

        /// <summary>
        /// Returns the logical identifier associated with the values projected
        /// along axis 2 of this Coordinate System.
        /// </summary>
        [Description("Returns the logical identifier associated with the values projected along axis 2 of this Coordinate System.")]
        string yAxisLabel();

        /// <summary>
        ///  Returns the logical identifier associated with the values projected
        /// along axis 3 of this Coordinate System.
        /// </summary>
        [Description("Returns the logical identifier associated with the values projected along axis 3 of this Coordinate System.")]
        string zAxisLabel();
        
        /// <summary>
        /// Returns the units of the values projected
        /// along axis 1 of this Coordinate System.
        /// </summary>
        [Description("Returns the units of the values projected along axis 1 of this Coordinate System.")]
        Unit xAxisUnit();

        /// <summary>
        /// Returns the units of the values projected
        /// along axis 2 of this Coordinate System.
        /// </summary>
        [Description("Returns the units of the values projected along axis 2 of this Coordinate System.")]
            Unit yAxisUnit();

        /// <summary>
        /// Returns the units of the values projected
        /// along axis 3 of this Coordinate System.
        /// </summary>
        [Description("Returns the units of the values projected along axis 3 of this Coordinate System.")]
        Unit zAxisUnit(); 
        
        /// <summary>
        /// Converts data relative to the coordinate system in the 'from' Coordinate
        /// to a Coordinate with data relative to this Coordinate
        /// System.
        /// @param from the coordinate to be transformed.
        /// </summary>
        [Description("Converts data relative to the coordinate system in the 'from' Coordinate to a Coordinate with data relative to this Coordinate System.\n@param from the coordinate to be transformed.")]
        Coordinate transformCoordinate(Coordinate from);

        /// <summary>
        /// Converts data relative to the coordinate systems in the
        /// 'from' CoordinateArray to a CoordinateArray with data
        /// relative to this Coordinate System.
        /// @param from the coordinate array to be transformed.
        /// </summary> 
        [Description("Converts data relative to the coordinate systems in the 'from' CoordinateArray to a CoordinateArray with data relative to this Coordinate System.\n@param from the coordinate array to be transformed.")]
        CoordinateArray transformCoordinateArray(CoordinateArray from);
    }
}
