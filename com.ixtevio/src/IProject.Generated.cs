namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSCore/galrinia_Project.h</path>
	/// 
	/// Provides descriptive information about a project.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("Provides descriptive information about a project.")]
	public interface IProject : com.ixtevio.IEntity
	{
		
		#region Method isNil
		/// <summary>
		/// Returns true if the remote object has not been initialized.
		/// </summary>
		/// <returns>true if the remote object has not been initialized.</returns>
		[Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
		[return:MarshalAs(UnmanagedType.U1)]
		new bool isNil();
		#endregion Method isNil
		
		
		#region Method getName
		/// <summary>
		/// Returns the name of the Project.
		/// </summary>
		/// <returns>the name of the Project.</returns>
		[Description("Returns the name of the Project.\n@returns the name of the Project.")]
		string getName();
		#endregion Method getName
		
		
		#region Method getDescription
		/// <summary>
		/// Returns the description of the Project.
		/// </summary>
		/// <returns>the description of the Project.</returns>
		[Description("Returns the description of the Project.\n@returns the description of the Project.")]
		string getDescription();
		#endregion Method getDescription
		
		
		#region Method getIdentifier
		/// <summary>
		/// Returns the identifier of the Project.
		/// </summary>
		/// <returns>the identifier of the Project.</returns>
		[Description("Returns the identifier of the Project.\n@returns the identifier of the Project.")]
		new com.ixtevio.ProjectIdentifier getIdentifier();
		#endregion Method getIdentifier
		
		
		#region Method setDescription
		/// <summary>
		/// Sets the description of the Project.
		/// </summary>
		/// <param name="description">the new description of the Project.</param>
		/// <exception cref="ExceptionOTCApplication">if cannot set the description of the Project </exception>
		/// <exception cref="OTCUserException">if cannot set the description of the Project  (e.g the user may not have the privileges to set the description.)</exception>
		/// <exception cref="OTCSystemException">if cannot set the description of the Project </exception>
		/// <exception cref="OTCTransientException">if cannot set the description of the Project </exception>
		[Description("Sets the description of the Project.\n @param description the new description of the Project.\n @throws Exception if cannot set the description of the Project  (e.g the user may not have the privileges to set the description.)")]
		void setDescription(string description);
		#endregion Method setDescription
		
		
		#region Method getCoordinateSystem
		/// <summary>
		/// Returns the Project&apos;s preferred coordinate system.
		/// </summary>
		/// <returns>The preferred coordinate system.</returns>
		[Description("Returns the Project\'s preferred coordinate system.\n@returns The preferred coordinate system.")]
		com.ixtevio.CoordSystem getCoordinateSystem();
		#endregion Method getCoordinateSystem
		
		
		#region Method getTimeCoordinateSystem
		/// <summary>
		/// Returns the Project&apos;s Preferred Time Coordinate System.
		/// </summary>
		/// <returns>The preferred time coordinate system.</returns>
		[Description("Returns the Project\'s Preferred Time Coordinate System.\n@returns The preferred time coordinate system.")]
		com.ixtevio.CoordSystem getTimeCoordinateSystem();
		#endregion Method getTimeCoordinateSystem
		
		
		#region Method getDepthCoordinateSystem
		/// <summary>
		/// Returns the Project&apos;s Preferred Depth Coordinate System.
		/// </summary>
		/// <returns>The preferred depth coordinate system.</returns>
		[Description("Returns the Project\'s Preferred Depth Coordinate System.\n@returns The preferred depth coordinate system.")]
		com.ixtevio.CoordSystem getDepthCoordinateSystem();
		#endregion Method getDepthCoordinateSystem
		
		
		#region Method getSpatialExtentDefault
		/// <summary>
		/// Returns the Project&apos;s Spatial Extent in the default Coordinate System
		/// returned by the CoordSystemClass::getDefaultSystem method.
		/// If no default Coordinate System could be found the native (i.e. preferred)
		/// Coordinate System will be used.
		/// </summary>
		/// <returns>The spatial extent of the project.</returns>
		[Description("Returns the Project\'s Spatial Extent in the default Coordinate System returned by the CoordSystemClass::getDefaultSystem method.\nIf no default Coordinate System could be found the native (i.e. preferred) Coordinate System will be used.\n@returns The spatial extent of the project.")]
		com.ixtevio.SpatialExtent getSpatialExtentDefault();
		#endregion Method getSpatialExtentDefault
		
		
		#region Method getSpatialExtent
		/// <summary>
		/// Returns the Project&apos;s Spatial Extent in the specified Coordinate System
		/// If the provided Coordinate System is not initialized, in the the native 
		/// (i.e. preferred) Coordinate System.
		/// </summary>
		/// <param name="returnCoord">The requested coordinate system.</param>
		/// <returns>The spatial extent of the project in the requested coordinate system.</returns>
		[Description("Returns the Project\'s Spatial Extent in the specified Coordinate System\nIf the provided Coordinate System is not initialized, in the the native (i.e. preferred) Coordinate System.\n@param returnCoord The requested coordinate system.\n@returns The spatial extent of the project in the requested coordinate system.")]
		com.ixtevio.SpatialExtent getSpatialExtent(com.ixtevio.CoordSystem returnCoord);
		#endregion Method getSpatialExtent
		
		
		#region Method getInterpreters
		/// <summary>
		/// Returns the list of interpreters available to the user for
		/// this Project.
		/// </summary>
		/// <returns>The list of interpreters.</returns>
		[Description("Returns the list of interpreters available to the user for this Project.\n@returns The list of interpreters.")]
		string[] getInterpreters();
		#endregion Method getInterpreters
		
		
		#region Method getPreferredInterpreter
		/// <summary>
		/// Returns the preferred interpreter set on the session for this
		/// project.
		/// </summary>
		/// <returns>The preferred interpreter for this project</returns>
		[Description("Returns the preferred interpreter set on the session for this project.")]
		string getPreferredInterpreter();
		#endregion Method getPreferredInterpreter
		
		
		#region Method getSourcePriority
		/// <summary>
		/// Return the source priority for this project.
		/// </summary>
		/// <returns>The list of source priorities.</returns>
		[Description("Return the source priority for this project.\n@returns The list of source priorities.")]
		string[] getSourcePriority();
		#endregion Method getSourcePriority
	}; 
	
} 
