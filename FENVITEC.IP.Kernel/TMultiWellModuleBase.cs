using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;

namespace FENVITEC.IP.Kernel
{
    /// <summary>
    /// A module that works over several wells of the database. It hears when one of its wells
    /// closes (WellClosing); a module read back from a stream, which is not constructed, starts
    /// hearing with SubscribeToEvents.
    /// </summary>
    [Serializable]
    public abstract class TMultiWellModuleBase
    {
        protected TMultiWellModuleBase()
        {
            SubscribeToEvents();
        }

        /// <summary>Keeps the module in the project database.</summary>
        public abstract void SaveToDB();

        /// <summary>The wells the module works on now.</summary>
        protected abstract List<IWell> GetAllWellsInModule();

        /// <summary>One of the module's wells is closing.</summary>
        protected virtual void WellClosing(IWell well)
        {
        }

        public void SubscribeToEvents()
        {
            var aggregator = FENVITEC.IP.Services.Services.Instance.GetService<IEventAggregator>();
            if (aggregator != null)
                aggregator.GetEvent<WellClosingEvent>().Subscribe(OnWellClosing);
        }

        private void OnWellClosing(WellClosingEventArgs args)
        {
            if (GetAllWellsInModule().Contains(args.Well))
                WellClosing(args.Well);
        }
    }
}
