namespace com.ixtevio
{
using System.Runtime.InteropServices;


/// <summary>
/// @ingroup dotNET2Classes
/// Represents a SeismicGeometry object.
/// @section process How a SeismicGeometry is manufactured
/// Once an application has created or opened a Project (see Session.openProject() and
/// session.createProject() ), a SeismicGeometry will be constructed as part of
/// SeismicGeometryClass.getSeismicGeometrysInProject()
/// @see SeismicGeometryClass
/// @see SeismicGeometry
/// </summary>
[System.ComponentModel.Description("SeismicGeometry is synonymous with a survey. It contains a collection of SeismicDatasets that share a common geometry representation. It maintains annotation attributes which provide domain definitions and are common to all of the SeismicDatasets. These attributes are relevant to both 2D (for example LineGeometry2d) and 3D surveys (SeismicGeometry3d).")]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public partial class SeismicGeometry : Entity, ISeismicGeometry
{
	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry object.")]
	public unsafe galrinia_SeismicGeometry* seismicGeometry()
	{
		// Goes through the virtual unmanaged() rather than reading _unmanaged directly, so a
		// subclass override of unmanaged() also decides what this accessor returns.
		return unmanaged();

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry object.")]
	public virtual unsafe galrinia_SeismicGeometry* unmanaged()
	{
		// The cast only reinterprets the stored base pointer as galrinia_SeismicGeometry*; no type
		// check is made here, so the value is only as valid as what was stored in _unmanaged.
		return (galrinia_SeismicGeometry*) this._unmanaged;

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry object.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry object.")]
	public unsafe galrinia_SeismicGeometry* op_Implicit()
	{
		// Marked SpecialName under the op_Implicit name, but it is an instance method with no
		// parameters, so it still behaves as an ordinary call that forwards to unmanaged().
		return unmanaged();

	}

	/// <summary>
	/// The bool is marshalled as a one-byte value (U1) so that its size matches a one-byte native
	/// bool and not the four-byte Win32 BOOL default.
	/// </summary>
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// ReleaseSeismicGeometry() is called only on an explicit Dispose(true); when disposing is
		// false, only the base class runs its own path.
		if (disposing)
		{
			try
			{
				// This class's wrapper is released first, and the base release follows, so this
				// level is undone before the Entity level beneath it.
				ReleaseSeismicGeometry();

			}
			finally
			{
				// The finally block makes sure base.Dispose(true) runs even if
				// ReleaseSeismicGeometry() throws, so the Entity part is still released; the
				// exception then carries on to the caller.
				base.Dispose(true);
			}
		}
		else
		{
			// No derived release is called on this path; everything is left to
			// base.Dispose(false).
			base.Dispose(false);
		}
	}
}

/// <summary>
/// @ingroup dotNET2Classes
/// Provides methods pertaining to the SeismicGeometry class.
/// @see SeismicGeometry
/// </summary>
[System.ComponentModel.Description("Provides methods pertaining to the SeismicGeometry class.")]
public partial class SeismicGeometryClass : ISeismicGeometryClass
{
	/// <summary>
	/// Return a list of all the SeismicGeometry objects associated with the given Project object.
	/// An empty array (size = 0)  will be returned if there are no seismic geometries associated with the given galrinia_Project.
	/// @param project the project.
	/// @returns The list of Wells associated with the given Project.
	///
	/// </summary>
	[System.ComponentModel.Description("Return a list of all the SeismicGeometry objects associated with the given Project object.\nAn empty array (size = 0)  will be returned if there are no seismic geometries associated with the given galrinia_Project.\n@param project the project.@returns The list of Wells associated with the given Project.")]
	public virtual SeismicGeometry[] getSeismicGeometrysInProject(
		Project aProject
	)
	{
		// Forwards to the static SeismicGeometry.getSeismicGeometrysInProject; the instance method
		// exists so that callers can use this class through the ISeismicGeometryClass interface.
		return SeismicGeometry.getSeismicGeometrysInProject(aProject);

	}

	/// <summary>
	/// Narrows an Entity object to an SeismicGeometry object.
	/// @param entity the entity to be narrowed to an SeismicGeometry object.
	/// @throws galrinia_UserException If the Entity can't be narrowed to a SeismicGeometry object.
	/// </summary>
	[System.ComponentModel.Description("Narrows an Entity object to an SeismicGeometry object.\n@param entity the entity to be narrowed to an SeismicGeometry object.")]
	public virtual SeismicGeometry narrowEntity(
		Entity entity
	)
	{
		// Failure handling comes from the static SeismicGeometry.narrowEntity; nothing extra is
		// checked here.
		return SeismicGeometry.narrowEntity(entity);

	}

	/// <summary>
	/// Narrows an EntityArray object to an array of SeismicGeometry objects.
	/// @param entities the entity array to be narrowed to an array of SeismicGeometry objects.
	/// @throws galrinia_UserException If the Entities can't be narrowed to an array of SeismicGeometry objects.
	/// </summary>
	[System.ComponentModel.Description("Narrows an EntityArray object to an array of SeismicGeometry objects.\n@param entities the entity array to be narrowed to an array of SeismicGeometry objects.")]
	public virtual SeismicGeometry[] narrowEntityArray(
		Entity[] entities
	)
	{
		// Passes the managed Entity[] straight on; empty or mixed arrays behave however the static
		// narrowEntityArray handles them.
		return SeismicGeometry.narrowEntityArray(entities);

	}

}

/// <summary>
/// @ingroup dotNET2Classes
/// Represents a SeismicBinGridSystem object.
/// @section process How a SeismicBinGridSystem is manufactured
/// A SeismicBinGridSystem is obtained via SeismicBinGridSystemClass.getFromKey(),
/// SeismicBinGridSystemClass.newSeismicBinGridSystem() or
/// SeismicBinGridSystemClass.newSeismicBinGridSystemUsing3Points()
/// @see SeismicBinGridSystemClass
/// @see SeismicBinGridSystem
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public partial class SeismicBinGridSystem : CoordSystem, ISeismicBinGridSystem
{
	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicBinGridSystem object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicBinGridSystem object.")]
	public unsafe galrinia_SeismicBinGridSystem* seismicBinGridSystem()
	{
		// Goes through the virtual unmanaged(), so an override in a subclass also changes what
		// this accessor returns.
		return unmanaged();

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicBinGridSystem object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicBinGridSystem object.")]
	public virtual unsafe galrinia_SeismicBinGridSystem* unmanaged()
	{
		// A plain reinterpretation of the stored pointer as galrinia_SeismicBinGridSystem*, with no
		// runtime type check.
		return (galrinia_SeismicBinGridSystem*) this._unmanaged;

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicBinGridSystem object.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicBinGridSystem object.")]
	public unsafe galrinia_SeismicBinGridSystem* op_Implicit()
	{
		// SpecialName is set, but this is a parameterless instance method and not a C# conversion
		// operator; it just forwards to unmanaged().
		return unmanaged();

	}

	/// <summary>
	/// The bool is marshalled as one byte (U1) to match a one-byte native bool.
	/// </summary>
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// Releases the bin-grid level before the CoordSystem base does its own release.
				ReleaseSeismicBinGridSystem();
			}
			finally
			{
				// The finally block still lets the CoordSystem base release run when
				// ReleaseSeismicBinGridSystem() throws.
				base.Dispose(true);
			}
		}
		else
		{
			// On the non-disposing path, only the base class is released.
			base.Dispose(false);
		}
	}
}

/// <summary>
/// @ingroup dotNET2Classes
/// Provides methods pertaining to the SeismicBinGridSystem class.
/// @see SeismicBinGridSystem
/// </summary>
[System.ComponentModel.Description("Provides methods pertaining to the SeismicBinGridSystem class.")]
public class SeismicBinGridSystemClass : ISeismicBinGridSystemClass
{
	/// <summary>
	/// Create an galrinia_SeismicBinGridSystem object from given key.
	///
	///  @param key A stringified representaion of the a Coordinate System.
	///
	/// @throws galrinia_UserException couldn't create an Coordinate System object for given key.
	/// </summary>
	[System.ComponentModel.Description(" Create an galrinia_SeismicBinGridSystem object from given key. \n  @param key A stringified representaion of the a Coordinate System.\n  @throws galrinia_UserException couldn't create an Coordinate System object for given key. ")]
	public virtual SeismicBinGridSystem getFromKey(
		string key
	)
	{
		// Forwards to the static SeismicBinGridSystem.getFromKey; a key that cannot be resolved is
		// handled there.
		return SeismicBinGridSystem.getFromKey(key);

	}

	/// <summary>
	/// Create a coordinate system  which defines a gridded area imposed on a MapSystem.
	///  In this imposed grid, the X and Y axes may be rotated (via 'azimuth') from the MapSystem's X and
	///  Y axes.
	///  The first axis (rotated/translated from the MapSystem's X axis) is termed 'inline' and
	///  the second axis (corresponding to the MapSystem's Y axis) is termed 'xline'.
	///
	///  <P> NOTE: If you wish to rename these axes, the best way is
	///  to do so in your application, perhaps via the ReferenceValueService.
	///  </P>
	///
	///  <P> For point mappings from SBG to MAP: (inline, xline, z) <-> (x, y, z).</P>
	///
	/// @param deltaX       The distance in map units between two points on the
	///                 SeismicBinGrid's inline axis. The two points must be the same two
	///                 points used to specify incX.
	///
	/// @param deltaY       The distance in map units between two points on the
	///                 SeismicBinGrid's xline axis. The two points must be the same two
	///                 points used to specify incY.
	///
	///                 @param firstX       The origin of the X axis in SBG coordinate system.
	///
	/// @param firstY       The origin of the Y axis in SBG coordinate system.
	///
	/// @param incX         The distance in SBG units between two points on the
	///                 SeismicBinGrid's inline axis. The two points must be the same two
	///                 points used to specify deltaX.
	///
	/// @param incY         The distance in SBG units between two points on the
	///                 SeismicBinGrid's xline axis. The two points must be the same two
	///                 points used to specify deltaY.
	///
	/// @param est0         Easting coordinate in the reference map system of the
	///                 SBG origin
	///
	/// @param nrt0         Northing coordinate in the reference map system of the
	///                     SBG origin
	///
	/// @param azimuth      azimuth (clockwise angle from map north) to the second
	///                 axis in radians
	/// @param hgt0         Height coordinate in the reference map system of the
	///                     SBG origin
	///
	/// @param verticalUnit Units associated with the third axis quantity. It must be a similar
	///              unit to the reference system's third axis; i.e., there must exist
	///              a conversion factor.
	///
	/// @param zPositiveUp  Is the z-axis oriented such that it is positive up? This value
	///              will be combined with the delta[XY], inc[XY] scale factors to determine whether this
	///              coordinate system is left or right handed.
	///
	/// @param reference    the reference coordinate system from which this seismic bin/grid
	///              system is derived.
	///
	/// @param systemName   An arbitrary name associated with this system.
	///
	///
	///
	/// @return The newly constructed seismic bingrid coordinate system.
	///
	/// @throws galrinia_UserException If there was a problem creating the seismic bingrid coordinate system.
	/// </summary>
	[System.ComponentModel.Description("Create a coordinate system  which defines a gridded area imposed on a MapSystem.  In this imposed grid, the X and Y axes may be rotated (via 'azimuth') from the MapSystem's X and Y axes.  The first axis (rotated/translated from the MapSystem's X axis) is termed 'inline' and the second axis (corresponding to the MapSystem's Y axis) is termed 'xline'. <P> NOTE: If you wish to rename these axes, the best way is to do so in your application, perhaps via the ReferenceValueService.</P> <P> For point mappings from SBG to MAP: (inline, xline, z) <-> (x, y, z).</P> \n@param deltaX       The distance in map units between two points on the SeismicBinGrid's inline axis. The two points must be the same two points used to specify incX. \n@param deltaY       The distance in map units between two points on the SeismicBinGrid's xline axis. The two points must be the same two points used to specify incY. \n@param firstX       The origin of the X axis in SBG coordinate system. \n@param firstY       The origin of the Y axis in SBG coordinate system. \n@param incX         The distance in SBG units between two points on the SeismicBinGrid's inline axis. The two points must be the same two points used to specify deltaX. \n@param incY         The distance in SBG units between two points on the SeismicBinGrid's xline axis. The two points must be the same two points used to specify deltaY. \n@param est0         Easting coordinate in the reference map system of the SBG origin \n@param nrt0         Northing coordinate in the reference map system of the SBG origin \n@param azimuth      azimuth (clockwise angle from map north) to the second axis in radians \n@param hgt0         Height coordinate in the reference map system of the SBG origin \n@param verticalUnit Units associated with the third axis quantity. It must be a similar unit to the reference system's third axis; i.e., there must exist a conversion factor. \n@param zPositiveUp  Is the z-axis oriented such that it is positive up? This value will be combined with the delta[XY], inc[XY] scale factors to determine whether this coordinate system is left or right handed. \n@param reference    the reference coordinate system from which this seismic bin/grid system is derived. \n@param systemName   An arbitrary name associated with this system. \n@return The newly constructed seismic bingrid coordinate system.")]
	public virtual SeismicBinGridSystem newSeismicBinGridSystem(
		double deltaX,
		double deltaY,
		double firstX,
		double firstY,
		double incX,
		double incY,
		double est0,
		double nrt0,
		double azimuth,
		double hgt0,
		Unit verticalUnit,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool zPositiveUp,
		MapSystem reference,
		string systemName
	)
	{
		// The arguments go through in the declared order. Several of them are doubles that sit
		// next to each other (deltaX/deltaY, firstX/firstY, incX/incY, est0/nrt0), so swapping two
		// of them still compiles but gives a different grid.
		return SeismicBinGridSystem.newSeismicBinGridSystem(deltaX, deltaY, firstX, firstY, incX, incY, est0, nrt0, azimuth, hgt0, verticalUnit, zPositiveUp, reference, systemName);

	}

	/// <summary>
	///	Create a coordinate system  which defines a gridded area imposed on a MapSystem.
	///  In this
	///  imposed grid, the X and Y axes may be rotated (via 'azimuth') from the MapSystem's X and
	///  Y axes.
	///  The first axis (rotated/translated from the MapSystem's X axis) is termed
	///  'inline' and
	///  the second axis (corresponding to the MapSystem's Y axis) is termed 'xline'.
	///
	///  <P>
	///  NOTE: If you wish to rename these axes, the best way is to do so in your application,
	///  perhaps via the ReferenceValueService.
	///  </P>
	///
	///  <P>
	///  For point mappings from SBG to MAP: (inline, xline, z) <-> (x, y, z).</P>
	///
	///  @param deltaX       The distance in map units between two points on the
	///  SeismicBinGrid's inline axis. The two points must be the same two points used to
	///  specify incX.
	///
	///                 @param deltaY       The distance in map units between two points on the
	///  SeismicBinGrid's xline axis. The two points must be the same two points used to
	///  specify incY.
	///
	///                 @param firstX       The origin of the X axis in SBG coordinate system.
	///
	///                 @param firstY       The origin of the Y axis in SBG coordinate system.
	///
	///                 @param incX         The distance in SBG units between two points on the
	///  SeismicBinGrid's inline axis. The two points must be the same two points used to
	///  specify deltaX.
	///
	///                 @param incY         The distance in SBG units between two points on the
	///  SeismicBinGrid's xline axis. The two points must be the same two points used to
	///  specify deltaY.
	///
	///                 @param est0         Easting coordinate in the reference map system of the
	///  SBG origin
	///
	///                 @param nrt0         Northing coordinate in the reference map system of the
	///  SBG origin
	///
	///                 @param azimuth      azimuth (clockwise angle from map north) to the second
	///  axis in radians
	/// @param hgt0         Height coordinate in the reference map system of the
	///  SBG origin
	///
	///                 @param verticalUnit Units associated with the third axis quantity. It must be a similar
	///  unit to the reference system's third axis; i.e., there must exist
	///  a conversion factor.
	///
	///                 @param zPositiveUp  Is the z-axis oriented such that it is positive up? This value
	///  will be combined with the delta[XY], inc[XY] scale factors to determine whether this
	///  coordinate system is left or right handed.
	///
	///                 @param reference    the reference coordinate system from which this seismic bin/grid
	///  system is derived.
	///
	///                 @param systemName   An arbitrary name associated with this system.
	///
	///
	/// @return The newly constructed seismic bingrid coordinate system.
	///
	/// @throws com::ixtevio::UserException If there was a problem creating the seismic bingrid coordinate system.
	/// </summary>
	[System.ComponentModel.Description(" Create a coordinate system  which defines a gridded area imposed on a MapSystem.  In this  imposed grid, the X and Y axes may be rotated (via 'azimuth') from the MapSystem's X and  Y axes.  The first axis (rotated/translated from the MapSystem's X axis) is termed  'inline' and the second axis (corresponding to the MapSystem's Y axis) is termed 'xline'.\n  <P>  NOTE: If you wish to rename these axes, the best way is to do so in your application,  perhaps via the ReferenceValueService.</P>  <P>  For point mappings from SBG to MAP: (inline, xline, z) <-> (x, y, z).</P>   @param deltaX       The distance in map units between two points on the  SeismicBinGrid's inline axis. The two points must be the same two points used to  specify incX. \n @param deltaY       The distance in map units between two points on the  SeismicBinGrid's xline axis. The two points must be the same two points used to  specify incY. \n @param firstX       The origin of the X axis in SBG coordinate system. \n @param firstY       The origin of the Y axis in SBG coordinate system. \n @param incX         The distance in SBG units between two points on the  SeismicBinGrid's inline axis. The two points must be the same two points used to  specify deltaX. \n @param incY         The distance in SBG units between two points on the  SeismicBinGrid's xline axis. The two points must be the same two points used to  specify deltaY. \n @param est0         Easting coordinate in the reference map system of the SBG origin \n @param nrt0         Northing coordinate in the reference map system of the SBG origin \n @param azimuth      azimuth (clockwise angle from map north) to the second axis in radians \n @param hgt0         Height coordinate in the reference map system of the SBG origin \n @param verticalUnit Units associated with the third axis quantity. It must be a similar  unit to the reference system's third axis; i.e., there must exist a conversion factor.\n  @param zPositiveUp  Is the z-axis oriented such that it is positive up? This value  will be combined with the delta[XY], inc[XY] scale factors to determine whether this  coordinate system is left or right handed. \n @param reference    the reference coordinate system from which this seismic bin/grid  system is derived. \n @param systemName   An arbitrary name associated with this system.  @return The newly constructed seismic bingrid coordinate system. ")]
	public virtual SeismicBinGridSystem newSeismicBinGridSystemUsing3Points(
		Point2d sbgPoint1,
		Point2d worldXYPoint1,
		Point2d sbgPoint2,
		Point2d worldXYPoint2,
		Point2d sbgPoint3,
		Point2d worldXYPoint3,
		int numInlines,
		int numXlines,
		double hgt0,
		Unit verticalUnit,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool zPositiveUp,
		MapSystem reference,
		string systemName
	)
	{
		// The three sbg/world point pairs are passed in matching order (sbgPoint1 with
		// worldXYPoint1, and so on); a pair that is swapped or out of step still compiles.
		return SeismicBinGridSystem.newSeismicBinGridSystemUsing3Points(sbgPoint1, worldXYPoint1, sbgPoint2, worldXYPoint2, sbgPoint3, worldXYPoint3, numInlines, numXlines, hgt0, verticalUnit, zPositiveUp, reference, systemName);

	}

}

/// <summary>
/// @ingroup dotNET2Classes
/// Represents a SeismicGeometry3d object.
/// @section process How a SeismicGeometry3d is manufactured
/// Once an application has created or opened a Project (see Session.openProject() and
/// session.createProject() ), a SeismicGeometry3d will be constructed as part of
/// SeismicGeometry3dClass.getSeismicGeometry3dsInProject()
/// @see SeismicGeometry3dClass
/// @see SeismicGeometry3d
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public partial class SeismicGeometry3d : SeismicGeometry, ISeismicGeometry3d
{
	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry3d object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry3d object.")]
	public unsafe galrinia_SeismicGeometry3d* seismicGeometry3d()
	{
		// Goes through the virtual unmanaged(), so a subclass override also sets what this
		// accessor returns.
		return unmanaged();

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry3d object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry3d object.")]
	public virtual unsafe galrinia_SeismicGeometry3d* unmanaged()
	{
		// Hides SeismicGeometry.unmanaged() with a new virtual slot; which version runs depends on
		// the static type of the reference it is called through.
		return (galrinia_SeismicGeometry3d*) this._unmanaged;

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry3d object.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_SeismicGeometry3d object.")]
	public unsafe galrinia_SeismicGeometry3d* op_Implicit()
	{
		// A SpecialName instance method that forwards to this class's unmanaged().
		return unmanaged();

	}

	/// <summary>
	/// The bool is marshalled as one byte (U1) to match a one-byte native bool.
	/// </summary>
	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// Releases the 3D level first; base.Dispose(true) then goes on to
				// SeismicGeometry.Dispose, which calls ReleaseSeismicGeometry(), so the levels are
				// released from the most derived down.
				ReleaseSeismicGeometry3d();
			}
			finally
			{
				// The finally block makes sure the SeismicGeometry chain still runs if
				// ReleaseSeismicGeometry3d() throws.
				base.Dispose(true);
			}
		}
		else
		{
			// On the non-disposing path, no derived release is called at this level.
			base.Dispose(false);
		}
	}
}

/// <summary>
/// @ingroup dotNET2Classes
/// Provides methods pertaining to the SeismicGeometry3d class.
/// @see SeismicGeometry3d
/// </summary>
public partial class SeismicGeometry3dClass : ISeismicGeometry3dClass
{
	/// <summary>
	/// @ingroup bcls_galrinia_SeismicGeometry3dClass
	///
	/// Return a list of all the galrinia_SeismicGeometry3d objects associated with the given
	/// galrinia_Project object.
	/// An empty array (size = 0)  will be returned if there are no surveys associated with the
	/// given galrinia_Project.
	/// @param project the project.
	///
	/// @returns The list of Wells associated with the given Project.
	///
	/// @throws galrinia_UserException
	///
	/// </summary>
	[System.ComponentModel.Description("Return a list of all the galrinia_SeismicGeometry3d objects associated with the given galrinia_Project object.  An empty array (size = 0)  will be returned if there are no surveys associated with the  given galrinia_Project. @param project the project. ")]
	public virtual SeismicGeometry3d[] getSeismicGeometry3dsInProject(
		Project aProject
	)
	{
		// Forwards to the static SeismicGeometry3d.getSeismicGeometry3dsInProject.
		return SeismicGeometry3d.getSeismicGeometry3dsInProject(aProject);

	}

	/// <summary>
	/// @ingroup bcls_galrinia_SeismicGeometry3dClass
	///
	/// Narrow an galrinia_Entity object to an galrinia_SeismicGeometry3d object.
	/// @param entity the entity to be narrowed to an galrinia_SeismicGeometry3d object.
	/// the entity to be narrowed to an galrinia_SeismicGeometry3d object.
	/// @param onlyAllowSeismicGeometry3d a flag telling if the user wants an exception to be
	/// thrown or not when the entity can't be narrowed to an galrinia_SeismicGeometry3d object.
	///
	/// @throws galrinia_UserException If the Entity can't be narrowed to a SeismicGeometry3d object.
	///
	/// </summary>
	[System.ComponentModel.Description("Narrow an galrinia_Entity object to an galrinia_SeismicGeometry3d object. @param entity the entity to be narrowed to an galrinia_SeismicGeometry3d object. @param onlyAllowSeismicGeometry3d a flag telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_SeismicGeometry3d object. ")]
	public virtual SeismicGeometry3d narrowEntity(
		Entity entity
	)
	{
		// Takes no onlyAllowSeismicGeometry3d flag; whether a failed narrow throws is decided only
		// by the static SeismicGeometry3d.narrowEntity.
		return SeismicGeometry3d.narrowEntity(entity);

	}

	/// <summary>
	/// @ingroup bcls_galrinia_SeismicGeometry3dClass
	///
	/// Narrow an galrinia_EntityArray object to an galrinia_SeismicGeometry3dArray object.
	/// @param entityArray the entity array to be narrowed to an galrinia_SeismicGeometry3dArray object.
	/// the entity array to be narrowed to an galrinia_SeismicGeometry3dArray object.
	/// @param onlyAllowSeismicGeometry3ds a flag telling if the user wants an exception to be
	/// thrown or not when other entity types than galrinia_SeismicGeometry3d
	/// exist in the galrinia_EntityArray to be narrowed.
	///
	/// @throws galrinia_UserException If the Entities can't be narrowed to an array of SeismicGeometry3d objects.
	///
	/// </summary>
	[System.ComponentModel.Description("Narrow an galrinia_EntityArray object to an galrinia_SeismicGeometry3dArray object. @param entityArray the entity array to be narrowed to an galrinia_SeismicGeometry3dArray object. @param onlyAllowSeismicGeometry3ds a flag telling if the user wants an exception to be thrown or not when other entity types than galrinia_SeismicGeometry3d exist in the galrinia_EntityArray to be narrowed. ")]
	public virtual SeismicGeometry3d[] narrowEntityArray(
		Entity[] entities
	)
	{
		// Takes no onlyAllowSeismicGeometry3ds flag; how an entity of another type is handled is
		// decided by the static narrowEntityArray.
		return SeismicGeometry3d.narrowEntityArray(entities);

	}

	/// <summary>
	/// @ingroup bcls_galrinia_SeismicGeometry3dClass
	///
	/// Create a new SeismicGeometry3d in the data store.
	///
	/// @param session the session the object is to be associated with.
	/// @param project identifies the project where the new SeismicGeometry3d will be created
	/// @param name of the seismic geometry (3D survey)
	/// @param numInlines the number of inline grid nodes
	/// @param numCrosslines the number of crossline grid nodes
	/// @param cs the SeismicBinGrid coordinate system which the extent is described in. The
	/// SeismicBinGridSystem has a reference to the MapSystem so transformations can
	/// be performed between BinGrid and Map coordinate points.
	///
	/// @returns the newly created SeismicGeometry3d object
	///
	/// @throws galrinia_UserException couldn't create the SeismicGeometry3d.
	///
	/// </summary>
	[System.ComponentModel.Description("Create a new SeismicGeometry3d in the data store. @param session the session the object is to be associated with. @param project identifies the project where the new SeismicGeometry3d will be created @param name of the seismic geometry (3D survey) @param numInlines the number of inline grid nodes @param numCrosslines the number of crossline grid nodes @param cs the SeismicBinGrid coordinate system which the extent is described in. The SeismicBinGridSystem has a reference to the MapSystem so transformations can be performed between BinGrid and Map coordinate points. @return the newly created SeismicGeometry3d object @throws galrinia_UserException couldn't create the SeismicGeometry3d. ")]
	public virtual SeismicGeometry3d createNewSeismicGeometry3d(
		Session session,
		Project project,
		string name,
		uint numInlines,
		uint numCrosslines,
		SeismicBinGridSystem cs
	)
	{
		// numInlines and numCrosslines are uint, so a negative count cannot be passed at all; zero
		// can still be passed.
		return SeismicGeometry3d.createNewSeismicGeometry3d(session, project, name, numInlines, numCrosslines, cs);

	}

}

/// <summary>
/// @ingroup dotNET2Classes
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class SeismicTypes
{
	/// <summary>
	/// These are const fields, so their values are copied into any assembly that uses them when it
	/// is compiled; changing a value here needs those callers to be rebuilt too.
	/// </summary>
	public const string INLINE = "INLINE";
	public const string XLINE = "XLINE";
	public const string TIME = "TIME";
	public const string DEPTH = "DEPTH";
}

}
