namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// The CoordSystem class provides coordinate transformation services from one coordinate 
    /// system to another. Coordinate systems may be defined in terms of other coordinate systems.     
    /// </summary>
    [Description("Provides methods pertaining to the CoordSystem class.")]
    public interface ICoordSystemClass  
    {
        /// <summary>
        /// Creates a CoordSystem object from given stringified Coordinate System.
        ///  @param stringifiedSession a stringified Coordinate System.
        /// </summary>
        [Description("Creates a CoordSystem object from given stringified Coordinate System.\n @param stringifiedSession a stringified Coordinate System.")]
        CoordSystem getFromString(string coordSystem);

        /// <summary>
        /// Creates an CoordSystem object from given key.
        /// @param key A stringified representaion of the a Coordinate System.
        /// </summary>
        [Description("Creates an CoordSystem object from given key.\n @param key A stringified representaion of the a Coordinate System.")]
        CoordSystem getFromKey(string key);

        /// <summary>
        /// Sets the preferred type of coordinate system.
        /// The default type is GALRINIA_CS_Time.
        /// @param zDomain the new CoordSystemZDomain.
        /// </summary>
        [Description("Sets the preferred type of coordinate system.\nThe default type is GALRINIA_CS_Time.\n @param zDomain the new CoordSystemZDomain.")]
        void setZDomain(CoordSystemZDomain zDomain);

        /// <summary>
        /// Returns the Z Domain passed in the last call to the set method or
        /// returns the time Z Domain if the set method has never been called.
        /// </summary>
        [Description("Returns the Z Domain passed in the last call to the set method or returns the time Z Domain if the set method has never been called.")]
        CoordSystemZDomain getZDomain();

        /// <summary>
        /// Returns the CoordSystem's default coordinate system.
        /// This method will be called by methods on derived Entity classes where a default 
        /// coordinate system is needed. This method will return either the 
        /// CoordSystem::getPreferredDepthSystem() or the CoordSystem::getPreferredTimeSystem()
        /// based on the zDomain.
        /// The returned CoordSystem may be a non initialized CoordSystem object.
        /// </summary>
        [Description("Returns the CoordSystem's default coordinate system.\nThis method will be called by methods on derived Entity classes where a default coordinate system is needed. This method will return either the CoordSystem::getPreferredDepthSystem() or the CoordSystem::getPreferredTimeSystem() based on the zDomain.\nThe returned CoordSystem may be a non initialized CoordSystem object.")]
        CoordSystem getDefaultSystem();
        
        /// <summary>
        /// Sets the CoordSystem class' Preferred Depth Coordinate System.
        /// @param cs the CoordSystem class' new Preferred Depth Coordinate System.
        /// </summary>
        [Description("Sets the CoordSystem class' Preferred Depth Coordinate System.\n @param cs the CoordSystem class' new Preferred Depth Coordinate System.")]
        void setPreferredDepthSystem(CoordSystem coordSystem);
        
        /// <summary>
        /// Returns the Coordinate System passed in the last call to the
        /// setPreferredDepthSystem method or returns a non-initialized CoordSystem
        /// object (i.e. isNil() is true) if the set method has never been called.
        /// </summary>
        [Description("Returns the Coordinate System passed in the last call to the setPreferredDepthSystem method or returns a non-initialized CoordSystem object (i.e. isNil() is true) if the set method has never been called.")]
        CoordSystem getPreferredDepthSystem();
        
        /// <summary>
        /// Sets the CoordSystem class' Preferred Time Coordinate System.
        /// @param cs the CoordSystem class' new Preferred Time Coordinate System.
        /// </summary>
        [Description("Sets the CoordSystem class' Preferred Time Coordinate System.\n @param cs the CoordSystem class' new Preferred Time Coordinate System.")]
        void setPreferredTimeSystem(CoordSystem coordSystem);
       
        /// <summary>
        /// Returns the Coordinate System passed in the last call to the
        /// setPreferredTimeSystem method or returns a non-initialized CoordSystem
        /// object (i.e. isNil() is true) if the set method has never been called.
        /// </summary>
        [Description("Returns the Coordinate System passed in the last call to the setPreferredTimeSystem method or returns a non-initialized CoordSystem object (i.e. isNil() is true) if the set method has never been called.")]
        CoordSystem getPreferredTimeSystem();

        /// <summary>
        /// Returns a common, or predefined, coordinate system Coordinate System
        /// from given common name.
        /// </summary>
        [Description("Returns a common, or predefined, coordinate system Coordinate System from given common name.")]
        CoordSystem getCoordinateSystemByCommonName(string commonName);

        /// <summary>
        /// Returns the 'Australian Geodetic System of 1984'  Coordinate System.
        /// </summary>
        [Description("Returns the 'Australian Geodetic System of 1984'  Coordinate System.")]
        CoordSystem getAGD84();

        /// <summary>
        /// Returns the 'European Datum of 1950'  Coordinate System.
        /// </summary>
        [Description("Returns the 'European Datum of 1950'  Coordinate System.")]
        CoordSystem getED50();

        /// <summary>
        /// Returns the 'European Datum of 1987'  Coordinate System.
        /// </summary>
        [Description("Returns the 'European Datum of 1987'  Coordinate System.")]
        CoordSystem getED87();

        /// <summary>
        /// Returns the 'Indonesia Datum of 1974'  Coordinate System.
        /// </summary>
        [Description("Returns the 'Indonesia Datum of 1974'  Coordinate System.")]
        CoordSystem getID74();
        
        /// <summary>
        /// Returns the 'North American Datum of 1927'  Coordinate System.
        /// </summary>
        [Description("Returns the 'North American Datum of 1927'  Coordinate System.")]
        CoordSystem getNAD27();

        /// <summary>
        /// Returns the 'North American Datum of 1983'  Coordinate System.
        /// </summary>
        [Description("Returns the 'North American Datum of 1983'  Coordinate System.")]
        CoordSystem getNAD83();
        
        /// <summary>
        /// Returns the 'South American Datum of 1969'  Coordinate System.
        /// </summary>
        [Description("Returns the 'South American Datum of 1969'  Coordinate System.")]
        CoordSystem getSAD69();
       
        /// <summary>
        /// Returns the 'World Geodetic System of 1984'  Coordinate System.
        /// </summary>
        [Description("Returns the 'World Geodetic System of 1984'  Coordinate System.")]
        CoordSystem getWGS84();
        
        /// <summary>
        /// Return the names of all the parameters for the currently
        /// defined systems, datums, and ellipsoids.
        /// </summary>
        [Description("Return the names of all the parameters for the currently defined systems, datums, and ellipsoids.")]
        string[] getAllParameterNames();
    }

}
