/*
 * Records a one-way cancellation with a required non-blank reason; the first successful Cancel
 * wins and later calls change nothing.
 */
using System;

namespace FENVITEC.IP.Events
{
    public class Cancellation
    {
        public bool Cancelled { get; private set; }
        public string CancelReason { get; private set; }

        public void Cancel(string reason)
        {
            // Checked before validation, so once cancelled even a null reason returns instead of
            // throwing.
            if (Cancelled)
            {
                return;
            }

            if (reason == null || string.IsNullOrEmpty(reason.Trim()))
            {
                throw new ArgumentException("Value cannot be null or blank.", "reason");
            }

            Cancelled = true;
            CancelReason = reason;
        }
    }
}
