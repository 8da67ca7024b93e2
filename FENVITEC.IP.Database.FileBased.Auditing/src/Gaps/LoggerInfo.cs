using System;

namespace FENVITEC.IP.Database.FileBased.Auditing
{
    /// <summary>One logger session of a pending history file: its id, its history file and its latest event time.</summary>
    public class LoggerInfo
    {
        public LoggerInfo(Guid loggerId, string fileName, DateTime lastAccessTime)
        {
            LoggerId = loggerId;
            FileName = fileName;
            LastAccessTime = lastAccessTime;
        }

        public Guid LoggerId { get; private set; }

        public string FileName { get; private set; }

        public DateTime LastAccessTime { get; private set; }
    }
}
