/*
 * Argument types for curve set events: a plain wrapper around the set, a cancellable version for
 * pending deletions that builds a new Cancellation per instance, and a deleted form that keeps
 * only the well and the set's integer id instead of a set reference.
 */
using FENVITEC.IP.API;

namespace FENVITEC.IP.Events
{
    public class CurveSetEventArgs
    {
        private readonly ICurveSet curveSet;

        public CurveSetEventArgs(ICurveSet curveSet)
        {
            this.curveSet = curveSet;
        }

        public ICurveSet CurveSet
        {
            get { return curveSet; }
        }
    }

    public class CurveSetDeletedEventArgs
    {
        public IWell Well
        {
            get;
            private set;
        }

        public int CurveSetId
        {
            get;
            private set;
        }

        public CurveSetDeletedEventArgs(IWell well, int curveSetId)
        {
            Well = well;
            CurveSetId = curveSetId;
        }
    }

    public class CurveSetDeletingEventArgs : CurveSetEventArgs, ICancellable
    {
        public CurveSetDeletingEventArgs(ICurveSet curveSet)
            : base(curveSet)
        {
            Cancellation = new Cancellation();
        }

        public Cancellation Cancellation { get; private set; }
    }
}
