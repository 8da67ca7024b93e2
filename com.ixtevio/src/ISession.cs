/*
 * Declares the contract for a session handle: identity and metadata strings, an owner, an optional
 * ProjectSet link, preferred units, depth and time coordinate systems, two event channels, and
 * removal. Results come back as other interface-backed types such as ProjectSet, User,
 * UnitMeasureSet and CoordSystem, so callers move from a Session into those objects. The
 * preferred-setting getters resolve through the linked ProjectSet and then class-level defaults,
 * so their answers depend on whether setProjectSet has been called. After remove, other calls on
 * the handle are declared to fail, so remove has to come last.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	[Description("Represents an IxteVio session.")]
	public interface ISession : IPropertyObject
	{

		#region Methods

		/// <summary>
		/// The U1 marshaling carries the result across the interop boundary as a single byte. A
		/// true result means the handle stands for a remote object that was never initialized.
		/// </summary>
		[Description("Returns true if the remote object has not been initialized.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool isNil();
		[Description("Returns the name of the Session.")]
		String getName();
		[Description("Returns the description of the Session.")]
		String getDescription();
		[Description("Sets the description of the Session.\n @param description the new description of the Session.")]
		void 	 setDescription(String description);
		/// <summary>
		/// Both dates come back as strings rather than a date type, so any parsing or ordering is
		/// left to the caller.
		/// </summary>
		[Description("Returns the date when the Session was created.")]
		String getCreatedDate();
		[Description("Returns the date when the Session was last modified.")]
		String getModifiedDate();
		/// <summary>
		/// Callers detect the no-ProjectSet case by the returned object's non-initialized state,
		/// not by a null reference.
		/// </summary>
		[Description("Returns the ProjectSet associated with the Session. A non-initialized ProjectSet will be returned if no ProjectSet has been associated with the Session.")]
		ProjectSet getProjectSet();
		/// <summary>
		/// By this contract a Session holds at most one ProjectSet, so a second call fails instead
		/// of replacing the link. Once this succeeds, the preferred units and coordinate system
		/// getters start drawing on the linked ProjectSet.
		/// </summary>
		[Description("Sets a ProjectSet to be associated with the Session.\n @param projectSet the new ProjectSet to be associated with the Session.\n @throws Exception a ProjectSet couldn't be associated with the Session. E.g. a ProjectSet is already associated with this Session. An Exception will also be thrown if the provided ProjectSet was not initialized.")]
		void setProjectSet(ProjectSet projectSet);
		[Description("Returns the owner of the Session.")]
		User getOwner();
		[Description("Return the Session's identification (UUID).")]
		String getId();
		/// <summary>
		/// The result is merged unit by unit from the Session, the ProjectSet and the class
		/// defaults. A partial set passed to setPreferredUnits therefore reads back filled in, so
		/// compare only the units that were actually set.
		/// </summary>
		[Description("Returns the Preferred Units set on the Session.\nThe Preferred Units set is determined according to the following rules:\n 1. Return the Session's Preferred Units if all Units have been set.\n 2. Return the Preferred Units set on the Session's ProjectSet for units not set on the Session. The ProjectSet will in turn return the default units (getDefaultUnits on the UnitMeasureSetClass) for Units not set on the ProjectSet.\n 3. Return the default units (getDefaultUnits on the UnitMeasureSetClass) if no ProjectSet was associated with the Session.\nThis method will always return a full set of Units regardless if all (no) Units were set on the Session.")]
		UnitMeasureSet getPreferredUnits();
		[Description("Sets the Preferred Units on the Session.\n @param preferredUnits the new Preferred Units to be set on the Session.")]
		void setPreferredUnits(UnitMeasureSet measureSet);
		/// <summary>
		/// Unlike getPreferredUnits, this result can be non-initialized, so check the returned
		/// CoordSystem with isNil before using it.
		/// </summary>
		[Description("Returns the Preferred Depth Coordinate System on the Session.\nThe Preferred Depth Coordinate System is determined according to the following rules:\n 1. Return the Session's Preferred Depth Coordinate System if set on the Session.\n 2. Return the Preferred Depth Coordinate System on the Session's ProjectSet if no Preferred Depth Coordinate System was set on the Session. The ProjectSet will in turn return the Preferred Depth Coordinate System on the CoordSystemClass if no Preferred Depth Coordinate System was set on the ProjectSet.\n 3. Return the Default Preferred Depth Coordinate System on the CoordSystemClass if no ProjectSet was associated with the Session.\nThis method will return a non initialized (isNil() returns true) CoordSystem object if no Preferred Depth Coordinate System was set on the CoordSystemClass.")]
		CoordSystem getPreferredDepthSystem();
		[Description("Sets the Preferred Depth Coordinate System on the Session.\n @param preferredDepthSystem the Session's new Preferred Depth Coordinate System.")]
		void setPreferredDepthSystem(CoordSystem preferredDepthSystem);
		[Description("Returns the Preferred Time Coordinate System on the Session.\nThe Preferred Time Coordinate System is determined according to the following rules:\n 1. Return the Session's Preferred Time Coordinate System if set on the Session.\n 2. Return the Preferred Time Coordinate System on the Session's ProjectSet if no Preferred Time Coordinate System was set on the Session. The ProjectSet will in turn return the Preferred Time Coordinate System on the CoordSystemClass if no Preferred Time Coordinate System was set on the ProjectSet.\n 3. Return the Default Preferred Time Coordinate System on the CoordSystemClass if no ProjectSet was associated with the Session.\nThis method will return a non initialized (isNil() returns true) CoordSystem object if no Preferred Time Coordinate System was set on the CoordSystemClass.")]
		CoordSystem getPreferredTimeSystem();
		[Description("Sets the Preferred Time Coordinate System on the Session.\n @param preferredTimeSystem the Session's new Preferred Time Coordinate System.")]
		void setPreferredTimeSystem(CoordSystem preferredTimeSystem);
		[Description("Returns a list of all the projects in this Session's ProjectSet.")]
		Project[] getProjects();
		/// <summary>
		/// Events are split across two channels: cursor events go through getCursorEventChannel,
		/// and all other interaction events go through this one.
		/// </summary>
		[Description("Returns the event channel to be used for the interaction events excluding the cursor events.")]
		EventChannel getEventChannel();
		[Description("Returns the event channel to be used for the cursor events.")]
		EventChannel getCursorEventChannel();
		/// <summary>
		/// Takes project identifiers and returns interpreter names as plain strings. Like
		/// getSourcePriority, it is declared for use without the data servers being started.
		/// </summary>
		[Description("Returns the interpreters set on the session for the input projects without requiring the start of the data servers.This retrieves the interpreters without starting the dataservers.@param projects list of projects to retrieve the preferred  interpreters for.@throws exception ")]
		String[] getPreferredInterpreters(ProjectIdentifier[] projects);
		[Description("Returns the source priority for the input project without requiring the start of the data servers.@param project identifier @throws exception ")]
		String[] getSourcePriority(ProjectIdentifier project);
		/// <summary>
		/// Call this last. After it runs, other calls on this handle are declared to raise system
		/// exceptions, so drop every reference to the Session.
		/// </summary>
		[Description("Remove the EpSession::Session object from IxteVio. Subsequent calls to any methods \non the class (except the destructor method) will result in system exceptions.")]
		void remove();

		#endregion
	}
}
