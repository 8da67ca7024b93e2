/*
 * Declares narrow, which takes a general DataArray1d and returns it typed as a UByteDataArray1d.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("Provides methods pertaining to the UByteDataArray1d class.")]
	public interface IUByteDataArray1dClass
	{

		#region Methods

		UByteDataArray1d narrow(DataArray1d aDataArray1d);

		#endregion
	}
}
