/*
 * Declares narrow, which takes a general DataArray2d and returns it typed as a UByteDataArray2d.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("Provides methods pertaining to the UByteDataArray2d class.")]
	public interface IUByteDataArray2dClass
	{

		#region Methods

		UByteDataArray2d narrow(DataArray2d value);

		#endregion
	}
}
