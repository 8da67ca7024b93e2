/*
 * Periodically calls KeepAlive on a wrapped client from a timer until disposed. Setting Seconds
 * derives the millisecond interval, which the constructor then uses as both the first delay and
 * the repeat period.
 */
using System;
using System.Threading;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex.ServiceModel
{
    public class KeepAliveHeartbeat<T> : IDisposable where T : IKeepAlive, IDisposable
    {
        System.Threading.Timer _threadTimer;
        T _implementedReference;
        int _seconds;

        public KeepAliveHeartbeat(T implementedClient)
            :this(implementedClient, Constants.DefaultKeepAliveIntervalSeconds)
        { 
        
        }

        public KeepAliveHeartbeat(T implementedClient, int seconds)
        {
            // Must run before Change below, because setting Seconds is what fills Milliseconds.
            Seconds = seconds;
            _implementedReference = implementedClient;
            // This overload starts with no schedule, so Change is what starts the ticks.
            _threadTimer = new System.Threading.Timer(KeepAlive);
            _threadTimer.Change(Milliseconds, Milliseconds);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if(disposing && _threadTimer != null)
            {
                _threadTimer.Dispose();
            }
        }

        public int Seconds
        {
            get
            {
                return _seconds;
            }
            private set
            {
                _seconds = value;
                Milliseconds = GetMilliseconds(Seconds);
            }
        }

        private int Milliseconds { get; set; }

        internal static int GetMilliseconds(int seconds)
        {
            // Intervals below one second fall back to the default.
            int result = seconds < 1 ? Constants.DefaultKeepAliveIntervalSeconds : seconds;
            const int maxSeconds = Int32.MaxValue / 1000;
            // maxSeconds is 2147483, so 30 gives 30000, while 3000000 would overflow and yields
            // Int32.MaxValue instead.
            if (maxSeconds >= result)
            {
                return result * 1000;
            }
            return Int32.MaxValue;
        }

        public void KeepAlive(object state)
        {
            // Runs on a thread-pool thread, and a call slower than the interval can overlap the
            // next tick.
            _implementedReference.KeepAlive();
        }
    }
}
