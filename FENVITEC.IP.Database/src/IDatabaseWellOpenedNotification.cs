using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Interface for database to use to notify about wells opening.
    /// </summary>
    public interface IDatabaseWellOpenedNotification
    {
        /// <summary>
        /// Opening is raised before the wells open and Opened after; operation says what caused the
        /// open.
        /// </summary>
        void WellsOpening(IEnumerable<int> wellNumbers, NotificationOperation operation);
        void WellsOpened(IEnumerable<int> wellNumbers, NotificationOperation operation);
    }
}
