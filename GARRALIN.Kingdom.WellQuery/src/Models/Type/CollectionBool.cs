/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
using Callemex;
using Callemex.Entities;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using GARRALIN.Kingdom.WellQuery.DynamicSql;

namespace GARRALIN.Kingdom.WellQuery.Models.Type
{
    public class CollectionBool
    {
        public CollectionBool()
        {

        }
    }
}
