/*
 * Plain data holder pairing a collection of polygon strings with extra parameter text.
 */
namespace GARRALIN.Kingdom.WellQuery
{
	using System.Collections.ObjectModel;

	public class SpatialQueryXmlPart
	{
		public Collection<string> Polygons { get; set; }

		public string AdditionalParametersToSave { get; set; }
	}

}
