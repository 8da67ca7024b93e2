/*
 * Exposes CoordSystem's static operations as instance methods, so an interop client that can only
 * call through an object (ICoordSystemClass, with no generated class interface) can reach them.
 * Every method forwards its arguments unchanged and returns the static call's result. The class
 * has no fields, so the z domain and preferred systems set through one instance are read back the
 * same through any other instance and through CoordSystem directly. getDefaultSystem reads that
 * shared state, so the setters must run first for it to return a configured system.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[Description("Provides methods pertaining to the CoordSystem class.")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CoordSystemClass : ICoordSystemClass
	{
        [Description("Creates a CoordSystem object from given stringified Coordinate System.\n"
			+ " @param stringifiedSession a stringified Coordinate System.")]
		public virtual CoordSystem getFromString(string coordSystem)
		{
			// The string passes through unchanged, with no null or empty check, so such input
			// reaches CoordSystem.getFromString as it is.
			return CoordSystem.getFromString(coordSystem);
		}

        [Description("Creates an CoordSystem object from given key.\n @param key A stringified representaion of the a Coordinate System.")]
        public virtual CoordSystem getFromKey (string key)
        {
            return CoordSystem.getFromKey(key);
        }
        
        [Description("Sets the preferred type of coordinate system.\n"
			+ "The default type is GALRINIA_CS_Time.\n"
			+ " @param zDomain the new CoordSystemZDomain.")]
		public virtual void setZDomain(CoordSystemZDomain zDomain)
		{
			// The value is stored on CoordSystem, not on this object, so every later caller of
			// getZDomain and getDefaultSystem sees the change.
			CoordSystem.setZDomain(zDomain);
		}

        [Description("Returns the Z Domain passed in the last call to the set method "
			+ "or returns the time Z Domain if the set method has never been called.")]
		public virtual CoordSystemZDomain getZDomain()
		{
			return CoordSystem.getZDomain();
		}

        [Description("Returns the CoordSystem's default coordinate system.\n"
			+ "This method will be called by methods on derived Entity classes where a default coordinate system is needed. "
			+ "This method will return either the CoordSystem::getPreferredDepthSystem() or the CoordSystem::getPreferredTimeSystem() based on the zDomain.\n"
			+ "The returned CoordSystem may be a non initialized CoordSystem object.")]
		public virtual CoordSystem getDefaultSystem()
		{
			// Example: after the z domain is switched to depth, this returns the depth choice. If
			// setPreferredDepthSystem was never called, that choice is the non-initialized object.
			return CoordSystem.getDefaultSystem();
		}

        [Description("Sets the CoordSystem class' Preferred Depth Coordinate System.\n @param cs the CoordSystem class' new Preferred Depth Coordinate System.")]
		public virtual void setPreferredDepthSystem (CoordSystem coordSystem)
		{
			// The argument goes straight to CoordSystem.setPreferredDepthSystem, and
			// getPreferredDepthSystem and getDefaultSystem then read the stored value.
			CoordSystem.setPreferredDepthSystem(coordSystem);
		}

        [Description("Returns the Coordinate System passed in the last call to the setPreferredDepthSystem method "
			+ "or returns a non-initialized CoordSystem object (i.e. isNil() is true) if the set method has never been called.")]
		public virtual CoordSystem getPreferredDepthSystem()
		{
			return CoordSystem.getPreferredDepthSystem();
		}

        [Description("Sets the CoordSystem class' Preferred Time Coordinate System.\n @param cs the CoordSystem class' new Preferred Time Coordinate System.")]
		public virtual void setPreferredTimeSystem (CoordSystem coordSystem)
		{
			// This is the time counterpart of setPreferredDepthSystem. It feeds
			// getPreferredTimeSystem and the time branch of getDefaultSystem.
			CoordSystem.setPreferredTimeSystem(coordSystem);
		}

        [Description("Returns the Coordinate System passed in the last call to the setPreferredTimeSystem method "
			+ "or returns a non-initialized CoordSystem object (i.e. isNil() is true) if the set method has never been called.")]
		public virtual CoordSystem getPreferredTimeSystem()
		{
			return CoordSystem.getPreferredTimeSystem();
		}

        [Description("Returns a common, or predefined, coordinate system Coordinate System from given common name.")]
        public virtual CoordSystem getCoordinateSystemByCommonName(string commonName)
        {
            // commonName is passed through unchanged. Which names are recognized is decided by
            // CoordSystem.getCoordinateSystemByCommonName.
            return CoordSystem.getCoordinateSystemByCommonName(commonName);
        }

        [Description("Returns the 'Australian Geodetic System of 1984'  Coordinate System.")]
        public virtual CoordSystem getAGD84()
        {
            // This getter and each named-datum getter after it through getWGS84 forward to the
            // static of the same name on CoordSystem, with no arguments.
            return CoordSystem.getAGD84();
        }

        [Description("Returns the 'European Datum of 1950'  Coordinate System.")]
        public virtual CoordSystem getED50()
        {
            return CoordSystem.getED50();
        }

        [Description("Returns the 'European Datum of 1987'  Coordinate System.")]
        public virtual CoordSystem getED87()
        {
            return CoordSystem.getED87();
        }

        [Description("Returns the 'Indonesia Datum of 1974'  Coordinate System.")]
        public virtual CoordSystem getID74()
        {
            return CoordSystem.getID74();
        }

        [Description("Returns the 'North American Datum of 1927'  Coordinate System.")]
        public virtual CoordSystem getNAD27()
        {
            return CoordSystem.getNAD27();
        }

        [Description("Returns the 'North American Datum of 1983'  Coordinate System.")]
        public virtual CoordSystem getNAD83()
        {
            return CoordSystem.getNAD83();
        }

        [Description("Returns the 'South American Datum of 1969'  Coordinate System.")]
        public virtual CoordSystem getSAD69()
        {
            return CoordSystem.getSAD69();
        }

        [Description("Returns the 'World Geodetic System of 1984'  Coordinate System.")]
        public virtual CoordSystem getWGS84()
        {
            return CoordSystem.getWGS84();
        }

        [Description("Return the names of all the parameters for the currently defined systems, datums, and ellipsoids.")]
        public virtual string[] getAllParameterNames()
        {
            return CoordSystem.getAllParameterNames();
        }


	}
}
