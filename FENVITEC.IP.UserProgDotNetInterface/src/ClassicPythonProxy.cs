/*
 * Runs a user application written in Python by loading a Python.NET runtime assembly at run time
 * and driving it entirely through reflection. On the first call, LoadPythonAssembly asks
 * python.exe for its version, picks the matching runtime DLL beside this assembly and keeps it in
 * static fields shared by every instance. InitializePythonRuntimeAndObjects then builds a host
 * module that imports UsersPythonCode and keeps its userApp object. Each public IUserProgramEx
 * method goes through InvokePythonMember, which calls the Python method SetupIPProxy,
 * SetupParameters, ResetZoneParameters or UserCode under the GIL and turns known load and Python
 * failures into InvalidOperationException. Dispose releases that object and removes the loaded
 * modules from sys.modules.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;

    public sealed class ClassicPythonProxy : IUserProgramEx, IDisposable
    {
        //Python2.7, 3.6, 3.7, 3.8, 3.9 releases names
        private readonly string[] PythonSupportedVersions = { "27", "36", "37", "38", "39" };
        /// <summary>
        /// Appears only in the unsupported-version message, so it must be kept in step with
        /// PythonSupportedVersions by hand.
        /// </summary>
        private readonly string PythonSupportedVersionString = "v2.7, v3.6 to v3.9";
        /// <summary>
        /// Filled with the digits printed by python.exe, so Python 3.8 gives PythonV38.Runtime.dll.
        /// </summary>
        private const string PythonAssemblyFileNameFormatString = "PythonV{0}.Runtime.dll";
        /// <summary>
        /// Fallback used when no versioned DLL exists; loading it switches the proxy into the
        /// UsingV3PythonNet mode.
        /// </summary>
        private const string DefaultPythonAssemblyFileName = "Python.Runtime.dll";
        private const string SetupIpProxyMethodName = "SetupIPProxy";
        private const string SetParamsMethodName = "SetupParameters";
        /// <summary>
        /// Run() invokes the Python method UserCode, not a method named Run.
        /// </summary>
        private const string RunMethodName = "UserCode";
        private const string ResetZoneParametersMethodName = "ResetZoneParameters";
        /// <summary>
        /// Replaces the first search path entry so that the import in SetupHostModuleCode finds the
        /// user's module in the app folder; the path is placed inside a single-quoted Python
        /// literal and must be escaped first.
        /// </summary>
        private const string SetSearchPathFormatString = "import sys\r\nsys.path[0] = '{0}'\r\n";
        /// <summary>
        /// Runs as the body of the UserAppHost module: it imports the user's module and creates the
        /// instance that is later read back by the name userApp.
        /// </summary>
        private const string SetupHostModuleCode = "import UsersPythonCode\r\nuserApp = UsersPythonCode.UserApp()";
        private const string UserAppHostModuleName = "UserAppHost";
        private const string UserAppInstanceVariableName = "userApp";
        /// <summary>
        /// These static wrappers are created before the runtime assembly is loaded; this works
        /// because each one resolves its type only on first use.
        /// </summary>
        private static readonly PythonEngineReflectionWrapper PythonEngine = new PythonEngineReflectionWrapper();
        private static readonly PyReflectionWrapper Py = new PyReflectionWrapper();
        private static readonly PythonModuleReflectionWrapper PyModule = new PythonModuleReflectionWrapper();

        /// <summary>
        /// Set only by LoadPythonAssembly when it falls back to Python.Runtime.dll, and shared by
        /// all instances. It selects PyModule.FromString over PythonEngine.ModuleFromString and
        /// RunSimpleString over Exec.
        /// </summary>
        private static bool UsingV3PythonNet = false;
        /// <summary>
        /// Null until LoadPythonAssembly succeeds, then never replaced; every reflection wrapper
        /// reads its types from it.
        /// </summary>
        private static Assembly _pythonRuntimeAssembly;

        private readonly string _userAppPath;
        /// <summary>
        /// The userApp instance from the host module. It is null before the first call and after
        /// Dispose, which is how InitializePythonRuntimeAndObjects and Dispose tell whether the
        /// Python side has been set up.
        /// </summary>
        private PyObjectReflectionWrapper _usersPythonObject;

        public ClassicPythonProxy(string userAppPath)
        {
            _userAppPath = userAppPath;
        }

        /// <summary>
        /// Returns at once if the user object was never created, so the GIL, which needs the loaded
        /// runtime, is taken only once the runtime exists.
        /// </summary>
        public void Dispose()
        {
            if (_usersPythonObject == null)
                return;

            using (Py.GIL())
            {
                _usersPythonObject.Dispose();
                _usersPythonObject = null;

                // Deleting the modules from sys.modules makes a later import run the user's code
                // afresh instead of reusing the cached module. Errors during this cleanup are
                // printed by Python rather than thrown to the caller.
                PythonEngine.Exec(@"
def CleanUp():
	try:
		import sys

		if 'IpClassicPythonLink' in sys.modules:
			del(sys.modules['IpClassicPythonLink'])
		
		if 'Methods' in sys.modules:
			del(sys.modules['Methods'])

		if 'UsersPythonCode' in sys.modules:
			del(sys.modules['UsersPythonCode'])

		if 'UserAppHost' in sys.modules:
			del(sys.modules['UserAppHost'].userApp)
			del(sys.modules['UserAppHost'])

	except Exception as e:  
		print(e)

CleanUp()
del(CleanUp)
");
            }
        }

        /// <summary>
        /// Rethrows a BadImageFormatException, found directly or as the inner exception, as an
        /// InvalidOperationException naming the process bitness; otherwise it returns so other
        /// handlers can try. An IntPtr.Size of 4 means a 32-bit process, 8 gives "64 bit".
        /// </summary>
        private void TryHandleBadImageException(Exception ex)
        {
            if (ex == null)
                return;

            var badImageException = ex as BadImageFormatException ??
                                    ex.InnerException as BadImageFormatException;
            if (badImageException == null)
                return;

            var bitSize = "64 bit";
            if (IntPtr.Size == 4)
                bitSize = "32 bit";

            throw new InvalidOperationException
            (
                "You are currently running in " + bitSize + " mode, but the installed python version does not match.\r\n" +
                "Please install " + bitSize + " python.", ex
            );
        }

        /// <summary>
        /// Uses the same pattern as TryHandleBadImageException, for the DllNotFoundException raised
        /// when the native Python library cannot be loaded.
        /// </summary>
        private void TryHandleDllNotFoundException(Exception ex)
        {
            if (ex == null)
                return;

            var dllNotFoundException = ex as DllNotFoundException ??
                                       ex.InnerException as DllNotFoundException;
            if (dllNotFoundException == null)
                return;

            throw new InvalidOperationException
            (
                "Python installation could not be found, please make sure python is installed and is present in the 'Path' environment variable.\r\n" +
                "If the python version has changed, please delete the Python.Runtime.dll in the user app folder, restart IP, and re-compile the user app.",
                ex
            );
        }

        /// <summary>
        /// Matched by type name because PythonException lives in the dynamically loaded assembly
        /// and cannot be referenced at compile time.
        /// </summary>
        private void TryHandlePythonException(Exception ex)
        {
            // If the type name matches, re-throw the exception to IP as an
            // InvalidOperationException whose message is the Python exception message.
            if (ex == null || ex.GetType().Name != "PythonException")
                return;

            throw new InvalidOperationException( ex.Message, ex);
        }

        /// <summary>
        /// Logs to Trace, then throws a translated exception for a bitness or missing-DLL failure.
        /// Otherwise it returns normally, so the caller rethrows the original exception.
        /// </summary>
        private void TryHandlePythonRuntimeException(Exception ex)
        {
            Trace.WriteLine(ex);
            TryHandleBadImageException(ex);
            TryHandleDllNotFoundException(ex);
        }

        /// <summary>
        /// Creates the user object at most once; once it exists, later calls return immediately.
        /// </summary>
        private void InitializePythonRuntimeAndObjects()
        {
            if (_usersPythonObject != null)
                return;

            // Py.GIL() below resolves its type from the runtime assembly, so the assembly must be
            // loaded first.
            LoadPythonAssembly();
            try
            {
                string code;
                PyObjectReflectionWrapper module;
                using (Py.GIL())
                {
                    // Backslashes are doubled before quotes are escaped; the other order would
                    // double the backslash added in front of each quote. A folder C:\a'b is
                    // written as 'C:\\a\'b', which Python reads back as C:\a'b.
                    code = string.Format(SetSearchPathFormatString, _userAppPath.Replace("\\", "\\\\").Replace("'", "\\'")) + SetupHostModuleCode;
                    module = null;
                    // In fallback mode the module is created with PyModule.FromString; with a
                    // versioned runtime it is created with PythonEngine.ModuleFromString.
                    if (UsingV3PythonNet)
                    {
                        module= PyModule.ModuleFromString(UserAppHostModuleName,
                        code);
                    }
                    else
                    {
                        module = PythonEngine.ModuleFromString(UserAppHostModuleName,
                        code);
                    }
                        
                
                    // If anything before this assignment throws, the field stays null and the next
                    // call repeats the whole setup; the assembly load itself is not repeated.
                    _usersPythonObject = module.GetAttr(UserAppInstanceVariableName);
                }
            }
            catch (Exception ex)
            {
                // Translates bitness and missing-DLL failures; anything else, including errors
                // raised while importing the user module, is rethrown unchanged.
                TryHandlePythonRuntimeException(ex);
                throw;
            }
        }

        /// <summary>
        /// Common path for all four public methods: load the runtime, create the user object if
        /// needed, then call methodName with the arguments converted to Python objects, all under
        /// the GIL.
        /// </summary>
        private void InvokePythonMember(string methodName, params object[] parameters)
        {
            // Called outside the try block, so the InvalidOperationExceptions raised while loading
            // reach the caller without going through the handlers below.
            LoadPythonAssembly();
            try
            {
                InitializePythonRuntimeAndObjects();
                using (Py.GIL())
                {
                    _usersPythonObject.InvokeMethod(methodName, parameters);
                }
            }
            catch (Exception ex)
            {
                // MethodInfo.Invoke wraps the Python error in a TargetInvocationException, so the
                // Python exception is looked for one level down.
                TryHandlePythonException(ex.InnerException);
                TryHandlePythonRuntimeException(ex);
                throw;
            }
        }

        /// <summary>
        /// Runs python.exe found through the search path and prints the major and minor numbers
        /// joined, so 3.9 gives "39" and 2.7 gives "27". It returns true whenever the process
        /// started, even if Python printed nothing; a start failure, such as no python.exe, returns
        /// false with the exception message in err.
        /// </summary>
        private static bool GetPythonVersion(out string verString, out string err)
        {
            var retVal = false;
            verString = "";
            err = "";
            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.FileName = "python.exe";
                    process.StartInfo.Arguments = "-c \"import sys; print(str(sys.version_info.major) + str(sys.version_info.minor))\"";

                    process.StartInfo.CreateNoWindow = true;
                    if (process.Start()){
                        string output = process.StandardOutput.ReadToEnd();
                        err = process.StandardError.ReadToEnd();
                        verString = output.Trim();
                        retVal = true;
                    }
                        
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }

            return retVal;

        }

        /// <summary>
        /// Uses an exact, case-sensitive string match, so "310" from Python 3.10 is rejected, as is
        /// "" from a run that printed nothing.
        /// </summary>
        private bool IsSupportedVersion(string ver)
        {
            foreach(var v in PythonSupportedVersions)
            { if (v.Equals(ver)) return true; }
            return false;
        }

        /// <summary>
        /// The result is stored in a static field, so the assembly is loaded once and then shared
        /// by every proxy instance.
        /// </summary>
        private void LoadPythonAssembly()
        {
            if (_pythonRuntimeAssembly != null)
                return;

            try
            {
                string verString;
                string err;
                if (GetPythonVersion(out verString, out err))
                {
                    if (!IsSupportedVersion(verString))
                    {
                        // "Found:" shows the raw printed text, which is empty when Python printed
                        // nothing; any standard error output is appended after it.
                        var vnotsup_error = "Unsupported or no python version found, supported versions are " + PythonSupportedVersionString + "\nFound: " + verString;
                        if (err.Length > 0)
                            vnotsup_error += "\nError: " + err;
                        throw new InvalidOperationException(vnotsup_error);
                    }
                        

                    // assumes the assembly file is in the same directory as the proxy assembly.
                    var versionedDllFileName = string.Format(PythonAssemblyFileNameFormatString, verString);
                    var fullAssemblyPath = Path.Combine(
                        Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                        versionedDllFileName
                    );

                    // if a specially versioned python dll is missing, then use the default version (better chance of working)
                    if (!File.Exists(fullAssemblyPath))
                    {
                        fullAssemblyPath = Path.Combine(
                            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                            DefaultPythonAssemblyFileName
                        );
                        // Names the native Python library for the fallback runtime, for example
                        // python39.dll for version "39". It is set before Initialize runs below,
                        // so it is in place when the engine starts.
                        Environment.SetEnvironmentVariable("PYTHONNET_PYDLL", string.Format("python{0}.dll", verString));
                        UsingV3PythonNet = true;
                    }
                    // Assembly.LoadFile throws FileNotFoundException when the file is absent; the
                    // catch below turns that into a message about the user app folder.
                    _pythonRuntimeAssembly = Assembly.LoadFile(fullAssemblyPath);
                    // V3 python net requires the initialize immediately
                    if (UsingV3PythonNet)
                        PythonEngine.Initialize();
                }
                else
                {
                    throw new InvalidOperationException("Error when trying to locate python: " + err);
                }

            }
            catch (FileNotFoundException ex)
            {
                // Only file-not-found is translated here; the InvalidOperationExceptions thrown
                // above pass through unchanged.
                throw new InvalidOperationException(
                    "Could not load the python runtime dll, re-compile the user app and check the user app folder for Python.Runtime.dll",
                    ex
                );
            }
        }

        // Invoke the python class methods...

        public void SetupParameters(
            int[] inputCurveIds,
            int[] outputCurveIds,
            float[] inputParameterValues,
            string[] inputTextParamValues,
            bool[] inputLogicFlags,
            int topDepthIndex,
            int bottomDepthIndex,
            int zoneNumber,
            int totalNumberOfZones,
            int[] inputXDimension,
            int[] inputYDimension,
            int[] outputXDimension,
            int[] outputYDimension,
            int[] inputParamCurveIds)
        {
            // Arguments reach the Python SetupParameters method positionally, so this order is the
            // order the Python signature receives.
            InvokePythonMember(
                SetParamsMethodName,
                inputCurveIds,
                outputCurveIds,
                inputParameterValues,
                inputTextParamValues,
                inputLogicFlags,
                topDepthIndex,
                bottomDepthIndex,
                zoneNumber,
                totalNumberOfZones,
                inputXDimension,
                inputYDimension,
                outputXDimension,
                outputYDimension,
                inputParamCurveIds
            );
        }

        public void ResetZoneParameters(
            float[] inputParameterValues,
            string[] inputTextParamValues,
            bool[] inputLogicFlags,
            int[] inputParamCurveIds,
            int topDepthIndex,
            int bottomDepthIndex,
            int zoneNumber)
        {
            // The array order is the positional order the Python ResetZoneParameters method
            // receives.
            object[] parameters =
            {
                inputParameterValues,
                inputTextParamValues,
                inputLogicFlags,
                inputParamCurveIds,
                topDepthIndex,
                bottomDepthIndex,
                zoneNumber
            };

            InvokePythonMember(ResetZoneParametersMethodName, parameters);
        }

        public void SetupIpProxy(IIntPetEx proxy)
        {
            // The proxy is converted with ConverterExtension.ToPython like every other argument
            // before it reaches the Python SetupIPProxy method.
            InvokePythonMember(SetupIpProxyMethodName, proxy);
        }

        public void Run()
        {
            // Passing null as the params array means no arguments: ConvertObjectsToPyObjects
            // builds an empty PyObject array, so UserCode is called with none.
            InvokePythonMember(RunMethodName, null);
        }

        /// <summary>
        /// Base for wrappers around static members of runtime types named by full name. The type is
        /// looked up from the loaded assembly on first use and cached per wrapper instance.
        /// </summary>
        private class ReflectionWrapperBase
        {
            private readonly string _typeName;
            private Type _pyType;

            protected ReflectionWrapperBase(string typeName)
            {
                _typeName = typeName;
            }

            private Type PyType
            {
                get
                {
                    if (_pyType != null)
                        return _pyType;

                    // throwOnError makes a missing type fail here with a TypeLoadException rather
                    // than return null; _pythonRuntimeAssembly must already be set.
                    _pyType = _pythonRuntimeAssembly.GetType(_typeName, throwOnError: true);
                    return _pyType;
                }
            }

            /// <summary>
            /// Binds a static method, public or not, by name and argument types using the default
            /// binder. The result is cast to T, so a mismatched T throws InvalidCastException.
            /// </summary>
            protected T InvokeMethod<T>(string name, params object[] args)
            {
                return (T)PyType.InvokeMember(name,
                    BindingFlags.Static
                    | BindingFlags.Public
                    | BindingFlags.NonPublic
                    | BindingFlags.InvokeMethod,
                    Type.DefaultBinder, null, args);
            }

            protected void InvokeMethod(string name, params object[] args)
            {
                PyType.InvokeMember(name,
                    BindingFlags.Static
                    | BindingFlags.Public
                    | BindingFlags.NonPublic
                    | BindingFlags.InvokeMethod,
                    Type.DefaultBinder, null, args);
            }

            /// <summary>
            /// Reads a static property the same way, passing no arguments.
            /// </summary>
            protected T InvokeProperty<T>(string name)
            {
                return (T)PyType.InvokeMember(name,
                    BindingFlags.Static
                    | BindingFlags.Public
                    | BindingFlags.NonPublic
                    | BindingFlags.GetProperty,
                    Type.DefaultBinder, null, null);
            }
        }

        private class PythonEngineReflectionWrapper : ReflectionWrapperBase
        {
            public PythonEngineReflectionWrapper()
                : base(typeName: "Python.Runtime.PythonEngine")
            {
            }

            public void Initialize()
            {
                InvokeMethod("Initialize");
            }

            public bool IsInitialized()
            {
                return InvokeProperty<bool>("IsInitialized");
            }

            public PyObjectReflectionWrapper ModuleFromString(string moduleName, string code)
            {
                return new PyObjectReflectionWrapper(InvokeMethod<object>("ModuleFromString", moduleName, code));
            }

            /// <summary>
            /// In fallback mode the code runs through RunSimpleString and its int result is
            /// discarded; otherwise it runs through Exec with two null arguments after the code.
            /// </summary>
            public void Exec(string code)
            {
                if(UsingV3PythonNet)
                {
                    InvokeMethod<int>("RunSimpleString", code);
                }
                else
                {
                    InvokeMethod("Exec", code, null, null);
                }      
            }
        }

        private class ConverterExtensionReflectionWrapper : ReflectionWrapperBase
        {
            public ConverterExtensionReflectionWrapper()
                : base(typeName: "Python.Runtime.ConverterExtension")
            {
            }

            /// <summary>
            /// Calls the static ToPython converter on the managed object; a null result throws,
            /// with the object's text in the message.
            /// </summary>
            public PyObjectReflectionWrapper ToPython(object managedObject)
            {
                var pyObject = InvokeMethod<object>("ToPython", managedObject);
                if (pyObject == null)
                    throw new InvalidOperationException("Unable to convert object to python object: " + managedObject);

                return new PyObjectReflectionWrapper(pyObject);
            }
        }

        /// <summary>
        /// Wraps one runtime PyObject instance. The PyObject type and the chosen InvokeMethod
        /// overload are cached in static fields the first time they are needed, so they are shared
        /// by all wrappers.
        /// </summary>
        private class PyObjectReflectionWrapper
        {
            private const string PyObjectFullTypeName = "Python.Runtime.PyObject";
            private static Type _pyObjectType;
            private static MethodInfo _invokeMethodMethodInfo;

            private readonly object _instance;

            public PyObjectReflectionWrapper(object instance)
            {
                if (instance == null)
                    throw new ArgumentNullException("instance");

                _instance = instance;
                // Only the first instance looks up the type; later instances reuse it.
                if (_pyObjectType != null)
                    return;

                _pyObjectType = _pythonRuntimeAssembly.GetType(PyObjectFullTypeName, throwOnError: true);
            }

            /// <summary>
            /// Calls the instance's public Dispose, releasing its Python reference; the wrapper
            /// must not be used afterwards.
            /// </summary>
            public void Dispose()
            {
                _pyObjectType.InvokeMember("Dispose",
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                    Type.DefaultBinder, _instance, null);
            }

            public PyObjectReflectionWrapper GetAttr(string name)
            {
                var value = _pyObjectType.InvokeMember("GetAttr", BindingFlags.InvokeMethod,
                                                       Type.DefaultBinder, _instance, new object[] {name});
                // Returns null instead of a wrapper, because the constructor rejects a null
                // instance.
                if (value == null)
                    return null;

                return new PyObjectReflectionWrapper(value);
            }

            /// <summary>
            /// Arguments are converted to a PyObject[] so they match the InvokeMethod(string,
            /// PyObject[]) overload. Errors raised by the Python method come back wrapped in a
            /// TargetInvocationException by MethodInfo.Invoke.
            /// </summary>
            public void InvokeMethod(string methodName, params object[] args)
            {
                var pyObjArgs = ConvertObjectsToPyObjects(args);
                var invokeMethodMethodInfo = GetInvokeMethodMethodInfo();
                invokeMethodMethodInfo.Invoke(_instance, new object[] {methodName, pyObjArgs});
            }

            private static Array ConvertObjectsToPyObjects(object[] objects)
            {
                // The array is typed as PyObject[] rather than object[], so the reflected call
                // accepts it; a null input gives length 0.
                var pyObjects = Array.CreateInstance(_pyObjectType, objects == null ? 0 : objects.Length);
                // A new converter wrapper is created on each call, so its type lookup is repeated
                // each time.
                var extension = new ConverterExtensionReflectionWrapper();
                for (var i = 0; i < pyObjects.Length; i++)
                {
                    pyObjects.SetValue(extension.ToPython(objects[i])._instance, i);
                }

                return pyObjects;
            }

            /// <summary>
            /// Picks, among the public methods named InvokeMethod, the first that has two
            /// parameters and whose second parameter has the full type name
            /// Python.Runtime.PyObject[]. The result is cached, so the search runs once.
            /// </summary>
            private static MethodInfo GetInvokeMethodMethodInfo()
            {
                if (_invokeMethodMethodInfo != null)
                    return _invokeMethodMethodInfo;

                var methods = _pyObjectType.GetMethods();
                foreach (var method in methods)
                {
                    if (method.Name != "InvokeMethod")
                        continue;

                    var parameters = method.GetParameters();
                    if (parameters.Length != 2)
                        continue;

                    if (parameters[1].ParameterType.FullName != "Python.Runtime.PyObject[]")
                        continue;

                    _invokeMethodMethodInfo = method;
                    break;
                }

                if (_invokeMethodMethodInfo == null)
                    throw new InvalidOperationException("Unable to find InvokeMethod in PyObject class.");

                return _invokeMethodMethodInfo;
            }
        }

        private class PyReflectionWrapper : ReflectionWrapperBase
        {
            public PyReflectionWrapper()
                : base(typeName: "Python.Runtime.Py")
            {
            }

            /// <summary>
            /// Acquires the Python global interpreter lock; disposing the returned object releases
            /// it, which is why the Python calls above sit in using blocks.
            /// </summary>
            public IDisposable GIL()
            {
                return InvokeMethod<IDisposable>("GIL");
            }
        }

        private class PythonModuleReflectionWrapper : ReflectionWrapperBase
        {
            public PythonModuleReflectionWrapper()
                : base(typeName: "Python.Runtime.PyModule")
            {
            }

            /// <summary>
            /// Called only in fallback mode; it creates the module from source through
            /// PyModule.FromString.
            /// </summary>
            public PyObjectReflectionWrapper ModuleFromString(string moduleName, string code)
            {
                return new PyObjectReflectionWrapper(
                    InvokeMethod<object>("FromString", moduleName, code)
                );
            }
        }
    }
}
