/*
 * Abstract base for parallel-surface trace picks: subclasses supply the top and bottom depths and
 * the list of traces.
 */
using System.Collections.Generic;

using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Picks {
	public abstract class PickParallelSurfaceTraceTypeBase : PickBase, IPickParallelSurfaceTraceModel {

		#region Public Properties
		public abstract double TopDepth { get; }

		public abstract double BottomDepth { get; }

		public abstract List<Trace> Traces { get; }

		#endregion

		#region Constructors
		protected PickParallelSurfaceTraceTypeBase() {
		}

		/// <summary>
		/// Only subclasses can call this, since the class is abstract; both arguments go unchanged
		/// to PickBase.
		/// </summary>
		public PickParallelSurfaceTraceTypeBase(int fieldID, IPickSpec pickSpec) : base(fieldID, pickSpec) {
		}
		#endregion
	}
}
