/*
 * Tests the event aggregator's delivery rules: subscriber filters, the order of events published
 * during another delivery, and unsubscribing. Each test takes its events from a fresh service
 * container, so subscriptions never carry over between tests.
 */
using System.Collections.Generic;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using Xunit;

namespace FENVITEC.IP.Events.Tests
{
    public class EventDeliveryTests
    {
        static IEventAggregator NewAggregator()
        {
            var container = new FENVITEC.IP.Services.Services();
            container.AddService(WellKnownServices.EventAggregator);
            return container.GetServiceThrowIfMissing<IEventAggregator>();
        }

        [Fact]
        public void PublishedEventReachesEverySubscriberThatItsFilterLets()
        {
            var aggregator = NewAggregator();
            var seen = new List<string>();
            aggregator.GetEvent<SingleInstanceCommandsEvent>().Subscribe(e => seen.Add("all:" + e.Command));
            // This subscriber's filter admits only Open commands, so Close reaches the first
            // subscriber alone.
            aggregator.GetEvent<SingleInstanceCommandsEvent>().Subscribe(e => seen.Add("open:" + e.Argument), e => e.Command == "Open");

            aggregator.GetEvent<SingleInstanceCommandsEvent>().Publish(new SingleInstanceCommandsEventArgs("Open", "well1"));
            aggregator.GetEvent<SingleInstanceCommandsEvent>().Publish(new SingleInstanceCommandsEventArgs("Close"));

            Assert.Equal(new[] { "all:Open", "open:well1", "all:Close" }, seen);
        }

        [Fact]
        public void EventPublishedDuringDeliveryWaitsItsTurnUnlessItJumpsTheQueue()
        {
            var aggregator = NewAggregator();
            var wellCount = aggregator.GetEvent<WellCountChangedEvent>();
            var seen = new List<string>();
            wellCount.Subscribe(e =>
            {
                seen.Add("first:" + e.WellCount);
                if (e.WellCount == 1)
                {
                    wellCount.Publish(new WellCountChangedEventArgs(0, 2));
                    // Passing true delivers count 3 at once, inside the delivery of 1; count 2,
                    // published without it, is queued.
                    wellCount.Publish(new WellCountChangedEventArgs(0, 3), true);
                }
            });
            wellCount.Subscribe(e => seen.Add("second:" + e.WellCount));

            wellCount.Publish(new WellCountChangedEventArgs(0, 1));

            // First sees 1 and publishes 2 and 3, so first:3 and second:3 come next. Second then
            // gets 1, and the queued 2 goes to both subscribers last.
            Assert.Equal(new[] { "first:1", "first:3", "second:3", "second:1", "first:2", "second:2" }, seen);
        }

        [Fact]
        public void UnsubscribedHandlerHearsNoMore()
        {
            var aggregator = NewAggregator();
            int calls = 0;
            System.Action<StatsAnalysisChangedEventArgs> handler = e => calls++;
            var stats = aggregator.GetEvent<StatsAnalysisChangedEvent>();
            stats.Subscribe(handler);
            stats.Publish(new StatsAnalysisChangedEventArgs(this));
            // Unsubscribe is given the same delegate instance that was subscribed.
            stats.Unsubscribe(handler);
            stats.Publish(new StatsAnalysisChangedEventArgs(this));

            Assert.Equal(1, calls);
        }
    }
}
