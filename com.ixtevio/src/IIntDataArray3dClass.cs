/*
 * Converts a general DataArray3d into its int-typed IntDataArray3d form.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Provides methods pertaining to the IntDataArray3d class.")]
public interface IIntDataArray3dClass
{
	IntDataArray3d narrow(DataArray3d value);
}
}
