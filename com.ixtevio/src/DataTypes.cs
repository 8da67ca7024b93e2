/*
 * Empty abstract base type; ClassInterfaceType.None stops COM from generating a class interface.
 */
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public abstract class DataTypes
	{
	}
}
