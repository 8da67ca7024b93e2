/*
 * Adds AddBoreholeId to IWellQueries so borehole ids can be added after creation.
 */
namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    public interface IWellQueriesWithBoreholeIds : IWellQueries
    {
        void AddBoreholeId(int boreholeId);
    }
}
