/*
 * Read-only description of a data source: identifier, description, name and version.
 */
namespace ALVITIA.Atlas.XStreamConnect.Common.Adapter
{
    public interface ISourceInfo
    {
        string SourceId { get; }
        string SourceDescription { get; }
        string SourceName { get; }
        string SourceVersion { get; }
    }
}
