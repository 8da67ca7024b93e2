/*
 * Defines the curve events and their argument types. Each event class only binds a payload type to
 * the aggregator's QueuedEvent base and adds no members, so the class itself names the event and
 * its generic argument fixes what subscribers receive. Most events share CurveEventArgs, which
 * carries just the curve. The deleting, deleted, audit, rename and bulk-edit events use their own
 * args with extra data. Deletion is split in two: a cancellable args object for the pending step,
 * then a deleted args object that holds only identifying values.
 */
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;
using FENVITEC.IP.API.AuditLogging;

namespace FENVITEC.IP.Events
{
    /// <summary>
    /// Event fired when a curve is created
    /// </summary>
    public class CurveCreatedEvent : QueuedEvent<CurveEventArgs>
    {
        public CurveCreatedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired when a curve is deleted, before it is deleted
    /// </summary>
    public class CurveDeletingEvent : QueuedEvent<CurveDeletingEventArgs>
    {
        public CurveDeletingEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a curve is deleted
    /// </summary>
    public class CurveDeletedEvent : QueuedEvent<CurveDeletedEventArgs>
    {
        public CurveDeletedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired when curve data changes
    /// </summary>
    public class CurveChangedEvent : QueuedEvent<CurveEventArgs>
    {
        public CurveChangedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired when an audit history is added for a curve
    /// </summary>
    public class CurveAuditHistoryAddedEvent : QueuedEvent<CurveAuditHistoryAddedEventArgs>
    {
        public CurveAuditHistoryAddedEvent()
        {
        }
    }

    /// <summary>
    /// Event fired after a curve's name has changed
    /// </summary>
    public class CurveNameChangedEvent : QueuedEvent<CurveNameChangedEventArgs>
    {
        public CurveNameChangedEvent()
        {
        }
    }
    
    /// <summary>
    /// Event fired after a curve's name has been assigned
    /// </summary>
    public class CurveNameAssignedEvent : QueuedEvent<CurveEventArgs>
    {
        public CurveNameAssignedEvent()
        {
        }
    }

    public class CurveUnitsChangedEvent : QueuedEvent<CurveEventArgs>
    {
        public CurveUnitsChangedEvent()
        {
        }
    }

    public class CurveDirtyEvent : QueuedEvent<CurveEventArgs>
    {
        public CurveDirtyEvent()
        {
        }
    }

    public class CurveDataFailedToLoadAsCurveMissingFromDatabaseEvent : QueuedEvent<CurveEventArgs>
    {
        public CurveDataFailedToLoadAsCurveMissingFromDatabaseEvent()
        {
        }        
    }

    public class CurveDataFailedToLoadAsCurveSetResampledByAnotherUserEvent : QueuedEvent<CurveEventArgs>
    {
        public CurveDataFailedToLoadAsCurveSetResampledByAnotherUserEvent()
        {
        }        
    }

    public class CurveBulkEditCompletedEvent : QueuedEvent<CurveBulkEditCompletedEventArgs>
    {
        public CurveBulkEditCompletedEvent()
        {
        }
    }

    /// <summary>
    /// Shared payload for most curve events. The curve reference is set once in the constructor and
    /// has no setter, and a null curve is accepted because nothing checks it.
    /// </summary>
    public class CurveEventArgs
    {
        private readonly ICurve curve = null;

        public CurveEventArgs(ICurve curve)
        {
            this.curve = curve;
        }

        public ICurve Curve
        {
            get { return curve; }
        }
    }

    /// <summary>
    /// Each instance creates its own Cancellation, so a cancel made on it belongs to this one raise
    /// only. CurveCreatedInCurrentSession is passed through unchanged for handlers to read.
    /// </summary>
    public class CurveDeletingEventArgs : CurveEventArgs, ICancellable
    {
        public Cancellation Cancellation { get; private set; }

        public bool CurveCreatedInCurrentSession { get; private set; }

        public CurveDeletingEventArgs(ICurve curve, bool curveCreatedInCurrentSession)
            : base (curve)
        {
            Cancellation = new Cancellation();
            CurveCreatedInCurrentSession = curveCreatedInCurrentSession;
        }
        
    }




    /// <summary>
    /// Event arguments for audit history added 
    /// </summary>
    public class CurveAuditHistoryAddedEventArgs : CurveEventArgs
    {
        public CurveAuditHistoryAddedEventArgs(ICurve curve, IAuditEventArgs auditEventArgs)
            : base(curve)
        {
            AuditEventArgs = auditEventArgs;
        }

        /// <summary>
        /// Unlike the curve, this has a public setter, so a subscriber can replace the audit args
        /// after construction.
        /// </summary>
        public IAuditEventArgs AuditEventArgs { get; set; }
    }

    /// <summary>
    /// Values are stored as given. Nothing checks that the minimum is no greater than the maximum,
    /// and all three properties stay publicly settable.
    /// </summary>
    public class CurveBulkEditCompletedEventArgs : CurveEventArgs
    {
        public CurveBulkEditCompletedEventArgs(ICurve curve, double minimumDepthModifed, double maximumDepthModifed, int lastModifiedTicks) :
            base (curve)
        {
            MinimumDepthModifed = minimumDepthModifed;
            MaximumDepthModifed = maximumDepthModifed;
            LastModifiedTicks = lastModifiedTicks;
        }

        public double MinimumDepthModifed { get; set; }

        public double MaximumDepthModifed { get; set; }

        public int LastModifiedTicks { get; set; }
    }

    /// <summary>
    /// Does not derive from CurveEventArgs and holds no curve. A subscriber identifies the deleted
    /// curve from the well, the curve set and the name string passed in, and any of these may be
    /// null because nothing checks them.
    /// </summary>
    public class CurveDeletedEventArgs
    {
        private IWell _Well = null;
        private ICurveSet _CurveSet = null;
        private string _FullCurveName = null;

        public CurveDeletedEventArgs(IWell theWell, ICurveSet set, string curveName)
        {
            _Well = theWell;
            _CurveSet = set;
            _FullCurveName = curveName;
        }

        public IWell Well
        {
            get { return _Well; }
        }

        public ICurveSet CurveSet
        {
            get { return _CurveSet; }
        }

        public string FullCurveName
        {
            get { return _FullCurveName; }
        }
    }

    /// <summary>
    /// Stores only the previous name alongside the curve; nothing else about the rename is kept
    /// here.
    /// </summary>
    public class CurveNameChangedEventArgs : CurveEventArgs
    {
        public CurveNameChangedEventArgs(ICurve curve, string oldName)
            : base (curve)
        {
            OldName = oldName;
        }

        public string OldName { get; private set; }
    }
}
