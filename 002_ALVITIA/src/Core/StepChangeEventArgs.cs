using System;

namespace Core
{
    /// <summary>
    /// Carries the channel status that triggered a step change request.
    /// </summary>
    internal class StepChangeEventArgs : EventArgs
    {
        private ChannelStatus _stepChangeRequestType;

        public StepChangeEventArgs(ChannelStatus stepChangeRequestType)
        {
            StepChangeRequestType = stepChangeRequestType;
        }

        /// <summary>
        /// Settable after construction, so handlers can change the status other handlers see.
        /// </summary>
        public ChannelStatus StepChangeRequestType
        {
            get { return _stepChangeRequestType; }
            set { _stepChangeRequestType = value; }
        }
    }
}
