/*
 * Abstract base for bed picks: subclasses supply the top and bottom boundaries, each as another
 * pick model.
 */
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Picks {
    public abstract class PickBedTypeBase : PickBase, IPickBedModel{

		#region Public Properties
		public abstract IPickModel TopBoundary { get; }

		public abstract IPickModel BottomBoundary { get; }
        #endregion

		#region Constructors
		protected PickBedTypeBase() {
		}

		/// <summary>
		/// Passes the field ID and pick spec straight to PickBase.
		/// </summary>
		public PickBedTypeBase(int fieldID, IPickSpec pickSpec) : base(fieldID, pickSpec) {
		}
		#endregion
    }

}
