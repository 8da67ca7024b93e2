/*
 * Declares narrow, which takes a general DataArray3d and returns it typed as a ShortDataArray3d.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("Provides methods pertaining to the ShortDataArray3d class.")]
	public interface IShortDataArray3dClass
	{

		#region Methods

		ShortDataArray3d narrow(DataArray3d value);

		#endregion
	}
}
