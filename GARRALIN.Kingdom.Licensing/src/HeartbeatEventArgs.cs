/*
 * Immutable event data for a heartbeat: whether the license is still checked out after the last
 * server update check, and the update message reported with that check.
 */
using System;

namespace GARRALIN.Kingdom.Licensing
{
    public class HeartbeatEventArgs : EventArgs
    {
        private readonly bool _isCheckedOut;
        private readonly string _errorMessage;

        public bool IsCheckedOut
        {
            get { return _isCheckedOut; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public HeartbeatEventArgs(bool isCheckedOut, string errorMessage)
        {
            _isCheckedOut = isCheckedOut;
            _errorMessage = errorMessage;
        }
    }
}
