/*
 * Converts a general DataArray1d into its int-typed IntDataArray1d form.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Provides methods pertaining to the IntDataArray1d class.")]
public interface IIntDataArray1dClass
{
	IntDataArray1d narrow(DataArray1d aDataArray1d);
}
}
