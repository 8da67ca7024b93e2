/*
 * Entry point to the metamodel: it lists all models or their identities and fetches one model by
 * name and version.
 */
namespace IxteVio.Metamodel
{
    public interface IMetamodelService
    {
        IModel[] Models
        {
            get;
        }

        IIdentity[] ModelIdentities
        {
            get;
        }

        IModel GetModel(string modelName, string modelVersion);
    }
}
