/*
 * Int-typed element access and fill for a one-dimensional data array.
 */
namespace com.ixtevio
{
public interface IIntDataArray1d : IDataArray1d
{
int get(uint i1);
int getSafe(uint i1);
	void set(uint i1, int value);
	void setSafe(uint i1, int value);
	void setAll(int value);
}
}
