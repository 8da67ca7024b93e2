using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.API.Services
{
    /// <summary>
    /// Hands out the application's events: one instance per event class, shared by everyone who
    /// asks, so a payload published on it reaches every subscriber of that class.
    /// </summary>
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>
    /// Finds the application's services by the interface they are registered under.
    /// </summary>
    public interface IServiceContainer
    {
        /// <summary>Returns null (the default) when no service is registered for T.</summary>
        T GetService<T>();

        /// <summary>Throws when no service is registered for T.</summary>
        T GetServiceThrowIfMissing<T>();
    }

    /// <summary>
    /// The application's folders.
    /// </summary>
    public interface IFilePath
    {
        /// <summary>The user's profile folder for this version of the application.</summary>
        string ApplicationProfilePath { get; }
    }
}
