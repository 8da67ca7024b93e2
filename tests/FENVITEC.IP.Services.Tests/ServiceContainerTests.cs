/*
 * Checks the service container on its own. A service added under an interface comes back as that
 * same object, and the container answers for IServiceInfoContainer with itself. A well-known
 * service is built as an EventAggregator and kept, and a missing service gives null or throws.
 */
using System;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using Xunit;

namespace FENVITEC.IP.Services.Tests
{
    public class ServiceContainerTests
    {
        public interface IGreeting { string Text { get; } }

        class Greeting : IGreeting { public string Text { get { return "hello"; } } }

        [Fact]
        public void ServiceAddedIsFoundByItsInterface()
        {
            var container = new FENVITEC.IP.Services.Services();
            var greeting = new Greeting();
            container.AddService<IGreeting>(greeting);

            Assert.Same(greeting, container.GetService<IGreeting>());
            Assert.Same(container, container.GetServiceThrowIfMissing<IServiceInfoContainer>());
        }

        [Fact]
        public void WellKnownServiceIsMadeOnceFromItsTypeName()
        {
            var container = new FENVITEC.IP.Services.Services();
            // Added by a WellKnownServices entry instead of an instance; both lookups below must
            // return one and the same object.
            container.AddService(WellKnownServices.EventAggregator);

            var first = container.GetService<IEventAggregator>();
            Assert.IsType<EventAggregator>(first);
            Assert.Same(first, container.GetService<IEventAggregator>());
        }

        [Fact]
        public void MissingServiceIsNullOrThrows()
        {
            var container = new FENVITEC.IP.Services.Services();
            Assert.Null(container.GetService<IGreeting>());
            Assert.Throws<InvalidOperationException>(() => container.GetServiceThrowIfMissing<IGreeting>());
        }
    }
}
