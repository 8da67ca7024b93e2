/*
 * Kinds of pick; Unknown, the first member, is the default value.
 */
namespace FENVITEC.FieldModel.Model
{
    public enum PickModelType
    {
        Unknown,
        SurfaceType,
        BedType,
        ZoneType,
        ParallelSurfaceTraceType
    }
}
