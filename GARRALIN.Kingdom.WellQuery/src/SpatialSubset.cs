/*
 * Plain data holder for an identified, named subset with a definition string.
 */
namespace GARRALIN.Kingdom.WellQuery
{
	public class SpatialSubset
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string SubsetDefinition { get; set; }
	}
}
