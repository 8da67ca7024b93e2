/*
 * Argument types for well events. The args for closing, active-changing, loading, saving and
 * opening implement ICancellable and build a new Cancellation in each constructor, so each raise
 * carries its own cancellation state. WellDBNumberEventArgs and its opening subclass hold only an
 * integer database number, not a well reference. The remaining types derive from WellEventArgs and
 * add session, copy or unit data.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Database;

namespace FENVITEC.IP.Events
{
    public class WellClosingEventArgs : WellEventArgs, ICancellable
    {
        public WellClosingEventArgs(IWell well)
            : base(well)
        {
            Cancellation = new Cancellation();
        }

        public Cancellation Cancellation { get; private set; }
    }

    public class WellActiveChangingEventArgs : WellEventArgs, ICancellable
    {
        public WellActiveChangingEventArgs(IWell well)
            : base(well)
        {
            Cancellation = new Cancellation();
        }

        public Cancellation Cancellation { get; private set; }
    }

    public class WellLoadingEventArgs : WellEventArgs, ICancellable
    {
        public WellLoadingEventArgs(IWell well)
            : base(well)
        {
            Cancellation = new Cancellation();
        }

        public Cancellation Cancellation { get; private set; }
    }

    /// <summary>
    /// Cancelled, CancelReason and SetCancel read and write through this instance's Cancellation
    /// object, so handlers may use either these members or Cancellation directly.
    /// ApplicationClosing is fixed at construction.
    /// </summary>
    public class WellSavingEventArgs : WellEventArgs, ICancellable
    {
        public WellSavingEventArgs(IWell well, bool applicationClosing)
            : base(well)
        {
            ApplicationClosing = applicationClosing;
            Cancellation = new Cancellation();
        }

        public bool ApplicationClosing { get; private set; }

        public bool Cancelled
        {
            get { return Cancellation.Cancelled; }
        }

        public string CancelReason
        {
            get { return Cancellation.CancelReason; }
        }

        public void SetCancel(string reason)
        {
            Cancellation.Cancel(reason);
        }

        public Cancellation Cancellation { get; private set; }
    }

    public class WellSavedEventArgs : WellEventArgs
    {
        public WellSavedEventArgs(IWell well, IDatabaseSession session)
            : base(well)
        {
            Session = session;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so Session is set there. When only that
        /// shorter constructor is used, IsCreatingCopy keeps its default of false.
        /// </summary>
        public WellSavedEventArgs(IWell well, IDatabaseSession session, bool isCreatingCopy)
            : this(well, session)
        {
            IsCreatingCopy = isCreatingCopy;
        }

        public IDatabaseSession Session { get; private set; }

        public bool IsCreatingCopy { get; private set; }
    }

    public class WellDBNumberEventArgs
    {
        private readonly int wellDatabaseNumber;

        public WellDBNumberEventArgs(int wellDatabaseNumber)
        {
            this.wellDatabaseNumber = wellDatabaseNumber;
        }

        public int WellDatabaseNumber
        {
            get { return wellDatabaseNumber; }
        }
    }

    public class WellOpeningEventArgs : WellDBNumberEventArgs, ICancellable
    {
        public WellOpeningEventArgs(int wellDatabaseNumber)
            : base(wellDatabaseNumber)
        {
            Cancellation = new Cancellation();
        }

        public Cancellation Cancellation { get; private set; }
    }

    /// <summary>
    /// The constructor always overwrites the initial empty string for newUnits, so NewUnits returns
    /// whatever was passed, including null. The conversion factor is stored unchecked.
    /// </summary>
    public class WellUnitsChangedEventArgs : WellEventArgs
    {
        private double conversionFactor;
        private string newUnits = "";

        public WellUnitsChangedEventArgs(IWell well, double conversionFactor, string newUnits)
            : base (well)
        {
            this.conversionFactor = conversionFactor;
            this.newUnits = newUnits;
        }

        public double ConversionFactor
        {
            get { return conversionFactor; }
        }
    

        public string NewUnits
        {
            get { return newUnits; }
    }
}
}
