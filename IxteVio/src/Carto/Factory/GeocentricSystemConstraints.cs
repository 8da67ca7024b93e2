namespace IxteVio.Carto.Factory
{
	/// <summary>
	/// Defines restrictions for geocentric coordinate reference systems.
	/// </summary>
	public class GeocentricSystemConstraints : SystemSearchConstraints
	{
        
    } // end of GeocentricSystemConstraints
} // end of namespace
