/*
 * Carries a validity flag and, when the two-argument constructor is used, a validation message;
 * the one-argument constructor leaves the message null.
 */
using System;

namespace FENVITEC.IP.SyntheticSeismic.UI.Events
{
    public class ValidStateChangedEventArgs : EventArgs
    {
        public ValidStateChangedEventArgs(bool valid)
        {
            Valid = valid;
        }

        public ValidStateChangedEventArgs(bool valid, string message)
            : this(valid)
        {
            ValidationMessage = message;
        }

        public bool Valid { get; set; }
        public string ValidationMessage { get; set; }
    }
}
