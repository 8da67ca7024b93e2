/*
 * Entry point to reference data: it lists definitions and catalogs, fetches a definition by name,
 * and fetches a catalog by name and version.
 */
namespace IxteVio.Reference
{
    public interface IReferenceValueService
    {
        IReferenceDefinition[] ReferenceDefinitions
        {
            get;
        }

        IReferenceCatalog[] ReferenceCatalogs
        {
            get;
        }

        IReferenceDefinition GetReferenceDefinition(string name);

        IReferenceCatalog GetReferenceCatalog(string catalogName, string catalogVersion);
    }
}
