using System;

namespace Core
{
    /// <summary>
    /// Carries the kind of step change requested (previous, next, finish or cancel).
    /// </summary>
    internal class StepChangeEventArgs : EventArgs
    {
        private StepChangeRequestType _stepChangeRequestType;

        public StepChangeEventArgs(StepChangeRequestType stepChangeRequestType)
        {
            StepChangeRequestType = stepChangeRequestType;
        }

        /// <summary>
        /// Settable after construction, so handlers can change the request other handlers see.
        /// </summary>
        public StepChangeRequestType StepChangeRequestType
        {
            get { return _stepChangeRequestType; }
            set { _stepChangeRequestType = value; }
        }
    }
}
