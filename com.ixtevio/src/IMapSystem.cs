/*
 * Declares a map coordinate system, on top of ICoordSystem, that exposes its geographic reference
 * system and its horizontal and vertical units.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IMapSystem

	[Description("A MapSystem is one of the coordinate system.\n")]
	public interface IMapSystem : ICoordSystem
	{
		[Description("Return the reference (Geographical) coordinate system\n@return the reference (Geographical) coordinate system")]
		CoordSystem reference();

		/// <summary>
		/// When a MapSystem is passed to ILineGeometry2d.getAnnotations with a null toleranceUnit,
		/// this horizontal unit is the unit the tolerance is read in.
		/// </summary>
		[Description("Return the horizontal unit of the map system\n@return the horizontal unit of the map system")]
		Unit getHorizontalUnit();

		[Description("Return the vertical unit of the map system\n@return the vertical unit of the map system")]
		Unit getVerticalUnit();
	}

	#endregion
}
