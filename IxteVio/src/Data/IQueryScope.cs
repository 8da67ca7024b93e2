/*
 * Groups the data sources and projects that a query covers.
 */
namespace IxteVio.Data
{
    public interface IQueryScope
    {
        IDataSourceDefinition[] DataSources
        {
            get;
        }

        IProjectDefinition[] Projects
        {
            get;
        }
    }
}
