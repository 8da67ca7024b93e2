/*
 * Hands out entity ids from ranges reserved in a counter row per table guid, and keeps one cached
 * counter per guid so most ids are served from memory. SetNextID and ReserveRangeOfIds both go
 * through GetCounter. GetCounter calls ReserveIdRangeInDatabase only when the cached range is used
 * up or more than 100 ids are asked for. Reservation reads or creates the counter row through a
 * disposable local context, then advances NextID in the database by the range size. It uses an
 * UPDATE with OUTPUT on SQL Server and a locked transaction on Oracle. The Oracle path shares one
 * connection field, which OpenOracleConnection opens and each reservation closes.
 */
using Callemex.Configuration;

#pragma warning disable 1591

namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    using Callemex;
    using System.Globalization;

    /// <summary>
    /// Holds <see cref="IdCounter">counters</see> cached from the database reserved for object storage.
    /// </summary>
    internal class IdCounterCollection
    {
        /// <summary>
        /// Oracle connection kept between reservations; each reservation closes it in its finally
        /// block, and OpenOracleConnection reopens it when it is found closed.
        /// </summary>
        private IDbConnection _dbConnection;
        /// <summary>
        /// Set only when the context's provider is Oracle; the Oracle path creates its connection
        /// type by name through it.
        /// </summary>
        private readonly DynInvoker _invoker;
        /// <summary>
        /// Holds one counter per table guid, because GetCounter adds a new one only after finding
        /// none with that guid.
        /// </summary>
        private readonly HashSet<IdCounter> _counters = new HashSet<IdCounter>();

        public IdCounterCollection(ICommonContext context)
        {
            // A memory context is flagged so GetLocalContext builds a new memory context from the
            // connection string instead of cloning.
            if (context is CommonContextMemory)
            {
                IsMemoryContext = true;
            }
            Context = context;

            if (Context.ProviderType == ProviderType.Oracle)
            {
                _invoker = new DynInvoker("Oracle.ManagedDataAccess");
            }
        }

        internal bool IsMemoryContext { get; set; }

        internal ICommonContext Context { get; set; }

        /// <summary>
        /// Sets the entities identity (Id) and updates its associations that delegate to the identity as well.
        /// </summary>
        /// <param name="entity">An entity</param>
        public void SetNextID(CallemexEntity entity)
        {
            string tableGuid = entity.TableGuid();
            string entityTypeName = entity.GetType().Name;

            // Without a table guid there is no counter row to draw from, so the entity is rejected
            // before any counter is created.
            if (string.IsNullOrEmpty(tableGuid))
            {
                throw new InvalidOperationException();
            }

            IdCounter counter = GetCounter(tableGuid, entityTypeName);
            // GetCounter has already refilled an exhausted range, so the id taken here always
            // comes from a range reserved in the database.
            entity.SetIdAndUpdateItsAssociationReferenceId(counter.GetNext());
        }

        /// <summary>
        /// Gets the id counter from cache or reserves ids in the database for objects of the given table/type.
        /// </summary>
        /// <param name="reserveRange">The range of ids to reserve in the database for faster id generation.</param>
        /// <returns>The id counter</returns>
        internal IdCounter GetCounter(string tableGuid, string entityTypeName, int reserveRange = 100)
        {
            IdCounter idCounter =
                _counters
                .Where(c => c.TableGuid == tableGuid)
                .FirstOrDefault();

            if (idCounter.IsNull())
            {
                idCounter = new IdCounter(tableGuid);
                _counters.Add(idCounter);
            }

            // A request above the default 100 always reserves a new range, even if the cached one
            // has ids left; e.g. ReserveRangeOfIds with 250 arrives here as 300 and reserves 300.
            if (idCounter.IsRangeExhausted || reserveRange > 100)
            {
                idCounter.SetNext(this.ReserveIdRangeInDatabase(tableGuid, entityTypeName, reserveRange), reserveRange);
            }

            return idCounter;
        }

        private int ReserveIdRangeInDatabase(string tableGuid, string entityTypeName, int rangeIncrement)
        {
            int idStart = -1;

            // The local context is disposed when this block ends, so the counter row lookup and
            // any row it creates use a context separate from the caller's.
            using (ICommonContext localContext = this.GetLocalContext())
            {
                idStart = GetEntityTableCounter(tableGuid, entityTypeName, localContext).NextId;
                int increment = rangeIncrement;
                // Example: with range 100 and a stored NextId five below MinimumId, increment is
                // 105, so the column ends at MinimumId + 100 and the range starts at MinimumId.
                if (idStart < IdCounter.MinimumId)
                {
                    increment += IdCounter.MinimumId - idStart;
                }

                string table = "T_ENTITYTABLE";
                if (!string.IsNullOrWhiteSpace(localContext.TablePrefix))
                {
                    table = localContext.TablePrefix + "_T_ENTITYTABLE";
                }

                if (localContext.ProviderType == ProviderType.Sql ||
                    localContext.ProviderType == ProviderType.Sql)
                {
                    using (SqlConnection cnx = new SqlConnection(localContext.SimpleConnectionString))
                    {
                        cnx.Open();
                        // OUTPUT deleted.NextID returns the column as it was before the addition,
                        // so reading and advancing happen in one statement and the returned value
                        // is the first id of this caller's range.
                        string sql = string.Format(
                            CultureInfo.InvariantCulture,
                            "UPDATE {0} SET NextID = NextID + {1} OUTPUT deleted.NextID AS NextID WHERE TypeIID = @typeIid",
                            table, increment);

                        using (SqlCommand cmd = new SqlCommand(sql, cnx))
                        {
                            cmd.Parameters.AddWithValue("@typeIid", (object)tableGuid ?? DBNull.Value);
                            var res = cmd.ExecuteScalar();
                            // When the earlier read was below MinimumId, the increment already
                            // covers the gap, so the range starts at MinimumId instead of the
                            // returned value.
                            idStart = idStart < IdCounter.MinimumId ? IdCounter.MinimumId : Convert.ToInt32(res, CultureInfo.InvariantCulture);
                        }
                    }
                }
                else 
                {
                    if (localContext.ProviderType == ProviderType.Oracle)
                    {
                        this.OpenOracleConnection();
                        IDbTransaction transaction = _dbConnection.BeginTransaction();
                        try
                        {
                            using (var cmd = _dbConnection.CreateCommand())
                            {
                                // The exclusive table lock lasts until commit or rollback, so the
                                // select and update below see no concurrent change to NextID.
                                cmd.CommandText = string.Format(
                                CultureInfo.InvariantCulture,
                                "LOCK TABLE {0} IN EXCLUSIVE MODE",
                                table);
                                cmd.ExecuteNonQuery();

                                IDbDataParameter typeIidParameter = cmd.CreateParameter();
                                typeIidParameter.ParameterName = "typeIid";
                                typeIidParameter.Value = (object)tableGuid ?? DBNull.Value;
                                // The same command and parameter serve both the select and the
                                // update, which each bind :typeIid.
                                cmd.Parameters.Add(typeIidParameter);

                                cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "SELECT NextID FROM {0} WHERE TypeIID = :typeIid", table);
                                idStart = Convert.ToInt32(cmd.ExecuteScalar(), CultureInfo.InvariantCulture);
                                // Increment is recomputed from the value read under the lock,
                                // since the value read earlier through the local context may
                                // differ.
                                increment = rangeIncrement;
                                if (idStart < IdCounter.MinimumId)
                                {
                                    increment += IdCounter.MinimumId - idStart;
                                    idStart = IdCounter.MinimumId;
                                }

                                cmd.CommandText = string.Format(
                                    CultureInfo.InvariantCulture,
                                    "UPDATE {0} SET NEXTID = NEXTID + {1} WHERE TypeIID = :typeIid",
                                    table, increment);
                                cmd.ExecuteNonQuery();
                            }

                            transaction.Commit();
                        }
                        catch (Exception)
                        {
                            // A failure in the lock, read or update rolls back and surfaces as
                            // InvalidProgramException with a resource message; the original
                            // exception is not passed on.
                            transaction.Rollback();
                            throw new InvalidProgramException(global::Callemex.Entities.Data.Properties.Resources.FatalErrorReservingIds);
                        }
                        finally
                        {
                            // The connection closes on success and failure alike;
                            // OpenOracleConnection reopens it on the next reservation.
                            _dbConnection.Close();
                        }
                    }
                    else
                    {
                        // Any provider other than SQL Server, the Callemex service or Sdms is
                        // rejected.
                        throw new NotImplementedException(global::Callemex.Entities.Data.Properties.Resources.SQLAndOracleSupportOnly);
                    }
                }
            }


            return idStart;
        }

        /// <summary>
        /// Opens the Oracle connection through the DynInvoker interop if it is missing or closed.
        /// </summary>
        private void OpenOracleConnection()
        {
            if (_dbConnection == null || _dbConnection.State == ConnectionState.Closed) 
            {
                // The connection string is rewritten: Server becomes Data Source, only the first
                // three ';'-separated parts are kept, and a Connection Timeout of 60 is added;
                // fewer than three parts throws IndexOutOfRangeException, and a Context that is
                // not a CommonContext throws InvalidCastException.
                string strWithoutPrefix = ((CommonContext)this.Context).SimpleConnectionString.Replace("Server", "Data Source");
                string[] split = strWithoutPrefix.Split(';');
                strWithoutPrefix = split[0] + ";" + split[1] + ";" + split[2] + ";Connection Timeout=60;";
                _dbConnection = DynInvoker.SafeCastTo<IDbConnection>(_invoker.CreateInstance("OracleConnection"));
                _dbConnection.ConnectionString = strWithoutPrefix;
                try
                {
                    _dbConnection.Open();
                }
                catch
                {
                    // If the first open throws, one new connection object is created and opened; a
                    // second failure propagates to the caller.
                    _dbConnection = DynInvoker.SafeCastTo<IDbConnection>(_invoker.CreateInstance("OracleConnection"));
                    _dbConnection.ConnectionString = strWithoutPrefix;
                    _dbConnection.Open();
                }

            }
            
        }

        private ICommonContext GetLocalContext()
        {
            if (this.IsMemoryContext)
            {
                // Memory contexts get a fresh instance on the same connection string and other
                // contexts are cloned; in both cases the caller disposes the result.
                return new CommonContextMemory(Context.ConnectionString);
            }

            return this.Context.Clone();
        }

        internal static TableName GetEntityTableCounter(string tableGuid, string entityTypeName, ICommonContext localContext)
        {
            TableName entityTableCounter = localContext.TableNames
                .Where(t => t.TypeIid == tableGuid)
                .FirstOrDefault();

            // When no row exists for the guid, one is inserted and saved at MinimumId, with the
            // type name as both entity and legacy name, so the reservation has a row to advance.
            if (entityTableCounter.IsNull())
            {
                entityTableCounter = new TableName();
                entityTableCounter.TypeIid = tableGuid;
                entityTableCounter.NextId = IdCounter.MinimumId;
                entityTableCounter.EntityName = entityTypeName;
                entityTableCounter.LegacyName = entityTypeName;
                localContext.TableNames.AddObject(entityTableCounter);
                localContext.SaveChanges();
            }

            return entityTableCounter;
        }

        public void ReserveRangeOfIds(CallemexEntity entity, int idCount )
        {
             string tableGuid = entity.TableGuid();
            string entityTypeName = entity.GetType().Name;

            if (string.IsNullOrEmpty(tableGuid))
            {
                throw new InvalidOperationException();
            }
            int newCount = idCount;
            // Rounds up to the next multiple of 100: 250 becomes 300, 200 stays 200, and 30
            // becomes 100.
            if ((idCount%100) != 0 )
                newCount += 100 - (idCount % 100);
            // The returned counter is discarded because the call only refills the cache; a rounded
            // count of 100 or less reserves only if the cached range is exhausted.
            GetCounter(tableGuid, entityTypeName,newCount);
        } 	

    }
}
#pragma warning restore 1591
