/*
 * Declares a post-stack accessor, on top of IPostStackAccessor, that also reports which
 * PostStack2d it reads and writes.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPostStack2dAccessor

	public interface IPostStack2dAccessor : IPostStackAccessor
	{
		[Description("Return the PostStack2d object associated with the accessor. \n@return PostStack2d object")]
		PostStack2d postStack2d();
	}

	#endregion
}
