/*
 * Adds AddWellId to IWellQueries so well ids can be added after creation.
 */
using Callemex;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    public interface IWellQueriesWithWellIds : IWellQueries
    {
        void AddWellId(int wellId);
    }
}
