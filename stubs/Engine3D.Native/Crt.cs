// Stand-in for the C++/CLI runtime glue of the 3D engine's mixed assembly (module start-up state,
// placement-new tags and the engine's unnamed native structs); opaque values here.
public struct LanguageSupport { }

public struct type_info { }

// Native structs whose first eight bytes hold a GCHandle to a managed object (model node, viewer
// settings, update helper).
public struct ae { public long handle; }
public struct af { public long handle; }
public struct ag { public long handle; }
public struct ah { public long handle; }
public struct gd { public long handle; }
public struct ji { public long handle; }
public struct jl { public long handle; }
public struct kb { public long handle; }
public struct kt { public long handle; }
public struct kv { public long handle; }

namespace a
{
    public struct ao { }
    public struct aq { }
    public struct de { }
}

namespace b
{
    public struct cu { }
    public struct jz { }
}

/// <summary>
/// How far a module's start-up has gone.
/// </summary>
public enum Progress
{
    NotStarted,
    Started,
    Finished
}

public enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized
}

/// <summary>
/// The C++ module could not be loaded.
/// </summary>
public class ModuleLoadException : System.Exception
{
    public ModuleLoadException(string message) : base(message) { }

    public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) { }
}

/// <summary>
/// A second failure while handling the failure to load the C++ module.
/// </summary>
public class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
        : base(message, innerException)
    {
        NestedException = nestedException;
    }

    public System.Exception NestedException { get; private set; }
}

/// <summary>
/// Runs the handlers registered by C++ modules when the application domain unloads.
/// </summary>
public sealed class ModuleUninitializer
{
    public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

    private ModuleUninitializer() { }

    public void AddHandler(System.EventHandler handler)
    {
        System.AppDomain.CurrentDomain.DomainUnload += handler;
        System.AppDomain.CurrentDomain.ProcessExit += handler;
    }
}

namespace c
{
    public struct __clr_placement_new_t { }
}

namespace d
{
    public struct __clr_placement_new_t { }
}
