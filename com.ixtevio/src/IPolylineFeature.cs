/*
 * Declares a named feature built from several lines, each a CoordPoint array. The number of lines
 * is set separately from the lines themselves, and each line is accessed by index.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPolylineFeature

	[Description("A feature described by one or more lines.")]
	public interface IPolylineFeature
	{
		[Description("Returns the name of the feature.")]
		string getName();

		[Description("Sets the name of the feature.\n @param _name The name to be set.")]
		void setName(string name);

		[Description("Returns the number of lines in the polyline.")]
		int getNumLines();

		[Description("Sets the number of lines in the polyline.\n @param numLines Thenumber of lines to be set.")]
		void setNumLines(int numLines);

		/// <summary>
		/// Unlike IPolylineData, these lines carry no identifier and are reached only by their
		/// index.
		/// </summary>
		[Description("Returns the line at the given index in the feature.")]
		CoordPoint[] getLine(int index);

		[Description("Sets the line at the given index in the feature.")]
		void setLine(int index,	CoordPoint[] line);
	}

	#endregion
}
