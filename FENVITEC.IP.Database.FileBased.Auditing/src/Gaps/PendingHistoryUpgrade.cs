using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using FENVITEC.IP.Database.FileBased.Auditing;
using FENVITEC.IP.Database.FileBased.Auditing.Database;

namespace FENVITEC.IP.Database.SqlBased
{
    /// <summary>
    /// Copies the events of an old XML audit file into a logger's session of a pending history
    /// file, where the next save pushes them into the well's history.
    /// </summary>
    public class PendingHistoryUpgrade
    {
        private readonly Guid loggerId;
        private readonly PendingHistoryDatabase database;

        public PendingHistoryUpgrade(Guid loggerId, PendingHistoryDatabase database)
        {
            this.loggerId = loggerId;
            this.database = database;
        }

        /// <summary>
        /// One pending event per row, in the caller's transaction. The Data values are taken as
        /// they are: the caller has them in the compressed form already.
        /// </summary>
        public void UpgradeFromDataSet(DataSetAuditing dataSet, IEnumerable<string> fileNames, int schemaVersion, SQLiteTransaction transaction)
        {
            foreach (DataRow row in dataSet.TableAuditEventData.Rows)
            {
                var eventId = new Guid(row["EventId"].ToString());
                var data = row["Data"] as string;
                var parameters = new List<SQLiteParameter>
                {
                    new SQLiteParameter("@LoggerId", loggerId.ToString()),
                    new SQLiteParameter("@EventId", eventId.ToString()),
                    new SQLiteParameter("@SubEventId", Guid.NewGuid().ToString()),
                    new SQLiteParameter("@EventType", row["EventType"] as string),
                    new SQLiteParameter("@DateTime", row["DateTime"] is DateTime ? ((DateTime)row["DateTime"]).ToString("yyyy-MM-ddTHH:mm:ss.fff") : null),
                    new SQLiteParameter("@ObjectId", row["ObjectId"] as string),
                    new SQLiteParameter("@ObjectType", row["ObjectType"] as string),
                    new SQLiteParameter("@UserName", row["UserName"] as string),
                    new SQLiteParameter("@Comments", row["Comments"] as string),
                    new SQLiteParameter("@UniqueId", row["UniqueId"] as string),
                    new SQLiteParameter("@Data", data ?? "")
                };
                database.AddEvent(eventId, parameters);
                if (!string.IsNullOrEmpty(data))
                    database.AddData(parameters, transaction);
            }
        }
    }
}
