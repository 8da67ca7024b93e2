/*
 * Turns a pick spec into a concrete pick by switching on its PickType to an abstract creation
 * method that subclasses implement, passing the field ID and spec through unchanged.
 */
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Picks
{
	public abstract class PickFactoryBase
	{
        protected abstract PickSurfaceTypeBase NewPickSurfaceType(int fieldID, IPickSpec spec);
        protected abstract PickBreakoutVectorBase NewPickBreakOutVector(int fieldID, IPickSpec spec);
        protected abstract PickBedTypeBase NewPickBedType(int fieldID, IPickSpec spec);
		protected abstract PickZoneTypeBase NewZoneType(int fieldID, IPickSpec spec);

		protected abstract PickParallelSurfaceTraceTypeBase NewParallelSurfaceTraceType(int fieldID, IPickSpec spec);
        
        public PickBase GetPick(int fieldID, IPickSpec spec)
		{
            PickBase result = null;
            // Only surface, bed, zone and parallel-surface-trace types are handled; any other
            // PickType matches no case and the method returns null, so callers must check the
            // result.
            switch (spec.PickType)
            {
                case FENVITEC.FieldModel.Model.PickModelType.SurfaceType:
                    result = NewPickSurfaceType(fieldID, spec);
                    break;
                case FENVITEC.FieldModel.Model.PickModelType.BedType:
                    result = NewPickBedType(fieldID, spec);
                    break;
                case FENVITEC.FieldModel.Model.PickModelType.ZoneType:
                    result = NewZoneType(fieldID, spec);
                    break;
				case FENVITEC.FieldModel.Model.PickModelType.ParallelSurfaceTraceType:
					result = NewParallelSurfaceTraceType(fieldID, spec);
					break;
            }
            return result;
		}
	}
}
