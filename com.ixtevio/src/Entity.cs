/*
 * Wraps a native galrinia_Entity pointer held in _unmanaged. entity(), op_Implicit and
 * @unmanaged() each return that pointer, and the first two route through @unmanaged(). Dispose()
 * runs Dispose(true), which calls hzd, and then suppresses finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	[Description("The Entity interface provides base capabilities for interfaces intended to represent entities in the E&P domain.\nAll entities provide access to their attributes through the property service. All entities also provide notification of state changes via the event producer interface. Finally, all entities are capable of representing data that is managed in a data store.")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class Entity : IEntity, IDisposable
	{
        protected unsafe galrinia_Entity* _unmanaged;

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Entity object.")]
		public unsafe galrinia_Entity* entity()
		{
			return @unmanaged();
		}

		/// <summary>
		/// Virtual. entity() and op_Implicit both call this, so overriding it changes what all
		/// three return.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Entity object.")]
		public virtual unsafe galrinia_Entity* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_Entity object.")]
		public unsafe galrinia_Entity* op_Implicit()
		{
			return @unmanaged();
		}

		/// <summary>
		/// A true flag is the only path that calls hzd.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				hzd();
			}
		}

		public void Dispose()
		{
			Dispose(flag: true);
			// Runs only after Dispose(true) has returned, so the runtime skips finalizing an
			// object whose release has already run.
			GC.SuppressFinalize(this);
		}
	}
}
