/*
 * Abstract surface pick base with no members of its own, only constructors that defer to PickBase.
 */
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Picks
{
    public abstract class PickSurfaceTypeBase : PickBase, IPickSurfaceModel
	{
		#region Constructors
		protected PickSurfaceTypeBase()
		{
		}

		public PickSurfaceTypeBase(int fieldID, IPickSpec pickSpec) : base(fieldID, pickSpec)
		{
		}
		#endregion
	}
}
