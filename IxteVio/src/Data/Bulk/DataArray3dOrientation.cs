/*
 * Lists all six possible orderings of three axes for a 3D data array.
 */
namespace IxteVio.Data.Bulk
{
    public enum DataArray3dOrientation
    {
        AXIS1_AXIS2_AXIS3, 
        AXIS1_AXIS3_AXIS2,
        AXIS2_AXIS1_AXIS3, 
        AXIS2_AXIS3_AXIS1,
        AXIS3_AXIS1_AXIS2, 
        AXIS3_AXIS2_AXIS1
    }
}
