namespace com.ixtevio
{
	using System.ComponentModel;
	
	/// <summary>
	/// 
	/// IxteVio Core Devkit
	/// 
	/// Generated from:  <path>/IxteVio/Headers/OSTypes/OSAccessors/galrinia_PostStack3dAccessor.h</path>
	/// 
	/// Base class for all PostStack3d accessor classes.
	/// </summary>
	[global::System.ComponentModel.DescriptionAttribute("Base class for all PostStack3d accessor classes.")]
	public interface IPostStack3dAccessor : com.ixtevio.IPostStackAccessor
	{
		
		#region Method postStack3d
		/// <summary>
		/// Return the PostStack3d object associated with the accessor.
		/// </summary>
		/// <returns>PostStack3d object</returns>
		[Description("Return the PostStack3d object associated with the accessor. " +
			"\n@return PostStack3d object")]
		com.ixtevio.PostStack3d postStack3d();
		#endregion Method postStack3d
		
		
	}; 
	
} 
