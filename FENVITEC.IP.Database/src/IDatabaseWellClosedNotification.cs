using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Interface for database to use to notify of wells closing.
    /// </summary>
    public interface IDatabaseWellClosedNotification
    {
        /// <summary>
        /// WellsClosing is raised before the wells close and WellsClosed after.
        /// </summary>
        void WellsClosing(IEnumerable<int> wellNumbers);
        void WellsClosed(IEnumerable<int> wellNumbers);
    }
}
