using System;
using System.Collections.Generic;
using FENVITEC.IP.API.Services;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// Keeps one instance of each event class, made the first time it is asked for.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                EventBase existing;
                if (!events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = new TEventType();
                    events.Add(typeof(TEventType), existing);
                }
                return (TEventType)existing;
            }
        }
    }
}
