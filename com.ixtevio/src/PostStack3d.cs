namespace com.ixtevio
{
using System.Runtime.InteropServices;


/// <summary>
/// @ingroup dotNET2Classes
/// Represents a PostStack3d object.
/// @section process How a PostStack3d is manufactured
/// Once an application has created or opened a Project (see Session.openProject() and
/// session.createProject() ), a PostStack3d will be constructed as part of
/// PostStack3dClass.getPostStack3dsInProject()
/// @see PostStack3dClass
/// @see PostStack3d
/// </summary>
[System.ComponentModel.Description("The PostStack3d interface represents a three dimensional array of sample values. The samples in the PostStack3d are of homogenous data type. Sample data types supported by PostStack3d are byte, short, long, float, and double. The samples are retrieved and written via interfaces called Accessors (supports individual samples, traces, planes, and subvolumes). The data is written immediately to disk, the server does not buffer the data in a cache.")]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public partial class PostStack3d : SeismicDataset, IPostStack3d
{
	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3d object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3d object.")]
	public unsafe galrinia_PostStack3d* postStack3d()
	{
		// Goes through the virtual unmanaged(), so BrickVolume's override applies.
		return unmanaged();

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3d object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3d object.")]
	public virtual unsafe galrinia_PostStack3d* unmanaged()
	{
		// Reinterprets the stored pointer as galrinia_PostStack3d*, with no runtime type check.
		return (galrinia_PostStack3d*) this._unmanaged;

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3d object.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_PostStack3d object.")]
	public unsafe galrinia_PostStack3d* op_Implicit()
	{
		// A SpecialName instance method that forwards to unmanaged().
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
				// Releases the PostStack3d level before the SeismicDataset base does its own
				// release.
				ReleasePostStack3d();
			}
			finally
			{
				// The finally block keeps the base release running if ReleasePostStack3d() throws.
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
/// Provides methods pertaining to the PostStack3d class.
/// @see PostStack3d
/// </summary>
[System.ComponentModel.Description("Provides methods pertaining to the PostStack3d class.")]
public partial class PostStack3dClass : IPostStack3dClass
{
	/// <summary>
	/// Return a list of all the PostStack3d objects associated with the given Project object.
	/// An empty array (size = 0)  will be returned if there are no PostStack3d associated with the given Project.
	/// @param project the project.
	/// @returns The list of Wells associated with the given Project.
	///
	/// </summary>
	[System.ComponentModel.Description("Return a list of all the PostStack3d objects associated with the given Project object.\nAn empty array (size = 0)  will be returned if there are no PostStack3d associated with the given Project.\n@param project the project.@returns The list of Wells associated with the given Project.")]
	public virtual PostStack3d[] getPostStack3dsInProject(
		Project aProject
	)
	{
		// Forwards to the static PostStack3d.getPostStack3dsInProject.
		return PostStack3d.getPostStack3dsInProject(aProject);

	}

	/// <summary>
	/// Narrows an Entity object to an PostStack3d object.
	/// @param entity the entity to be narrowed to an PostStack3d object.
	/// @throws galrinia_UserException If the Entity can't be narrowed to a PostStack3d object.
	/// </summary>
	[System.ComponentModel.Description("Narrows an Entity object to an PostStack3d object.\n@param entity the entity to be narrowed to an PostStack3d object.")]
	public virtual PostStack3d narrowEntity(
		Entity entity
	)
	{
		// Failure handling is left to the static PostStack3d.narrowEntity.
		return PostStack3d.narrowEntity(entity);

	}

	/// <summary>
	/// Narrows an EntityArray object to an array of PostStack3d objects.
	/// @param entities the entity array to be narrowed to an array of PostStack3d objects.
	/// @throws galrinia_UserException If the Entities can't be narrowed to an array of PostStack3d objects.
	/// </summary>
	[System.ComponentModel.Description("Narrows an EntityArray object to an array of PostStack3d objects.\n@param entities the entity array to be narrowed to an array of PostStack3d objects.")]
	public virtual PostStack3d[] narrowEntityArray(
		Entity[] entities
	)
	{
		// Empty or mixed input is handled by the static PostStack3d.narrowEntityArray.
		return PostStack3d.narrowEntityArray(entities);

	}

	/// <summary>
	/// Responsible for creating a new TRACE-oriented PostStack3d (volume) seismic data
	/// cube.  Some of these input arguments might be ignored due to vendor devkit limitations.
	///
	/// @param session owner of the object for lifecycle management
	/// @param parent the 3D survey that will contain the new PostStack3d
	/// @param name name to be used when creating the new PostStack3d
	/// @param sampleKind seismic data description (e.g. &quot;SeismicAmplitude&quot;)
	/// @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units)
	/// @param inlineOptimized if true, indicates the volume should be created as inline-optimized; otherwise, crossline-optimized
	///
	/// @param storageDataType format of the sample data (e.g. byte, short, long, float)
	/// @param numBitsPrecision specifies the number of bits to use for the dataType. Refer to comments in the galrinia_SeismicDataset class for more details.
	///
	/// @param startInline indicates where volume is located within the 3D survey
	/// @param endInline indicates where volume is located within the 3D survey
	/// @param deltaInline indicates the trace decimation with respect to the 3D survey grid
	///
	/// @param startXline indicates where volume is located within the 3D survey
	/// @param endXline indicates where volume is located within the 3D survey
	/// @param deltaXline indicates the trace decimation with respect to the 3D survey grid
	///
	/// @param firstZ the starting value along the Z-axis, specified in unitsZ
	/// @param lastZ the ending value along the Z-axis, specified in unitsZ
	/// @param deltaZ the sampling interval along the Z-axis, specified in unitsZ
	///
	/// The total number of samples for each trace along the Z-axis is calculated by the following:
	/// ((lastZ - firstZ) / deltaZ) + 1
	///
	/// @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m)
	///
	/// @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression
	///
	/// @returns newly created PostStack3d object
	///
	/// @throws galrinia_UserException if invalid input arguments or the volume could not be created
	/// </summary>
	[System.ComponentModel.Description("Responsible for creating a new TRACE-oriented PostStack3d (volume) seismic data cube.  Some  of these input arguments might be ignored due to vendor devkit limitations.\n@param session owner of the object for lifecycle management  @param parent the 3D survey that will contain the new PostStack3d  @param name name to be used when creating the new PostStack3d  @param sampleKind seismic data description (e.g. \"SeismicAmplitude\")  @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units)  @param inlineOptimized if true, indicates the volume should be created as inline-optimized; otherwise, crossline-optimized @param storageDataType format of the sample data (e.g. byte, short, long, float)  @param numBitsPrecision specifies the number of bits to use for the dataType. Refer to comments in the galrinia_SeismicDataset class for more details. @param startInline indicates where volume is located within the 3D survey @param endInline indicates where volume is located within the 3D survey @param deltaInline indicates the trace decimation with respect to the 3D survey grid @param startXline indicates where volume is located within the 3D survey @param endXline indicates where volume is located within the 3D survey @param deltaXline indicates the trace decimation with respect to the 3D survey grid @param firstZ the starting value along the Z-axis, specified in unitsZ  @param lastZ the ending value along the Z-axis, specified in unitsZ @param deltaZ the sampling interval along the Z-axis, specified in unitsZ  The total number of samples for each trace along the Z-axis is calculated by the following:  ((lastZ - firstZ) / deltaZ) + 1  @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m)  @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression @return newly created PostStack3d object @throws galrinia_UserException if invalid input arguments or the volume could not be created ")]
	public virtual PostStack3d createTraceVolume(
		Session session,
		SeismicGeometry3d parent,
		string name,
		string sampleKind,
		Unit sampleUnit,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool inlineOptimized,
		DataType storageDataType,
		short numBitsPrecision,
		float startInline,
		float endInline,
		float deltaInline,
		float startXline,
		float endXline,
		float deltaXline,
		float firstZ,
		float lastZ,
		float deltaZ,
		Unit unitsZ,
		float compressionFactor
	)
	{
		// The inline, xline and Z ranges are all float triples that sit next to each other, so a
		// swapped argument still compiles. As a worked example, firstZ=0, lastZ=4000 and deltaZ=4
		// give (4000-0)/4+1 = 1001 samples per trace.
		return PostStack3d.createTraceVolume(session, parent, name, sampleKind, sampleUnit, inlineOptimized, storageDataType, numBitsPrecision, startInline, endInline, deltaInline, startXline, endXline, deltaXline, firstZ, lastZ, deltaZ, unitsZ, compressionFactor);

	}

	/// <summary>
	/// Responsible for creating a new SLICE-oriented PostStack3d (volume) seismic data
	/// cube.  Some of these input arguments might be ignored due to vendor devkit limitations.
	///
	/// @param session owner of the object for lifecycle management
	/// @param parent the 3D survey that will contain the new PostStack3d
	/// @param name name to be used when creating the new PostStack3d
	/// @param sampleKind seismic data description (e.g. &quot;SeismicAmplitude&quot;)
	/// @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units)
	/// @param inlineOptimized if true, indicates the volume should be created as inline-optimized; otherwise, crossline-optimized
	///
	/// @param storageDataType format of the sample data (e.g. byte, short, long, float)
	/// @param numBitsPrecision specifies the number of bits to use for the dataType. Refer to comments in the galrinia_SeismicDataset class for more details.
	///
	/// @param startInline indicates where volume is located within the 3D survey
	/// @param endInline indicates where volume is located within the 3D survey
	/// @param deltaInline indicates the trace decimation with respect to the 3D survey grid
	///
	/// @param startXline indicates where volume is located within the 3D survey
	/// @param endXline indicates where volume is located within the 3D survey
	/// @param deltaXline indicates the trace decimation with respect to the 3D survey grid
	///
	/// @param firstZ the starting value along the Z-axis, specified in unitsZ
	/// @param lastZ the ending value along the Z-axis, specified in unitsZ
	/// @param deltaZ the sampling interval along the Z-axis, specified in unitsZ
	///
	/// The total number of samples for each trace along the Z-axis is calculated by the following:
	/// ((lastZ - firstZ) / deltaZ) + 1
	///
	/// @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m)
	///
	/// @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression
	///
	/// @returns newly created PostStack3d object
	///
	/// @throws galrinia_UserException if invalid input arguments or the volume could not be created
	/// </summary>
	[System.ComponentModel.Description("Responsible for creating a new SLICE-oriented PostStack3d (volume) seismic data cube.  Some  of these input arguments might be ignored due to vendor devkit limitations.\n@param session owner of the object for lifecycle management  @param parent the 3D survey that will contain the new PostStack3d  @param name name to be used when creating the new PostStack3d  @param sampleKind seismic data description (e.g. \"SeismicAmplitude\")  @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units)  @param inlineOptimized if true, indicates the volume should be created as inline-optimized; otherwise, crossline-optimized @param storageDataType format of the sample data (e.g. byte, short, long, float)  @param numBitsPrecision specifies the number of bits to use for the dataType. Refer to comments in the galrinia_SeismicDataset class for more details. @param startInline indicates where volume is located within the 3D survey @param endInline indicates where volume is located within the 3D survey @param deltaInline indicates the trace decimation with respect to the 3D survey grid @param startXline indicates where volume is located within the 3D survey @param endXline indicates where volume is located within the 3D survey @param deltaXline indicates the trace decimation with respect to the 3D survey grid @param firstZ the starting value along the Z-axis, specified in unitsZ  @param lastZ the ending value along the Z-axis, specified in unitsZ @param deltaZ the sampling interval along the Z-axis, specified in unitsZ  The total number of samples for each trace along the Z-axis is calculated by the following:  ((lastZ - firstZ) / deltaZ) + 1  @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m)  @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression @return newly created PostStack3d object @throws galrinia_UserException if invalid input arguments or the volume could not be created ")]
	public virtual PostStack3d createSliceVolume(
		Session session,
		SeismicGeometry3d parent,
		string name,
		string sampleKind,
		Unit sampleUnit,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool inlineOptimizedPerSlice,
		DataType storageDataType,
		short numBitsPrecision,
		float startInline,
		float endInline,
		float deltaInline,
		float startXline,
		float endXline,
		float deltaXline,
		float firstZ,
		float lastZ,
		float deltaZ,
		Unit unitsZ,
		float compressionFactor
	)
	{
		// The same argument order as createTraceVolume, except that the flag is
		// inlineOptimizedPerSlice. For example, inline 100 to 200 with delta 2 covers 51 inline
		// positions if both ends are counted.
		return PostStack3d.createSliceVolume(session, parent, name, sampleKind, sampleUnit, inlineOptimizedPerSlice, storageDataType, numBitsPrecision, startInline, endInline, deltaInline, startXline, endXline, deltaXline, firstZ, lastZ, deltaZ, unitsZ, compressionFactor);

	}

}

/// <summary>
/// @ingroup dotNET2Classes
/// Represents a BrickVolume object.
/// @see BrickVolume
/// </summary>
[System.ComponentModel.Description("The BrickVolume class represents an extension of the PostStack3d interface.  BrickVolumes inherit all the functionality of PostStack3d objects (e.g. Trace and Slice volumes) plus add new functionality to retrieve the brick dimensions. BrickVolumes are used when all samples associated with a partial subset (or subcube) are physically stored contiguously on disk for optimized reading. Think of this format as several building blocks stacked on top of each other. All samples for a building block are stored together. The blocks are all the same size and dimension for a single volume. Some Brick formats allow the user to set the brick dimensions when creating new volumes; some are fixed and can't be overridden.")]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public partial class BrickVolume : PostStack3d, IBrickVolume
{
	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_BrickVolume object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_BrickVolume object.")]
	public unsafe galrinia_BrickVolume* brickVolume()
	{
		// Goes through the virtual unmanaged(), so a further override would also apply here.
		return unmanaged();

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_BrickVolume object.
	/// </summary>
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_BrickVolume object.")]
	public virtual unsafe galrinia_BrickVolume* unmanaged()
	{
		// Reinterprets the stored pointer as galrinia_BrickVolume*; it hides PostStack3d.unmanaged()
		// with a new virtual slot.
		return (galrinia_BrickVolume*) this._unmanaged;

	}

	/// <summary>
	/// Returns the pointer to the (unmanaged) wrapped galrinia_BrickVolume object.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	[System.ComponentModel.Description("Returns the pointer to the (unmanaged) wrapped galrinia_BrickVolume object.")]
	public unsafe galrinia_BrickVolume* op_Implicit()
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
				// Releases the brick level first; base.Dispose(true) then releases PostStack3d and
				// then SeismicDataset, in that order.
				ReleaseBrickVolume();
			}
			finally
			{
				// The finally block keeps the PostStack3d chain running if ReleaseBrickVolume()
				// throws.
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

}
