/*
 * Declares narrow, which takes a general DataArray1d and returns it typed as a ShortDataArray1d.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("Provides methods pertaining to the ShortDataArray1d class.")]
	public interface IShortDataArray1dClass
	{

		#region Methods

		ShortDataArray1d narrow(DataArray1d aDataArray1d);

		#endregion
	}
}
