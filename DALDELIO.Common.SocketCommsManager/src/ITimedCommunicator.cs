/*
 * Declares one member that reports a communication duration as a TimeSpan.
 */
using System;

namespace DALDELIO.Common.SocketCommsManager {
    public interface ITimedCommunicator
    {
        TimeSpan GetCommsTime();
    }
}
