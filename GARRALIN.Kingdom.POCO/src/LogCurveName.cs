/*
 * Entity for a log curve name and abbreviation, optionally tied to a LogType. It gathers the
 * LogData records that use it, and carries nullable audit ids and dates.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class LogCurveName : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public LogCurveName()
        {
            this.LogDatas = new HashSet<LogData>();
        }


        public string Name { get; set; }
        public string Abbreviation { get; set; }
        /// <summary>
        /// Nullable, so a curve name can exist with no log type id at all.
        /// </summary>
        public Nullable<int> LogTypeId { get; set; }
        /// <summary>
        /// Kept apart from LogTypeId; the class does not relate the two values.
        /// </summary>
        public Nullable<int> TypeIdValue { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual LogType LogType { get; set; }
        public virtual ICollection<LogData> LogDatas { get; set; }
    }
}
