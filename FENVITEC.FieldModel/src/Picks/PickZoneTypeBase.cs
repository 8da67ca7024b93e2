/*
 * Abstract zone pick base: subclasses define the zone's top and bottom depths, and both
 * constructors defer to PickBase.
 */
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Picks
{
    public abstract class PickZoneTypeBase : PickBase, IPickZoneModel
    {
		#region Abstract External Properties
		public abstract double TopDepth { get; }
		public abstract double BottomDepth { get; }
		#endregion

		#region Constructors
		protected PickZoneTypeBase()
		{
		}

		public PickZoneTypeBase(int fieldID, IPickSpec pickSpec) : base(fieldID, pickSpec)
		{
		}
		#endregion
	}
}
