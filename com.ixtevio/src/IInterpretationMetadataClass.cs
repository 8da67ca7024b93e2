/*
 * Answers, per project, which values a client may use when creating interpretation entities; only
 * the allowed shape property types for horizon grids are offered. An empty result means the store
 * keeps no such list, so a caller then skips validating types against it.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("This class contains many methods for retrieving interpretation metadata.The primary function is to allow client applications to retrieve information that describes what can be used as valid input arguments when creating interpretation entities (e.g. Horizon, GeologicFault, HorizonGrid2d, FaultPolylineSet, etc.).")]
public interface IInterpretationMetadataClass
{
	[System.ComponentModel.Description("Return the list of valid shape property types that are supported for the project.The returned list could be of length zero which indicates the vendor data store does not store this information in which case this field is ignored.\n @param project identifies the store which scopes the return information\n @return array of shape property types")]
string[] horizonGrid2dShapePropertyTypes(Project project);
}
}
