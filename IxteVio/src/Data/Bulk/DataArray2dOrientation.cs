/*
 * Names the two orders in which a 2D data array's axes can run.
 */
namespace IxteVio.Data.Bulk
{
    public enum DataArray2dOrientation
    {
        AXIS1_AXIS2,
        AXIS2_AXIS1
    }
	
}
