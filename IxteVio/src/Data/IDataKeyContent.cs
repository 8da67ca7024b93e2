/*
 * Exposes the parts of a data key string as separate strings: data source type, data source,
 * project, model, entity, and the key attribute values.
 */
namespace IxteVio.Data
{
    public interface IDataKeyContent
    {
        string DataKeyString { get; }
        string DataSourceTypeName { get; }
        string DataSourceTypeProvider { get; }
        string DataSourceTypeVersion { get; }
        string DataSourceName { get; }
        string DataSourceOwner { get; }
        string ProjectName { get; }
        string ModelName { get; }
        string ModelVersion { get; }
        string EntityName { get; }
        IKeyAttributeValue[] KeyAttributeValues { get; }
    }
}
