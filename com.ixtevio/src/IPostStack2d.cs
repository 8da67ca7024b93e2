/*
 * Declares a 2D post-stack seismic dataset, on top of ISeismicDataset, that links to its parent
 * line and limits where traces may exist to a range of line positions.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPostStack2d

	[Description("The PostStack2d represents a two dimensional array of sample values that are associated with the LineGeometry2d object. The samples are of homogenous data type. The samples are retrieved and written via interfaces called accessors. The accessors provide a variety of different ways for manipulating the 2D seismic data.")]
	public interface IPostStack2d : ISeismicDataset
	{
		[Description("Return the LineGeometry2d that contains the PostStack2d. \n@return the parent LineGeometry2d object")]
		LineGeometry2d getLineGeometry2d();

		/// <summary>
		/// The minimum and maximum positions fall within the parent line's 0 to
		/// getNumPositions()-1, for example traces 100 to 900 on a 2000-position line. They mark
		/// the same extent as the startPosition and endPosition given to createPostStack2d.
		/// </summary>
		[Description("Return the minimum LineGeometry2d position where seismic trace data can exist for this PostStack2d. \n@return the minimum position")]
		uint getMinTracePosition();

		[Description("Return the maximum LineGeometry2d position where seismic trace data can exist for this PostStack2d. \n@return the maximum positions")]
		uint getMaxTracePosition();
	}

	#endregion
}
