/*
 * Base portal contract: an id, an event class type, and listening and echo-filtering switches.
 */
using System;

namespace IxteVio.Event
{
    public interface IEventPortal
    {
        String Id { get; }
        Type EventClass { get; }

        Boolean ListeningEnabled { get; set; }
        Boolean EchoFiltering { get; set; }
    }
}
