/*
 * Declares narrow, which takes a general DataArray3d and returns it typed as a UByteDataArray3d.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("Provides methods pertaining to the UByteDataArray3d class.")]
	public interface IUByteDataArray3dClass
	{

		#region Methods

		UByteDataArray3d narrow(DataArray3d value);

		#endregion
	}
}
