/*
 * Int-typed element access addressed by three unsigned indices, plus setting every element at
 * once.
 */
namespace com.ixtevio
{
public interface IIntDataArray3d : IDataArray3d
{
int get(uint i1, uint i2, uint i3);
int getSafe(uint i1, uint i2, uint i3);
	void set(uint i1, uint i2, uint i3, int value);
	void setSafe(uint i1, uint i2, uint i3, int value);
	void setAll(int value);
}
}
