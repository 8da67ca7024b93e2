/*
 * Declares a container entity, on top of IEntity, that groups 2D lines. It gives read access to
 * its project, name, comments and member lines, and allows writing only its comments. Each line
 * listed here points back to its set through ILineGeometry2d.getLineGeometry2dSet.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: ILineGeometry2dSet

	[Description("This is the container class for LineGeometry2d objects. It provides a collection of 2D lines, which are associated with 2d data entities such as PostStack2d.")]
	public interface ILineGeometry2dSet : IEntity
	{
		/// <summary>
		/// MarshalAs U1 passes the Boolean across the interop boundary as a one-byte value rather
		/// than the four-byte Win32 BOOL that is the default for bool marshaling.
		/// </summary>
		[Description("Returns true if the remote object has not been initialized.\n@returns true if the remote object has not been initialized.")]
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean isNil();

		[Description("Return the project associated with this LineGeometry2dSet. \n@return project associated with this LineGeometry2dSet.")]
		Project getProject();

		[Description("Return the name of this LineGeometry2dSet (e.g. survey name). \n@return survey name")]
		string getName();

		[Description("Return the comments associated with this LineGeometry2dSet. \n@return the LineGeometry2dSet comments")]
		string getComments();

		[Description("Set the comments for this LineGeometry2dSet. Not all vendor stores can save comments. This will replace the existing comments if any. \n@param comments the new comments \n@throws Exception if comments can't be saved")]
		void setComments(string comments);

		[Description("Return the LineGeometry2ds that belong to this LineGeometry2dSet. \n@return a collection of LineGeometry2d objects")]
		LineGeometry2d[] getLineGeometry2ds();
	}

	#endregion
}
