/*
 * Wraps a native galrinia_GeologicFeature held in the _unmanaged handle inherited from Feature,
 * exposing it through geologicFeature(), @unmanaged() and an implicit conversion that all share
 * one cast. Dispose frees the feature-level native part, then chains to Feature.Dispose.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class GeologicFeature : Feature, IGeologicFeature
	{
		#region Public Fields

		[Description("Constant for the feature kind attribute "+
							 "(i.e. \"GeologicFeature\").")]	
		public const string FEATURE_KIND = "GeologicFeature";

		#endregion

		#region Public Methods

		[Description("Returns the pointer to the (unmanaged) " +
							 "wrapped galrinia_GeologicFeature object.")]  
		public unsafe galrinia_GeologicFeature* geologicFeature()
		{
			// Goes through the virtual @unmanaged, so an override in a subclass also changes this
			// result.
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) " +
							 "wrapped galrinia_GeologicFeature object.")]  
		public virtual unsafe galrinia_GeologicFeature* @unmanaged()
		{
			// Reinterprets the base handle; this holds only while the wrapped native object really
			// is an galrinia_GeologicFeature.
			return (galrinia_GeologicFeature*)_unmanaged;
		}

		[Description("Returns the pointer to the (unmanaged) " +
							 "wrapped galrinia_GeologicFeature object.")]  
		public static unsafe implicit operator galrinia_GeologicFeature*(GeologicFeature s) 
		{
			return s.@unmanaged();
		}
		

		#endregion

		#region Protected Methods

		override protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 
		{
			if (disposing) 
			{
				try 
				{
					// The finally block lets Feature's disposal run even if this release throws;
					// the finalizer path below skips the release.
					releaseGeologicFeature();
				}
				finally 
				{
					base.Dispose(true);
				}
			}
			else 
			{
				base.Dispose(false);
			}
		}

		#endregion
	}
}
