/*
 * Treats two FormationTopName objects as equal when their Id values match, hashing on Id so
 * equality and hashing agree.
 */
using System.Collections.Generic;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.Picks
{
    internal class TopComparer : IEqualityComparer<FormationTopName>
    {
        public bool Equals(FormationTopName x, FormationTopName y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(FormationTopName obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
