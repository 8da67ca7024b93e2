using System;

namespace Core
{
    /// <summary>
    /// A node of the wizard's server tree that the user expanded.
    /// </summary>
    internal class WellExpandedEventArgs : EventArgs
    {
        public WellExpandedEventArgs(AvailableDataModel wellObject)
        {
            WellObject = wellObject;
        }

        public AvailableDataModel WellObject { get; private set; }
    }
}
