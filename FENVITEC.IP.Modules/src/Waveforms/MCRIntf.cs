using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FENVITEC.IP.Modules.Waveforms.Classes;

namespace FENVITEC.IP.Modules.Waveforms
{
/// <summary>
/// Instantiate the MCR which allows us to interact with the Matlab runtime.
/// This is compiled as 64 bit so we can only use this main thread to run it.
/// </summary>
public class MCRIntf : IDisposable
{
private const string _matlabError = "???";

private bool _initialized;
private bool _isMCR;
private Type _matlabType;
private object _matlabInstance;
private Assembly _mwArrayAssembly;
private Type _mwObjectArrayType;

private Assembly _ipEventsAssembly;
private object _ipEventsInst;
private MethodInfo[] _methods; // The multiple methods in the MLWaveformIntf dll
private bool _noUI; // If set, no user interface is shown.
//  Just do the calculations (like if running in IP.exe)
private bool _busy;

/// <summary>
/// The m-file used to locate the Matlab source code.
/// </summary>
private string _mlWaveformCoreFile = "OnRectangleSelected.m";

/// <summary>
/// Where is the Matlab Source Code?
/// </summary>
private string _matlabPath = "";

/// <summary>
/// Construct MCRIntf as main thread. This will operate the DLL from the main thread, you cannot access from a subthread.
/// </summary>
public MCRIntf(bool noUI) : this(noUI, null)
{
}

/// <summary>
/// Construct MCRIntf, optionally loading the MCR dll from an alternative path.
/// </summary>
public MCRIntf(bool noUI, string alternativeDLLPath)
{
    _noUI = noUI;
    // The Matlab desktop is tried first because it runs the m-file sources. The compiled runtime
    // is tried only when that fails. If both -MatlabDLL and -MatlabIDE are on the command line,
    // neither path initialises and Initialized stays false.
    if (!initMatlab())
    {
        _isMCR = initMCR(alternativeDLLPath);
    }
}
/// <summary>
/// We can try to load matlab using the m-file. This will retain all the breakpoints when debugging.
/// </summary>
private void findMatlabSourcePath()
{
    // Look for the m-file in the folders below the Modules folder
    if (_matlabPath == "")
    {
        // The first subfolder of Modules that holds the core m-file wins. If there is no Modules
        // folder, GetDirectories throws. The catch in initMatlab handles that and shows a message
        // box unless noUI is set.
        string exeFolder = AppDomain.CurrentDomain.BaseDirectory;
        string modulesPath = System.IO.Path.Combine(exeFolder, "Modules");
        string[] folders = System.IO.Directory.GetDirectories(modulesPath);
        foreach (string folder in folders)
        {
            if (System.IO.File.Exists(System.IO.Path.Combine(folder, _mlWaveformCoreFile)))
            {
                _matlabPath = folder;
                break;
            }
        }
    }

    // Fall back to the source tree two levels above the executable folder
    if (_matlabPath == "")
    {
        DirectoryInfo info = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        if (info != null)
        {
            DirectoryInfo parentInfo = info.Parent;
            if (parentInfo != null)
            {
                DirectoryInfo grandParentInfo = parentInfo.Parent;
                // The fallback is built without checking that the folder exists. initMatlab checks
                // for the m-file itself before it starts Matlab.
                _matlabPath = grandParentInfo.FullName + "\\IP\\Modules\\Waveforms\\FENVITEC.IP.Events.Matlab\\";
            }
        }
    }

    MLLogging.Log("Matlab Source Path: " + _matlabPath);
}

/// <summary>
/// Try to create Matlab to run the source.
/// </summary>
private bool initMatlab()
{
    if (CommandLineArgumentExists("-MatlabDLL"))
    {
        return false;
    }

    MLLogging.Log("initMatlab");
    try
    {
        _matlabType = Type.GetTypeFromProgID("Matlab.Application");
        if (_matlabType != null)
        {
            MLLogging.Log("  Matlab.Application type found");

            findMatlabSourcePath();
            {
                string file = System.IO.Path.Combine(_matlabPath, _mlWaveformCoreFile);
                // Matlab is created only when the core m-file is really present, so an installed
                // desktop without the sources falls through to the runtime.
                if (System.IO.File.Exists(file))
                {
                    _matlabInstance = Activator.CreateInstance(_matlabType);
                    if (_matlabInstance != null)
                    {
                        MLLogging.Log("  Matlab.Application instance created");

                        _matlabType.InvokeMember("MinimizeCommandWindow",
                            BindingFlags.InvokeMethod,
                            null,
                            _matlabInstance,
                            null);

                        MLLogging.Log("  Minimized command window");

                        // Set the current folder to where the source files are.
                        Object[] paramList1 = new object[] { "cd('" + _matlabPath + "');" };
                        _matlabType.InvokeMember("Execute",
                            BindingFlags.InvokeMethod,
                            null,
                            _matlabInstance,
                            paramList1);

                        MLLogging.Log("  Matlab working folder changed to: " + _matlabPath);
                        _initialized = true;
                        _isMCR = false;
                        return true;
                    }
                }
                else
                {
                    MLLogging.Log("  ** Source not found. Will try the DLL.");
                }
            }

            MLLogging.Log("  ** Matlab.Application instance NOT created");
        }
        MLLogging.Log("  ** Matlab.Application type NOT found");
    }
    catch (Exception e)
    {
        MLLogging.Log("  **** Exception raised: " + e.Message);
        if (!_noUI)
        {
            System.Windows.Forms.MessageBox.Show(e.Message + "\r\n\r\n" + e.StackTrace);
        }
    }

    return false;
}

/// <summary>
/// Try to create the MCR to run the compiled version.  
/// </summary>
private bool initMCR(string alternativeDLLPath)
{
    if (CommandLineArgumentExists("-MatlabIDE"))
    {
        return false;
    }

    MLLogging.Log("initMCR");
    try
    {
        // The compiled interface is only used from a 64-bit process.
        if (!Classes.MWArrayHelper.Is64BitFenleVex())
        {
            MLLogging.Log("  MLWaveformInterface.dll only supports 64-bit IP.");
            return false;
        }

        string mcrFile = System.IO.Path.Combine(Classes.MWArrayHelper.GetBitAdjustedAssemblyFolder(), "MLWaveformInterface.dll");
        if (!string.IsNullOrWhiteSpace(alternativeDLLPath))
        {
            // The alternative path replaces the whole file path, not just the folder.
            mcrFile = alternativeDLLPath;
        }

        MLLogging.Log("  MLWaveformInterface: " + mcrFile);
        
        if (!System.IO.File.Exists(mcrFile))
        {
            MLLogging.Log("  ** MLWaveformInterface.dll not found");
            return false;
        }

        try
        {
            _mwArrayAssembly = MWArrayHelper.GetMWArrayAssembly();
        }
        catch (Exception e)
        {
            MLLogging.Log("  ** Could not load the assembly mwarray from the Global Assembly Cache");
            MLLogging.Log("  ** " + e);
            if (!_noUI)
            {
                // Offered only when a UI is allowed. The user is then told that a reboot is needed
                // after installing.
                AskUserToDownloadMatlabRuntime();
            }

            return false;
        }

        if (_mwArrayAssembly == null)
        {
            MLLogging.Log("  ** Could not load the assembly mwarray from the Global Assembly Cache");
            return false;
        }
        MLLogging.Log("  MWArray assembly loaded");
            
        _mwObjectArrayType = _mwArrayAssembly.GetType("MathWorks.MATLAB.NET.Arrays.MWObjectArray");
        MLLogging.Log("  MWArray: MWObjectArray type found");
            
        _ipEventsAssembly = Assembly.LoadFrom(mcrFile);
        if (_ipEventsAssembly == null)
        {
            MLLogging.Log("  ** Could not load " + mcrFile);
            return false;
        }
        MLLogging.Log("  MLWaveformInterface assembly loaded");

        Type ipEventsType = _ipEventsAssembly.GetType("MLWaveformInterface.IPEvents");
        MLLogging.Log("  MLWaveformInterface: IPEvents type found");

        MLLogging.Log("  Try to create an instance of IPEvents...");
        try
        {
            _ipEventsInst = Activator.CreateInstance(ipEventsType);
        }
        catch (Exception e)
        {
            MLLogging.Log("  ** CreateInstance of MLWaveformInterface failed. Most likely a missing Matlab Compiler Runtime");
            MLLogging.Log("  ** Note: you must reboot after installing the matlab runtime.");
            MLLogging.Log("  **** Exception raised: " + e.Message);
            if (!_noUI)
            {
                // Help the user if the exception says something about the runtime as the reason for a problem.
                AskUserToDownloadMatlabRuntime();
            }
            
            return false;
        }
        MLLogging.Log("  IPEvents instance created ok");

        MLLogging.Log("  Try to get methods from IPEvents...");
        // All public methods are kept so findMethod can pick an overload by name and parameter
        // types on each call.
        _methods = ipEventsType.GetMethods();
        MLLogging.Log("  IPEvents: got methods ok");

        // _isMCR is set from this return value by the constructor, not here.
        _initialized = true;
        return true;
    }
    catch (Exception e)
    {
        MLLogging.Log("  **** Exception raised: " + e.Message);
        if (!_noUI)
        {
            System.Windows.Forms.MessageBox.Show(e.Message + "\r\n\r\n" + e.StackTrace);
        }
    }
    
    return false;
}

/// <summary>
/// Suggest that the user connects to the internet to download the MATLAB ComponentRuntime.
/// </summary>
private void AskUserToDownloadMatlabRuntime()
{
    var result = System.Windows.Forms.MessageBox.Show("There was an error loading a Matlab library. It's likely that the 64-Bit Matlab Runtime is not installed.\n" +
        "Note that a reboot is required after installing the MatLab runtime.\n" +
        "Would you like to download and install it now?", "Matlab Runtime", System.Windows.Forms.MessageBoxButtons.YesNo);

    if (result == System.Windows.Forms.DialogResult.Yes)
    {
        MLLogging.Log("  Downloading MCR from http://uk.mathworks.com/supportfiles/downloads/R2015a/deployment_files/R2015a/installers/win64/MCR_R2015a_win64_installer.exe");
        // Process.Start with a web address opens it in the default browser. The download is not
        // started by this code.
        Process.Start(@"http://uk.mathworks.com/supportfiles/downloads/R2015a/deployment_files/R2015a/installers/win64/MCR_R2015a_win64_installer.exe");
    }
}

/// <summary>
/// Check whether the command line contains the given argument.
/// </summary>
private bool CommandLineArgumentExists(string argument)
{
    // This is a plain substring test over the whole command line, including the executable path.
    // Any argument that merely contains the text also counts as a match.
    return Environment.CommandLine.Contains(argument);
}

/// <summary>
/// Thread support for executing the method so we 
/// may show a busy cursor while waiting for the user to make choices
/// </summary>
private void doMCRWork(object sender, System.ComponentModel.DoWorkEventArgs e)
{
    ThreadingArguments arg = e.Argument as ThreadingArguments;
    if (arg != null)
    {
        try
        {
            // Reflection wraps an exception thrown by the invoked method, so the useful Matlab
            // message is in InnerException.
            e.Result = arg.Method.Invoke(arg.IPEventInst, arg.Parameters);

            if (e.Result != null)
            {
                MLLogging.Log("    Result: " + e.Result.ToString());
            }
            else
            {
                MLLogging.Log("    Result: <none>");
            }
        }
        catch (Exception ex)
        {
            if (ex.InnerException != null)
            {
                MLLogging.Log("    **** " + ex.Message + "\r\n\r\n" + ex.InnerException.Message);
            }
            else
            {
                MLLogging.Log("    **** " + ex.Message + "\r\n\r\n" + ex.StackTrace);
            }

            // The error text is passed back as the result only when a UI is allowed. With noUI the
            // result stays null.
            if (!_noUI)
            {
                if (ex.InnerException != null)
                {
                    e.Result = ex.Message + "\r\n\r\n" + ex.InnerException.Message;
                }
                else
                {
                    e.Result = ex.Message + "\r\n\r\n" + ex.StackTrace;
                }
            }
        }
    }
    // The waiting thread reads the result from the arguments.
    arg.Result = e.Result;
    // Set after both the success and the failure path so the waiting thread always wakes, even
    // when the invoked method throws.
    arg.ResetEvent.Set();
}

/// <summary>
/// Wrap a value in an MWObjectArray for the MCR.
/// </summary>
private object newMWObjectArray(object data)
{
    return Activator.CreateInstance(_mwObjectArrayType, new object[] { data });
}

/// <summary>
/// Lookup a MethodInfo object for a method in the MLWaveformInterface dll.
/// </summary>
private MethodInfo findMethod(string methodName, string[] paramTypes)
{
    MethodInfo meth = null;
    if (null != _methods)
    {
        bool found = false;
        foreach (MethodInfo mi in _methods)
        {
            if (mi.Name == methodName)
            {
                ParameterInfo[] parameters = mi.GetParameters();
                if (parameters.Length == paramTypes.Length)
                {
                    found = true;
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        // Only the short type name is compared, not the namespace-qualified one.
                        // The first public method whose name, parameter count and every short type
                        // name match is returned, and null is returned if none matches.
                        if (!(parameters[i].ParameterType.UnderlyingSystemType.Name.Equals(paramTypes[i])))
                        {
                            found = false;
                            break;
                        }
                    }
                }
            }
            if (found)
            {
                meth = mi;
                break;
            }
        }
    }
    return meth;
}

/// <summary>
/// Method for executing methods in the MCR like OnRectangleSelected
/// Cannot run subthreads on the MCR, it will crash immediately at the moment of creation.
/// Current can run MCR methods on the main thread, but this causes UI freeze until the call returns and message queue is processed.
/// </summary>
private object executeMCRMethod(string methodName, string[] paramTypes, object[] paramValues)
{
    // Guards against a second call starting while one is running. A call made while busy is logged
    // and returns null.
    if (!_busy)
    {
        _busy = true;
        try
        {
        MLLogging.Log("--> " + methodName);
        // Fix parameter types
        for (int i = 0; i < paramValues.Length; i++)
        {
            // The caller's paramTypes and paramValues arrays are changed in place. Each
            // "MWObjectArray" entry becomes "MWArray" and its value is wrapped. Passing the same
            // arrays again will not wrap them a second time. paramTypes must be at least as long
            // as paramValues.
            if (paramTypes[i].Equals("MWObjectArray")) // Hack for arrays
            {
                paramTypes[i] = "MWArray";
                paramValues[i] = newMWObjectArray(paramValues[i]);
            }
            else
            {
                paramValues[i] = paramValues[i];
            }
        }

        MethodInfo mInfo = findMethod(methodName, paramTypes);
        if (mInfo != null)
        {
            MLLogging.Log("    " + methodName + " found");
            object result = null;
            using (BackgroundWorker testWorker = new System.ComponentModel.BackgroundWorker())
            {
                testWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(doMCRWork);
                using (ThreadingArguments args = new ThreadingArguments(mInfo, _ipEventsInst, paramValues))
                {
                    // The calling thread blocks on the reset event until doMCRWork signals it. The
                    // message queue is not pumped during the wait, so the UI does not respond
                    // until the Matlab function returns.
                    testWorker.RunWorkerAsync(args);
                    args.ResetEvent.WaitOne();
                    result = args.Result;
                }
            }
            return result;
        }
        else
        {
            MLLogging.Log("    ** Could not find matching method: " + methodName);
        }
        }
        finally
        {
            _busy = false;
        }
    }
    else
    {
        MLLogging.Log("    ** Matlab is Busy");
    }
    return null;
}

/// <summary>
/// Take a method name and an array of parameters and create the Matlab code
/// that will run the method listed as a single long string.
/// </summary>
private string generateMethodCall(string methodName, string[] paramNames)
{
    // For example, "OnRectangleSelected" with names {"a","b"} gives "OnRectangleSelected(a,b);". A
    // null or empty name list gives "OnRectangleSelected();".
    string call = methodName + "(";
    if (paramNames != null && paramNames.Length > 0)
    {
        for (int i = 0; i < paramNames.Length; i++)
        {
            if (i == 0)
            {
                call += paramNames[i];
            }
            else
            {
                call += "," + paramNames[i];
            }
        }
    }
    call += ");";
    return call;
}

/// <summary>
/// Run a function in the Matlab instance, passing the parameters through the workspace.
/// </summary>
private object executeMatlabMethod(string methodName, string[] paramNames, object[] paramValues)
{
    try
    {
        // assign the params from source code into the compiled live matlab intance
        if (paramNames != null && paramNames.Length > 0)
        {
            for (int i = 0; i < paramNames.Length; i++)
            {
                // Each value is stored in Matlab's base workspace under its name, so paramNames
                // and paramValues must line up index for index. The generated call then refers to
                // those variables by name. They stay in the base workspace after the call.
                Object[] paramList2 = new object[] { paramNames[i], "base", paramValues[i] };
                _matlabType.InvokeMember("PutWorkspaceData",
                    BindingFlags.InvokeMethod,
                    null,
                    _matlabInstance,
                    paramList2);
            }
        }

        // Call the method, passing params by name.
        methodName = generateMethodCall(methodName, paramNames);
        MLLogging.Log("--> " + methodName);

        Object[] paramList = new object[] { methodName };
        object result = _matlabType.InvokeMember("Execute",
            BindingFlags.InvokeMethod,
            null,
            _matlabInstance,
            paramList);

        if (result != null)
        {
            MLLogging.Log("    Result: " + result.ToString());
        }
        else
        {
            MLLogging.Log("    Result: <none>");
        }
        return result;
    }
    catch (Exception e)
    {
        MLLogging.Log("    **** " + e.Message);
        return _matlabError + " " + e.Message;
    }
}

/// <summary>
/// Check a result for a Matlab error message and show it.
/// </summary>
private bool checkError(object res)
{
    // Only a string result that starts with _matlabError counts as a failure. A null result counts
    // as success here, and so does any non-string result. A null result can come from a busy
    // interface, a method that was not found, or a caught exception.
    string err = res as string;
    if (err != null && err != "" && err.ToString().StartsWith(_matlabError, StringComparison.Ordinal))
    {
        if (!_noUI)
        {
            System.Windows.Forms.MessageBox.Show(err);
        }
        return false;
    }
    return true;
}

#region Public Methods
/// <summary>
/// Execute a Matlab method or MCR method.  
/// </summary>
/// <param name="methodName">Example: OnRectangleSelected </param>
/// <param name="paramNames">Only used for Matlab. When using MCR it's not needed. Can be empty array or null.</param>
/// <param name="paramTypes">You need to know what the types are for the m-file. Use Matlab to inspect an m-file. The types can be string[0]. MWObjectArray should be used for arrays</param>
/// <param name="paramValues">The values may be arrays or simple types.</param>
/// <param name="result">This will be the return value of the MCR method or Matlab function</param>
/// <returns>True if the Matlab call completed without generating an unhandled exception</returns>
public bool ExecuteMethod(string methodName, string[] paramNames, string[] paramTypes, object[] paramValues, out object result)
{
    result = null;
    MLLogging.Log("Execute method: " + methodName);
    if (_isMCR)
    {
        result = executeMCRMethod(methodName, paramTypes, paramValues);
    }
    else
    {
        result = executeMatlabMethod(methodName, paramNames, paramValues);
    }
    return checkError(result);
}

/// <summary>
/// False both when the Matlab desktop is in use and when nothing initialised, so check Initialized
/// as well.
/// </summary>
public bool IsMCR { get { return _isMCR; } }
public bool Initialized { get { return _initialized; } }

#endregion Public Methods

#region IDisposable Support

~MCRIntf()
{
    Dispose(false);
}

public void Dispose()
{
    Dispose(true);
}

/// <summary>
/// Only an explicit Dispose releases the Matlab COM instance. The finalizer passes false and
/// releases nothing.
/// </summary>
protected virtual void Dispose(bool disposing)
{
    if (disposing)
    {
        MLLogging.Log("Dispose MCRIntf");
        _ipEventsInst = null;
        _mwArrayAssembly = null;
        _ipEventsAssembly = null;

        // COM Objects should be released because they are native code with no Dotnet wrapper.
        // They are not simply CLR created objects and as such shouldn't rely on GC to clean up resources promptly.
        if (_matlabInstance != null)
        {
            // FinalReleaseComObject drops every reference count held by this wrapper, so the
            // instance must not be used after Dispose.
            Marshal.FinalReleaseComObject(_matlabInstance);
        }
        _matlabInstance = null;

        _initialized = false;
    }
}

#endregion IDisposable Support
}
}
