// Stand-in for the failures of the native IxteVio Core Devkit, which is not here.
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Thrown by a stand-in native function that needs the IxteVio data store, session, event or
/// licence servers.
/// </summary>
public class DevkitUnavailableException : Exception
{
    public DevkitUnavailableException(string message) : base(message)
    {
    }
}

public static class Devkit
{
    /// <summary>
    /// The failure of the native function named operation (by default, the caller).
    /// </summary>
    public static Exception Absent([CallerMemberName] string operation = null)
    {
        return new DevkitUnavailableException(operation + ": the IxteVio Core Devkit and its servers are not available.");
    }
}
