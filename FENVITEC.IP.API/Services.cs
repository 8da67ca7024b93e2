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
    public partial interface IFilePath
    {
        /// <summary>The user's profile folder for this version of the application.</summary>
        string ApplicationProfilePath { get; }

        /// <summary>
        /// The full path of an application file (a reference or lookup file) of that name, in the
        /// profile folder.
        /// </summary>
        string ResolveApplicationFilePath(string fileName, bool ignoreMissingProfileFolder);

        /// <summary>The folder the program is installed in.</summary>
        string ApplicationInstallationPath { get; }

        /// <summary>The folder of the database that is open; null when none is.</summary>
        string DatabasePath { get; }

        /// <summary>
        /// The full path of a file saved for the well of that number in the session (its
        /// folder in the profile's Save folder), or in the Save folder itself for a number
        /// below 1; the folder is made when missing.
        /// </summary>
        string ResolveWellSaveFilePath(string fileName, int wellNumber);

        /// <summary>As ResolveWellSaveFilePath, for the well of that database number.</summary>
        string ResolveWellSaveFilePathWithDBNumber(string fileName, int databaseNumber);

        /// <summary>The folder where files of the well are saved (see ResolveWellSaveFilePath).</summary>
        string GetWellSavePath(FENVITEC.IP.API.IWell well);
    }
}
