/*
 * Converts a general DataArray2d into its int-typed IntDataArray2d form.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Provides methods pertaining to the IntDataArray2d class.")]
public interface IIntDataArray2dClass
{
	IntDataArray2d narrow(DataArray2d value);
}
}
