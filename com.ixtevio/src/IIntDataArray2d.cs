/*
 * Int-typed element access by two unsigned indices, plus filling every element.
 */
namespace com.ixtevio
{
public interface IIntDataArray2d : IDataArray2d
{
int get(uint i1, uint i2);
int getSafe(uint i1, uint i2);
	void set(uint i1, uint i2, int value);
	void setSafe(uint i1, uint i2, int value);
	void setAll(int value);
}
}
