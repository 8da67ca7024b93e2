/*
 * Declares an empty class with a parameterless constructor and no members.
 */
using GARRALIN.Kingdom.WellQuery.DynamicSql;
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.Type
{
    public class Location
    {
        public Location()
        {
        }
    }
}
