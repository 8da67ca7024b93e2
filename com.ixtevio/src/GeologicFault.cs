/*
 * Wraps a native galrinia_GeologicFault held in the inherited _unmanaged handle, reached through
 * one cast shared by geologicFault(), @unmanaged() and an implicit conversion. Dispose frees the
 * fault-level native part before handing off to GeologicFeature.Dispose.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class GeologicFault : GeologicFeature, IGeologicFault
	{
		#region Public Fields

		/// <summary>
		/// Being const, this value is compiled into callers, and GeologicFeature.FEATURE_KIND keeps
		/// its own value.
		/// </summary>
		[Description("Constant for the feature kind attribute " +
					 "(i.e. 'GeologicFault').")]    
		public const string FEATURE_KIND = "GeologicFault";

		#endregion

		#region Public Methods

		/// <summary>
		/// Hides the base geologicFeature-style accessor with one typed to galrinia_GeologicFault.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) " +
							 "wrapped galrinia_GeologicFault object.")]     
		public unsafe galrinia_GeologicFault* geologicFault()
		{
			return @unmanaged();
		}

		/// <summary>
		/// Hides GeologicFeature.@unmanaged because the return type differs, so calls made through
		/// a GeologicFeature reference reach the base version.
		/// </summary>
		[Description("Returns the pointer to the (unmanaged) " +
							 "wrapped galrinia_GeologicFault object.")]   
		public virtual unsafe galrinia_GeologicFault* @unmanaged()
		{
			// Valid only while the wrapped native object is an galrinia_GeologicFault; the cast itself
			// checks nothing.
			return (galrinia_GeologicFault*)_unmanaged;
		}

		[Description("Returns the pointer to the (unmanaged) " +
							 "wrapped galrinia_GeologicFault object.")]     
		public static unsafe implicit operator galrinia_GeologicFault*(GeologicFault s) 
		{
			// A null wrapper throws NullReferenceException here.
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
					// The finally block lets base disposal run even if this release throws.
					releaseGeologicFault();
				}
				finally 
				{
					base.Dispose(true);
				}
			}
			else 
			{
				// On the finalizer path releaseGeologicFault is skipped and only the base cleanup
				// runs.
				base.Dispose(false);
			}
		}

		#endregion
	}
}
