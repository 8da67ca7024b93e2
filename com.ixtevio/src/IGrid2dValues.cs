/*
 * Pairs a two-dimensional grid of values with the number that marks missing cells, so whoever
 * reads or writes the grid can tell real values from gaps.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Data structure to encapsulate the 2d grid values.  This structure is usedduring grid 2d read and write operations.")]
public interface IGrid2dValues
{
	[System.ComponentModel.Description("Identifies the grid's null data representation in the same data typeas the gridData. It is safe to cast this value to the gridData data type.")]
double nullValue{get;set;}

	[System.ComponentModel.Description("Contains the grid values.")]
DataArray2d gridData{get;set;}

}
}
