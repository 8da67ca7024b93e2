/*
 * Declares narrow, which takes a general DataArray2d and returns it typed as a ShortDataArray2d.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("Provides methods pertaining to the ShortDataArray2d class.")]
	public interface IShortDataArray2dClass
	{

		#region Methods

		ShortDataArray2d narrow(DataArray2d value);

		#endregion
	}
}
