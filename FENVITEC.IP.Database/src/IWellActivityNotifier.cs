using System;
using System.Collections.Generic;
using AppConstants;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Says which action, loading, reopening or closing, caused a notification.
    /// </summary>
    public enum NotificationOperation
    {
        /// <summary>
        /// Very generic, for any well that has been loaded, we will just carry on using it
        /// </summary>
        WellLoad,

        /// <summary>
        /// Control when a notification has been sent as a result of trying to reopen a
        /// database that is is already open.  
        /// </summary>
        DbReopen,

        /// <summary>
        /// Control when a notification has been sent as a result of trying to close
        /// an open database session.
        /// </summary>
        WellClose
    };

    /// <summary>
    /// None is the default value, so an unset notification type has no meaning.
    /// </summary>
    public enum WellActivityNotificationType
    {
        None,
        WellOpened,
        WellSaved,
        WellClosed,
        /// <summary>
        /// Curve types use CurveId and CurveSetId; well types may leave them unset.
        /// </summary>
        CurveDirty,
        CurveDeleted
    }

    /// <summary>
    /// Writes well activity for other sessions to read and reports what has been posted.
    /// </summary>
    public interface IWellActivityNotifier : IDisposable
    {
        void WriteNotifications(IEnumerable<IWellActivityNotification> notifications);

        /// <summary>
        /// Drops notifications that have not yet been written.
        /// </summary>
        void CancelRemaining();

        IEnumerable<INotification> GetNotifications();

        /// <summary>
        /// Reads only the notifications for the given well database number.
        /// </summary>
        IEnumerable<INotification> GetNotifications(int wellDatabaseNumber);

        /// <summary>
        /// A quicker check than reading the notifications when only a yes or no is needed.
        /// </summary>
        bool AreThereAnyNotificationsForWell(int wellDatabaseNumber);
    }

    public interface IWellActivityNotification
    {
        int WellId { get; }
        string WellName { get; }
        int CurveId { get; }
        string CurveName { get; }
        int CurveSetId { get; }
        string CurveSetName { get; }
        /// <summary>
        /// The SessionId associated with the operation that provoked the notification
        /// </summary>
        Guid UserSessionId { get; }
        WellActivityNotificationType Type { get; }
    }

    /// <summary>
    /// Reasons the file on disk no longer matches the one that was opened.
    /// </summary>
    public enum IncompatibilityReason
    {
        DifferentFile,
        EarlierVersionOfFile
    }

    /// <summary>
    /// Read-only wells are handled either by copying the well when it loads or by blocking its
    /// save.
    /// </summary>
    public enum ReadOnlyWellApproach
    {
        CopyWellOnLoad, BlockWellSave
    }
}
