using System;
using System.Collections.Generic;

namespace PRIRORA.Common.EventAggregation
{
    /// <summary>
    /// An event whose payloads are delivered one at a time and in the order they were published.
    /// A payload published while another is being delivered (by a subscriber, or from another
    /// thread) waits in the queue and reaches the subscribers once the current delivery is over,
    /// so the publishing call may return before its subscribers have run. A payload published
    /// with jumpQueue set is delivered at once, ahead of the queue.
    /// </summary>
    public class QueuedEvent<TPayload> : EventBase
    {
        private readonly object sync = new object();
        private readonly List<Subscription> subscriptions = new List<Subscription>();
        private readonly Queue<TPayload> queue = new Queue<TPayload>();
        private bool delivering;

        private class Subscription
        {
            public Action<TPayload> Action;
            public Predicate<TPayload> Filter;
        }

        public void Subscribe(Action<TPayload> action)
        {
            Subscribe(action, null);
        }

        /// <summary>
        /// The action runs only for payloads that the filter accepts; a null filter accepts all.
        /// </summary>
        public void Subscribe(Action<TPayload> action, Predicate<TPayload> filter)
        {
            if (action == null)
                throw new ArgumentNullException("action");
            lock (sync)
            {
                subscriptions.Add(new Subscription { Action = action, Filter = filter });
            }
        }

        /// <summary>
        /// Removes the subscriptions made with an equal delegate (same target and method).
        /// </summary>
        public void Unsubscribe(Action<TPayload> action)
        {
            lock (sync)
            {
                subscriptions.RemoveAll(s => s.Action == action);
            }
        }

        public void Publish(TPayload payload)
        {
            Publish(payload, false);
        }

        public virtual void Publish(TPayload payload, bool jumpQueue)
        {
            if (jumpQueue)
            {
                Deliver(payload);
                return;
            }

            lock (sync)
            {
                queue.Enqueue(payload);
                if (delivering)
                    return;
                delivering = true;
            }

            try
            {
                while (true)
                {
                    TPayload next;
                    lock (sync)
                    {
                        if (queue.Count == 0)
                            return;
                        next = queue.Dequeue();
                    }
                    Deliver(next);
                }
            }
            finally
            {
                // A subscriber that throws ends this delivery; payloads still queued go out with
                // the next publication.
                lock (sync)
                {
                    delivering = false;
                }
            }
        }

        private void Deliver(TPayload payload)
        {
            Subscription[] current;
            lock (sync)
            {
                current = subscriptions.ToArray();
            }
            foreach (var subscription in current)
            {
                if (subscription.Filter == null || subscription.Filter(payload))
                    subscription.Action(payload);
            }
        }
    }
}
