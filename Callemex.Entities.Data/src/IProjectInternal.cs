/*
 * Gives code inside this assembly a project's table prefix, plain connection string,
 * common-database context and a dictionary keyed by string pairs.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using Callemex.Entities.Data;
using Callemex.PreferredTDList;

namespace Callemex
{
    internal interface IProjectInternal
    {
        string TablePrefix { get; }
        string SimpleConnectionString { get; }
        /// <summary>
        /// Its ICommonContext type exposes the Authors, TableNames and Permissions sets plus ID
        /// reservation through SetNextID and ReserveRangeOfIds.
        /// </summary>
        ICommonContext CommonContext { get; }
        Dictionary<Tuple<string, string>, string> TableColumnDictionary { get; }
    }
}
