using System;
using FENVITEC.IP.Database;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// A transaction on one well's data file. Ending it commits what was written; disposing a
    /// session that was not ended also ends it.
    /// </summary>
    public class DatabaseSession : IDatabaseSession
    {
        private bool ended;

        internal DatabaseSession(int wellId, SlotFile slotFile, AppConstants.Database.AccessOptions options)
        {
            WellId = wellId;
            SlotFile = slotFile;
            Options = options;
            Id = Guid.NewGuid();
        }

        public int WellId { get; private set; }

        public Guid Id { get; private set; }

        public AppConstants.Database.AccessOptions Options { get; private set; }

        internal SlotFile SlotFile { get; private set; }

        public void EndTransaction()
        {
            if (ended)
                throw new InvalidOperationException("The session on well " + WellId + " has already ended.");
            ended = true;
            SlotFile.EndTransaction();
        }

        public void Dispose()
        {
            if (!ended)
                EndTransaction();
        }
    }
}
