namespace com.ixtevio {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;
	using System.ComponentModel;

	#pragma warning disable 1591

	/// <summary>
	/// The WellBoreList class represents a named, user-defined collection of wellbore objects.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Description("The WellBoreList class represents a named, user-defined collection of wellbore objects.")]
	public partial class WellBoreList : Entity, IWellBoreList {

		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList object.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList object.")]
		public unsafe galrinia_WellBoreList* wellBoreList() {
			// The cast goes through the virtual @unmanaged(), so a subclass that overrides
			// @unmanaged() changes what this accessor returns as well.
			return (galrinia_WellBoreList*)(this.@unmanaged());
		}
		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList object.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList object.")]
		public virtual new unsafe galrinia_WellBoreList* @unmanaged() {
			// _unmanaged is reinterpreted as an galrinia_WellBoreList pointer with no type check; the
			// cast is only meaningful while the stored pointer really refers to that native type.
			return (galrinia_WellBoreList*)(this._unmanaged);
		}
		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList object.
		/// </summary>
		[SpecialName, Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList object.")]
		public unsafe galrinia_WellBoreList* op_Implicit() {
			// Delegates to @unmanaged() rather than reading _unmanaged directly, so all three
			// accessors agree on the pointer returned.
			return @unmanaged();
		}
		#region Various Destructors
		/// <summary>
		/// Explicit Dispose releases the native list through destroy() before the base cleanup
		/// runs; the try/finally ensures base.Dispose(true) still runs when destroy() throws, so
		/// the base teardown is never skipped on the explicit path.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				try {
					this.destroy();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		#endregion

	}
	/// <summary>
	/// Provides methods pertaining to the WellBoreList class.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Description("Provides methods pertaining to the WellBoreList class.")]
	public partial class WellBoreListClass : IWellBoreListClass {
		/// <summary>
		/// Returns a list of all the WellBoreList objects associated with the given Project object. An empty array (size = 0)
		///  will be returned if there are no well bore lists associated with the given Project.
		///    @param aProject: the provided project.
		/// </summary>
		[Description("Returns a list of all the WellBoreList objects associated with the given Project object. An empty array (size = 0) " +
			" will be returned if there are no well bore lists associated with the given Project.\n   @param aProject: the provided project.")]
		public virtual WellBoreList[] getWellBoreListsInProject(Project aProject) {
			// Instance forwarder to the static WellBoreList method; per the contract above, a
			// project with no lists yields a zero-length array rather than null.
			return WellBoreList.getWellBoreListsInProject(aProject);
		}
		/// <summary>
		/// Narrows an Entity object to a WellBoreList object.
		///    @param entity: the entity to be narrowed to a WellBoreList object.
		/// </summary>
		[Description("Narrows an Entity object to a WellBoreList object.\n   @param entity: the entity to be narrowed to a WellBoreList object.")]
		public virtual WellBoreList narrowEntity(Entity entity) {
			// Forwards to the static WellBoreList.narrowEntity; this class adds no checks of its
			// own.
			return WellBoreList.narrowEntity(entity);
		}
		/// <summary>
		/// Narrows an Entity array to a WellBoreList array.
		///    @param entities: the entity array to be narrowed to a WellBoreList array.
		/// </summary>
		[Description("Narrows an Entity array to a WellBoreList array.\n   @param entities: the entity array to be narrowed to a WellBoreList array.")]
		public virtual WellBoreList[] narrowEntityArray(Entity[] entities) {
			// Forwards the whole array to the static narrowing method; no per-element handling
			// happens here.
			return WellBoreList.narrowEntityArray(entities);
		}
		/// <summary>
		/// Creates a WellBoreList object from given stringified wellbore list.
		///    @param stringifiedWellBoreList a stringified wellbore list.
		///    @throws Exception: couldn't create a WellBoreList object
		/// from given stringified wellbore list.
		/// </summary>
		[Description("Creates a WellBoreList object from given stringified wellbore list.\n   @param stringifiedWellBoreLi" +
			"st a stringified wellbore list.\n   @throws Exception: couldn't create a WellBoreList objec" +
			"t\nfrom given stringified wellbore list.")]
		public virtual WellBoreList getFromString(string stringifiedWellBoreList) {
			// Parse failures surface from the static method as an exception, per the documented
			// contract; nothing is caught here.
			return WellBoreList.getFromString(stringifiedWellBoreList);
		}
		/// <summary>
		/// Creates a new wellbore list in the data store.
		///    @param project: project of the new wellbore list.
		///    @param name name: of the new wellbore list.
		///    @param dataSource: dataSource of the new wellbore list.
		///    @param bores: array of wellbores contained by the new wellbore list.
		///    @param session: the session that owns the created object.
		///    @throws Exception: couldn't create the wellbore list.
		/// </summary>
		[Description("Creates a new wellbore list in the data store.\n   @param project: project of the new wellbore" +
			" list.\n   @param name name: of the new wellbore list.\n   @param dataSource: data" +
			"Source of the new wellbore list.\n   @param bores: array of wellbores contained by th" +
			"e new wellbore list.\n   @param session: the session that owns the created object." +
			"\n   @throws Exception: couldn\'t create the wellbore list.")]
		public virtual WellBoreList createNewWellBoreList(Project project, string name, string dataSource, WellBore[] bores, Session session) {
			// The list is written to the data store and owned by the given session; creation
			// failures propagate unchanged to the caller.
			return WellBoreList.createNewWellBoreList(project, name, dataSource, bores, session);
		}
		/// <summary>
		/// Creates a new ('storeless') wellbore list in memory.
		///    @param project: project of the wellbore list.
		///    @param name: name of the wellbore list.
		///    @param dataSource: dataSource of the wellbore list.
		///    @param bores: array of wellbores contained by the wellbore list.
		///    @param session: the session that owns the created object.
		///    @throws Exception: couldn't create the wellbore list.
		/// </summary>
		[Description("Creates a new (\'storeless\') wellbore list in memory.\n   @param project: project of the well" +
			"bore list.\n   @param name: name of the wellbore list.\n   @param dataSource: dataSourc" +
			"e of the wellbore list.\n   @param bores: array of wellbores contained by the wellbore" +
			" list.\n   @param session: the session that owns the created object.\n   @throws Exc" +
			"eption: couldn\'t create the wellbore list.")]
		public virtual WellBoreList createStorelessWellBoreList(Project project, string name, string dataSource, WellBore[] bores, Session session) {
			// Unlike createNewWellBoreList, this list lives only in memory ('storeless'); it is
			// still owned by the given session, and failures propagate unchanged.
			return WellBoreList.createStorelessWellBoreList(project, name, dataSource, bores, session);
		}
	}

	/// <summary>
	/// Event class for data changed events.
	/// </summary>
	[Description("Event class for data changed events.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class WellBoreListDataChangedEvent : DataChangedEvent, IWellBoreListDataChangedEvent {

		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreListDataChangedEvent object.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreListDataChangedEvent object.")]
		public unsafe galrinia_WellBoreListDataChangedEvent* wellBoreListDataChangedEvent() {
			// Routed through the virtual @unmanaged(), so an override there also changes this
			// accessor's result.
			return (galrinia_WellBoreListDataChangedEvent*)(this.@unmanaged());
		}
		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreListDataChangedEvent object.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreListDataChangedEvent object.")]
		public virtual new unsafe galrinia_WellBoreListDataChangedEvent* @unmanaged() {
			// _unmanaged is reinterpreted as an galrinia_WellBoreListDataChangedEvent pointer with no
			// type check; the stored pointer must actually be of that native type.
			return (galrinia_WellBoreListDataChangedEvent*)(this._unmanaged);
		}
		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreListDataChangedEvent object.
		/// </summary>
		[SpecialName, Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreListDataChangedEvent object.")]
		public unsafe galrinia_WellBoreListDataChangedEvent* op_Implicit() {
			// Delegates to @unmanaged() so this accessor and the others return the same pointer.
			return @unmanaged();
		}
		#region Various Destructors
		/// <summary>
		/// Same ordering as the list wrapper: the native event is destroyed first, and the finally
		/// block guarantees base.Dispose(true) runs even if destroy() fails.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				try {
					this.destroy();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		#endregion

	}
}
