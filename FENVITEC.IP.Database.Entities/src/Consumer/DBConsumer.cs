/*
 * Copies the contents of one or more IP databases, opened through the FenleVexAPI, into a freshly
 * recreated metadata database. ReadIpDatabases rebuilds the schema through Entity Framework and
 * then hands the sources to ConsumeIpDatabases. That method walks each database and its wells, and
 * for each well its log runs, its curve sets with their curves, and its zone sets with their zones
 * and parameters. Each API object is turned into an entity by its parser, given a key from a
 * running counter and linked to its parent's key. BulkInsert writes the rows, parent tables before
 * child tables, so one well's rows are in the database before the next well is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using ErikEJ.SqlCe;
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Consumer.Parsers;
using FENVITEC.IP.Database.Entities.Model;
using ZoneSet = FENVITEC.IP.Database.Entities.Model.ZoneSet;

namespace FENVITEC.IP.Database.Entities.Consumer
{
    public class DBConsumer
    {
        /// <summary>
        /// Returns false if any exception escapes the copy, after writing its message, stack trace
        /// and the message of each inner exception to the console. Nothing is rethrown, and rows
        /// already bulk-copied stay in the database.
        /// </summary>
        public bool ReadIpDatabases(List<string> sources, MetadataConnectionSettings connectionSettings)
        {
            bool success = true;

            // Registering DropCreateDatabaseAlways and then forcing Initialize(true) drops and
            // recreates the schema at once. The copy therefore starts from empty tables, and the
            // keys numbered from 1 below cannot clash with older rows.
            System.Data.Entity.Database.SetInitializer(new DropCreateDatabaseAlways<MetadataContext>());
            // The context only builds the schema and is disposed before any rows are written; each
            // bulk copy opens its own connection from the connection string.
            using (var metaContext = MetadataContext.CreateMetadataContext(connectionSettings, false))
            {
                metaContext.Database.Initialize(true);
            }

            var consumer = new DBConsumer();

            //
            // Use a bulk insert operation rather than entity framework.

            try
            {
                consumer.ConsumeIpDatabases(sources, connectionSettings);
            }
            catch (Exception e)
            {
                success = false;

                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                var inner = e.InnerException;
                while (inner != null)
                {
                    Console.WriteLine("Inner Exception...");
                    Console.WriteLine(inner.Message);
                    inner = inner.InnerException;
                }
            }

            return success;
        }

        /// <summary>
        /// Keys for every table come from local counters that run across all sources in one call,
        /// each pre-incremented so the first key is 1. For example, two sources with three and two
        /// wells give WellIDs 1 to 3 and then 4 and 5. Because keys are set here, a child can carry
        /// its parent's key before either row is written.
        /// </summary>
        private void ConsumeIpDatabases(List<string> sources, MetadataConnectionSettings connectionSettings)
        {
            string conn = connectionSettings.ConnectionString;

            var dbParser = new DatabaseParser();
            var wellParser = new WellParser();
            var curveSetParser = new CurveSetParser();
            var curveParser = new CurveParser();
            var zoSetParser = new ZoneSetParser();
            var zoneParser = new ZoneParser();
            var parameterParser = new ParameterParser();

            List<IpDatabase> dbList =  new List<IpDatabase>();

            int currParameterId = 0;
            int currZoneId = 0;
            int currZoneSetId = 0;
            int currCurveId = 0;
            int currCurveSetId = 0;
            int currLogRunId = 0;
            int currWellId = 0;
            int currDbId = 0;

            foreach (var source in sources)
            {
                Console.WriteLine("Reading " + source);
                
                List<Well> wellList  = new List<Well>();

                var theAPI = new FenleVexAPI();
                IDatabaseFactory factory = theAPI.GetService<IDatabaseFactory>();
                IDatabase db = factory.CreateDatabase(source);
                db.Connect(false);

                var ef = dbParser.APIToEF(db);
                // If the parser returns null, none of this source's wells are read, but db is
                // still closed below.
                if (ef != null)
                {
                    ef.IpDatabaseID = ++currDbId;
                    dbList.Add(ef);
                    // The database row is written first so that the wells can refer to its
                    // IpDatabaseID.
                    BulkInsert(connectionSettings.ConnectionString, "IpDatabases", dbList, connectionSettings.GetConnectionType());

                    //
                    // Clear the list, the data has been committed to the DB.
                    dbList.Clear();

                    int wellCount = db.Wells.Count();
                    int wellIndex = 0;

                    foreach (var well in db.Wells.ToArray())
                    {
                        //Before loading the forest we need to remove the lock file.
                        //This allows this client to load the forest when the forest is in use.
                        DeleteLockFile(db);
                        Console.WriteLine(string.Format("Well: {0}, {1} of {2}", well.Identity.WellName, ++wellIndex, wellCount));
                        well.LoadDataFromDB();

                        // These lists hold one well's children only. They are filled by the parse
                        // loops, written after them and then cleared, so memory grows with the
                        // largest well rather than with the whole database.
                        var paramList = new List<Parameter>();
                        var zoneList = new List<Zone>();
                        var zoneSetList = new List<ZoneSet>();
                        var curveList = new List<Curve>();
                        var curveSetList = new List<CurveSet>();
                        var runList = new List<LogRun>();
                        
                        var efWell = wellParser.APIToEF(well);
                        // When the well parser returns null, no children are parsed, the bulk
                        // inserts below run with empty lists and the well is still closed.
                        if (efWell != null)
                        {
                            efWell.IpDatabaseID = ef.IpDatabaseID;
                            efWell.WellID = ++currWellId;
                            wellList.Add(efWell);
                            
                            BulkInsert(connectionSettings.ConnectionString, "Wells", wellList, connectionSettings.GetConnectionType());
                            wellList.Clear();
                            
                            var logRuns = LogRunParser.APIToEF(well);
                            foreach (var theRun in logRuns)
                            {
                                theRun.WellID = efWell.WellID;
                                theRun.LogRunID = ++currLogRunId;
                                runList.Add(theRun);
                            }

                            foreach (var curveSet in well.CurveSets)
                            {
                                var efCurveSet = curveSetParser.APIToEF(curveSet);

                                // A curve set that parses to null is dropped together with all of
                                // its curves, since they would have no CurveSetID to point to. The
                                // same holds for zone sets, zones and their parameters below.
                                if (efCurveSet != null)
                                {
                                    efCurveSet.WellID = efWell.WellID;
                                    efCurveSet.CurveSetID = ++currCurveSetId;
                                    curveSetList.Add(efCurveSet);
                                    
                                    foreach (var curve in curveSet.Curves)
                                    {
                                        var efCurve = curveParser.APIToEF(curve);
                                        if (efCurve != null)
                                        {
                                            efCurve.CurveSetID = efCurveSet.CurveSetID;
                                            efCurve.CurveID = ++currCurveId;
                                            curveList.Add(efCurve);
                                        }
                                    }
                                }
                            }

                            foreach (var zoneSet in well.ZoneSets)
                            {
                                var efZoneSet = zoSetParser.APIToEF(zoneSet);

                                if (efZoneSet != null)
                                {
                                    efZoneSet.WellID = efWell.WellID;
                                    efZoneSet.ZoneSetID = ++currZoneSetId;
                                    zoneSetList.Add(efZoneSet);
                                    
                                    foreach (var zone in zoneSet.Zones)
                                    {
                                        var efZone = zoneParser.APIToEF(zone);
                                        if (efZone != null)
                                        {
                                            efZone.ZoneSetID = efZoneSet.ZoneSetID;
                                            efZone.ZoneID = ++currZoneId;
                                            zoneList.Add(efZone);

                                            foreach (var param in zone.Parameters)
                                            {
                                                var efParam = parameterParser.APIToEF(param);
                                                if (efParam != null)
                                                {
                                                    efParam.ZoneID = efZone.ZoneID;
                                                    efParam.ParameterID = ++currParameterId;
                                                    paramList.Add(efParam);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Each table is written after the table its rows refer to: LogRuns,
                        // CurveSets and ZoneSets after Wells, Curves after CurveSets, Zones after
                        // ZoneSets and Parameters after Zones.
                        BulkInsert(connectionSettings.ConnectionString, "LogRuns", runList, connectionSettings.GetConnectionType());
                        BulkInsert(connectionSettings.ConnectionString, "CurveSets", curveSetList, connectionSettings.GetConnectionType());
                        BulkInsert(connectionSettings.ConnectionString, "Curves", curveList, connectionSettings.GetConnectionType());
                        BulkInsert(connectionSettings.ConnectionString, "ZoneSets", zoneSetList, connectionSettings.GetConnectionType());
                        BulkInsert(connectionSettings.ConnectionString, "Zones", zoneList, connectionSettings.GetConnectionType());
                        BulkInsert(connectionSettings.ConnectionString, "Parameters", paramList, connectionSettings.GetConnectionType());
                        
                        paramList.Clear();
                        zoneList.Clear();
                        zoneSetList.Clear();
                        curveList.Clear();
                        curveSetList.Clear();
                        runList.Clear();

                        well.Close();
                    }
                }
                
                db.Close(false);
                theAPI = null;
            }
        }

        /// <summary>
        /// Treats the database's connection string as a folder path and deletes the IPDBLock file
        /// in that folder if it exists. It runs before each well is loaded, not once per source.
        /// </summary>
        private void DeleteLockFile(IDatabase db)
        {
            string fi = Path.Combine(db.ConnectionString, "IPDBLock");
            
            if (File.Exists(fi))
            {
                File.Delete(fi);
            }
        }

        /// <summary>
        /// Writes list into tableName with SqlBulkCopy for SQL Server Express or SqlCeBulkCopy for
        /// SQL Server Compact, chosen by connectionType. Columns come from the properties of T
        /// whose type is in the System namespace, such as int, string, double, DateTime and their
        /// nullable forms. Navigation properties and collections are not copied. Each property maps
        /// to a destination column of the same name.
        /// </summary>
        public static void BulkInsert<T>(string connection, string tableName, IList<T> list, MetadataConnectionType connectionType)
        {
            dynamic bulkCopy = null;

            if (connectionType == MetadataConnectionType.MicrosoftSqlExpress)
            {
                bulkCopy = new SqlBulkCopy(connection);
            }
            else if (connectionType == MetadataConnectionType.MicrosoftSqlCompactEdition)
            {
                bulkCopy = new SqlCeBulkCopy(connection);
            }

            // The whole list goes in one batch; for SqlBulkCopy, an empty list gives a batch size
            // of 0, which also means a single batch.
            bulkCopy.BatchSize = list.Count;
            bulkCopy.DestinationTableName = tableName;

            var table = new DataTable();
            var properties = TypeDescriptor.GetProperties(typeof(T))
                .Cast<PropertyDescriptor>()
                .Where(propertyInfo => propertyInfo.PropertyType.Namespace.Equals("System"))
                .ToArray();

            foreach (var propertyInfo in properties)
            {
                bulkCopy.ColumnMappings.Add(propertyInfo.Name, propertyInfo.Name);
                // DataTable columns cannot be typed as Nullable<T>, so the underlying type is
                // used; for example, a property of type int? becomes an Int32 column.
                table.Columns.Add(propertyInfo.Name, Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType);
            }

            // One values array is reused for every row. Rows.Add copies its contents into the new
            // row, and values[i] lines up with column i because the columns were added in property
            // order.
            var values = new object[properties.Length];
            foreach (var item in list)
            {
                for (var i = 0; i < values.Length; i++)
                {
                    values[i] = properties[i].GetValue(item);
                }

                table.Rows.Add(values);
            }

            bulkCopy.WriteToServer(table);
            bulkCopy.Close();
        }
    }
}
