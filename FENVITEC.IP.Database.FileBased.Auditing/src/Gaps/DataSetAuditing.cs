using System;
using System.Data;

namespace FENVITEC.IP.Database.FileBased.Auditing
{
    /// <summary>
    /// The audit events of the old XML audit files (.ale events, .ald data, .alz zipped): one
    /// table, TableAuditEventData, with a row per event keyed by its EventId, so that a data
    /// file merged into an events file fills in the Data of the same rows.
    /// </summary>
    public class DataSetAuditing : DataSet
    {
        public DataSetAuditing()
            : base("DataSetAuditing")
        {
            TableAuditEventData = Tables.Add("TableAuditEventData");
            var eventId = TableAuditEventData.Columns.Add("EventId", typeof(string));
            TableAuditEventData.Columns.Add("EventType", typeof(string));
            TableAuditEventData.Columns.Add("DateTime", typeof(DateTime));
            TableAuditEventData.Columns.Add("ObjectType", typeof(string));
            TableAuditEventData.Columns.Add("ObjectId", typeof(string));
            TableAuditEventData.Columns.Add("UserName", typeof(string));
            TableAuditEventData.Columns.Add("Comments", typeof(string));
            TableAuditEventData.Columns.Add("UniqueId", typeof(string));
            TableAuditEventData.Columns.Add("Data", typeof(string));
            TableAuditEventData.PrimaryKey = new[] { eventId };
        }

        public DataTable TableAuditEventData { get; private set; }
    }
}
