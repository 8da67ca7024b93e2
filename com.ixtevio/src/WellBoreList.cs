using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 1587

namespace com.ixtevio {
	#region WellBoreListChange

	/// <summary>
	/// Contains data used in data changed events generated when a well bore is added to/removed from the list.
	/// </summary>
	[Description("Contains data used in data changed events generated when a well bore is added to/removed from the list.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class WellBoreListChange : IWellBoreListChange, IDisposable 
	{
		private unsafe galrinia_WellBoreList.WellBoreListChange* _unmanaged;

		/// <summary>
		/// Describes the type of change to the wellbore list.
		/// </summary>
		[Description("Describes the type of change to the wellbore list.")]
		public unsafe virtual WellBoreListChangeType changeType 
		{
			get 
			{
				// Any change type other than CT_REMOVE, not only an add, is reported as
				// WBLCT_ADDED.
				return @unmanaged()->changeType == galrinia_NotificationManager.ChangeType.CT_REMOVE	?
					   WellBoreListChangeType.WBLCT_REMOVED											:
					   WellBoreListChangeType.WBLCT_ADDED;
			}
		}

		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList::WellBoreListChange object.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList::WellBoreListChange object.")]
		public unsafe galrinia_WellBoreList.WellBoreListChange* wellBoreListChange() 
		{
			// Both helpers route through the virtual @unmanaged(), so an override changes what
			// they return.
			return @unmanaged();
		}

		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList::WellBoreListChange object.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList::WellBoreListChange object.")]
		public unsafe virtual galrinia_WellBoreList.WellBoreListChange* @unmanaged() 
		{
			return _unmanaged;
		}

		/// <summary>
		/// Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList::WellBoreListChange object.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBoreList::WellBoreListChange object.")]
		[SpecialName]
		unsafe public galrinia_WellBoreList.WellBoreListChange* op_Implicit()
		{
			return @unmanaged();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 
		{
			// A call with false releases nothing.
			if (disposing) 
				this.ReleaseUnmanaged(); 
		}

		public void Dispose() 
		{
			this.Dispose(true); 
			GC.SuppressFinalize(this);
		}
	}

	#endregion

	#region WellBoreListDataChangedEventListener

	/// <summary>
	/// Listener for data changed events.
	/// </summary>
	[ComSourceInterfaces(typeof(IWellBoreListDataChangedEvents))]
	[Description("Listener for data changed events.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class WellBoreListDataChangedEventListener : IWellBoreListDataChangedEventListener, IDisposable 
	{
		private WellBoreListDataChangedDelegate WellBoreListDataChanged;
		private unsafe umWellBoreListDataChangedEventListener* _unmanaged;
		bool _registered;
		private unsafe EntityType* _entityTypes;

		/// <summary>
		/// Called when a data changed event is received.
		/// </summary>
		[Description("Called when a data changed event is received.")]
		public event WellBoreListDataChangedDelegate OnReceivedWellBoreListDataChangedEvent 
		{
			// Synchronized takes a lock on this instance, so adds and removes are serialized.
			// Firing takes no lock and invokes whatever list it read.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				// Subscribing the same handler twice makes it run twice per event. Each remove
				// drops only its last occurrence.
				WellBoreListDataChanged = (WellBoreListDataChangedDelegate)System.Delegate.Combine((System.Delegate)WellBoreListDataChanged, (System.Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				WellBoreListDataChanged = (WellBoreListDataChangedDelegate)System.Delegate.Remove((System.Delegate)WellBoreListDataChanged, (System.Delegate)value);
			}
		}

		[SpecialName]
		protected void raise_OnReceivedWellBoreListDataChangedEvent(WellBoreListDataChangedEvent value0)
		{
			WellBoreListDataChangedDelegate registered = null;
			// Reading the field once into a local means a concurrent remove between the null check
			// and the call cannot turn it null.
			registered = WellBoreListDataChanged;
			if (registered != null)
				registered(value0);
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		[Description("Default constructor.")]
		public unsafe WellBoreListDataChangedEventListener() 
		{
			// A new listener starts unregistered and has no native listener.
			_registered = false;
			_unmanaged = null;
		}

		/// <summary>
		/// Fires a data changed event.
		///
		///    @param WellBoreListDataChangedEvent The data changed event.
		///
		/// </summary>
		[Description("Fires a data changed event.\n   @param WellBoreListDataChangedEvent The data changed event.")]
		public virtual void fireWellBoreListDataChangedEvent(WellBoreListDataChangedEvent WellBoreListDataChangedEvent)
		{
			WellBoreListDataChangedDelegate registered = null;
			// The field is copied to a local for the same reason as in the raise method, and with
			// no subscribers nothing happens.
			registered = WellBoreListDataChanged;
			if (registered != null)
				registered(WellBoreListDataChangedEvent);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 
		{
			if (disposing) 
				this.ReleaseUnmanaged(); 
		}

		public void Dispose() 
		{
			this.Dispose(true); 
			GC.SuppressFinalize(this);
		}
	}

	#endregion

} // namespace com.ixtevio
