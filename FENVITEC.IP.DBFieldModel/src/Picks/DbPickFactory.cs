/*
 * Supplies the database-backed pick classes to PickFactoryBase. The base factory calls these
 * protected hooks to build each kind of pick from a field ID and a spec. Each override builds the
 * matching Db type with the same arguments.
 */
namespace FENVITEC.IP.DBFieldModel.Picks
{
	internal class DbPickFactory : FieldModel.Picks.PickFactoryBase
	{
    private static FieldModel.Picks.PickFactoryBase _instance;

    /// <summary>
    /// Creates the shared factory on the first call, then returns that same instance on every later
    /// call.
    /// </summary>
    internal static FieldModel.Picks.PickFactoryBase Instance()
    {
      if (_instance == null)
        _instance = new DbPickFactory();

      return _instance;
    }

    /// <summary>
    /// The field ID and spec are passed through unchanged; the created pick reads its data from the
    /// spec.
    /// </summary>
    protected override FieldModel.Picks.PickBreakoutVectorBase NewPickBreakOutVector(int fieldID, FieldModel.Picks.IPickSpec spec)
    {
      return new DbPickBreakoutVector(fieldID,spec);
    }

    protected override FieldModel.Picks.PickSurfaceTypeBase NewPickSurfaceType(int fieldID, FieldModel.Picks.IPickSpec spec)
    {
      return new DbPickSurfaceType(fieldID,spec);
    }

    protected override FieldModel.Picks.PickBedTypeBase NewPickBedType(int fieldID, FieldModel.Picks.IPickSpec spec)
    {
      return new DbPickBedType(fieldID,spec);
    }

    protected override FieldModel.Picks.PickZoneTypeBase NewZoneType(int fieldID, FieldModel.Picks.IPickSpec spec)
    {
      return new DbPickZoneType(fieldID, spec);
    }

    protected override FieldModel.Picks.PickParallelSurfaceTraceTypeBase NewParallelSurfaceTraceType(int fieldID, FieldModel.Picks.IPickSpec spec)
    {
      return new DbPickParallelSurfaceTraceType(fieldID, spec);
    }
  }
}
