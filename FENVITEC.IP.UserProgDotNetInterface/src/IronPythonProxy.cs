/*
 * Runs a user's IronPython program behind the host's user-program interfaces, reaching IronPython
 * and the DLR hosting API only through reflection. On first use it loads IronPython, creates a
 * script engine (with a Debug option when requested), lets scripts import this assembly, executes
 * UserProgram.py from the user app folder and calls the script's IPLink to get the Python object.
 * The lifecycle calls are then forwarded by name to that object, while the data-access members
 * forward to the host proxy given to SetupIpProxy. Reflected types and methods are cached in
 * static fields shared by every wrapper instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UserProgDotNetInterface {

  public class IronPythonProxy : IIntPetEx, IUserProgramEx, IUserProgramAccessor {
    #region Constants
    /// <summary>
    /// Names of the methods looked up on the IPLink object; each must match the Python method name
    /// exactly, or the call fails at run time.
    /// </summary>
    private const string SetupIpProxyMethodName = "SetupIPProxy";
    private const string SetParamsMethodName = "SetupParameters";
    private const string RunMethodName = "UserCode";
    private const string ResetZoneParametersMethodName = "ResetZoneParameters";
    #endregion

    #region fields
    private readonly string _userAppPath;
    private readonly bool _debugEnabled;
    /// <summary>
    /// Stays null until InitializePythonClasses runs; being non-null is the only sign that
    /// initialization is done.
    /// </summary>
    private ObjectOperationsReflectionWrapper _objectOperations;
    private object _usersPythonClass;
    /// <summary>
    /// Set only by SetupIpProxy, and every data-access member below dereferences it, so those
    /// members throw NullReferenceException if called first.
    /// </summary>
    private IIntPetEx _intPetEx;
    #endregion

    #region ctor
    public IronPythonProxy(string userAppPath, bool debugEnabled) {
      _userAppPath = userAppPath;
      _debugEnabled = debugEnabled;
    }
    #endregion

    #region IIntPetEx
    #region IUserProgramEx implementation
    /// <summary>
    /// Arguments go to Python by position, so their order must match the parameter order of the
    /// script's SetupParameters.
    /// </summary>
    public void SetupParameters(int[] inputCurveIds, int[] outputCurveIds, float[] inputParameterValues, string[] inputTextParamValues, bool[] inputLogicFlags, int topDepthIndex, int bottomDepthIndex, int zoneNumber, int totalNumberOfZones, int[] inputXDimension, int[] inputYDimension, int[] outputXDimension, int[] outputYDimension, int[] inputParamCurveIds) {
      InvokePythonMember(SetParamsMethodName, inputCurveIds, outputCurveIds, inputParameterValues, inputTextParamValues, inputLogicFlags, topDepthIndex, bottomDepthIndex, zoneNumber, totalNumberOfZones, inputXDimension, inputYDimension, outputXDimension, outputYDimension, inputParamCurveIds);
    }

    /// <summary>
    /// The order here differs from SetupParameters: inputParamCurveIds comes before the depth
    /// indices, and the Python method must expect that order.
    /// </summary>
    public void ResetZoneParameters(float[] inputParameterValues, string[] inputTextParamValues, bool[] inputLogicFlags, int[] inputParamCurveIds, int topDepthIndex, int bottomDepthIndex, int zoneNumber) {
      InvokePythonMember(ResetZoneParametersMethodName,inputParameterValues, inputTextParamValues, inputLogicFlags, inputParamCurveIds, topDepthIndex, bottomDepthIndex, zoneNumber);
    }

    /// <summary>
    /// The host proxy is stored before the script is called, so that if the script's SetupIPProxy
    /// already reads data, the forwarding members work. The script gets this wrapper, not the raw
    /// proxy.
    /// </summary>
    public void SetupIpProxy(IIntPetEx proxy) {
      _intPetEx = proxy;
      InvokePythonMember(SetupIpProxyMethodName, this);
    }

    /// <summary>
    /// A bare null fills the whole params array, so parameters is null; InvokeMember turns it into
    /// an empty array and UserCode is called with no arguments.
    /// </summary>
    public void Run() {
      InvokePythonMember(RunMethodName, null);
    }

    /// <summary>
    /// Triggers the lazy load, so callers can get the Python object before any lifecycle call.
    /// </summary>
    public object ActualUserProgram {
      get {
        InitializePythonClasses();
        return _usersPythonClass;
      }
    }

    /// <summary>
    /// Every Python call goes through here, so the script is loaded on whichever call comes first.
    /// </summary>
    private void InvokePythonMember(string memberName, params object[] parameters) {
      InitializePythonClasses();
      _objectOperations.InvokeMember(_usersPythonClass, memberName, parameters);
    }

    private void InitializePythonClasses() {
      if (_objectOperations != null) return;
      var pythonReflectionWrapper = new PythonReflectionWrapper(_debugEnabled);
      ScriptEngineReflectionWrapper scriptEngine = pythonReflectionWrapper.CreateEngine();
      // Loading this assembly into the runtime imports its namespaces, so the script can reach the
      // API types.
      scriptEngine.Runtime.LoadAssembly(GetType().Assembly);
      ScriptScopeReflectionWrapper scriptScope = scriptEngine.Runtime.UseFile(Path.Combine(_userAppPath, "UserProgram.py"));
      _objectOperations = scriptEngine.Operations;
      // Calling IPLink with no arguments returns the object that all later member calls target.
      _usersPythonClass = _objectOperations.Invoke(scriptScope.GetVariable("IPLink"));
    }
    #endregion

    #region IIntPet implementation
    /// <summary>
    /// This member and all below down to UserAppZoneSet forward each argument unchanged to the
    /// stored host proxy and add no checks of their own.
    /// </summary>
    public double GetCurveData(int cn, int index) {
      return _intPetEx.GetCurveData(cn, index);
    }

    public double GetCurveData(int cn, int curveIndex, int index, bool isInputCurve = false) {
      return _intPetEx.GetCurveData(cn, curveIndex, index, isInputCurve);
    }

    public double GetCurveData(int cn, int index, int xval, int yval) {
      return _intPetEx.GetCurveData(cn, index, xval, yval);
    }

    public double GetCurveData(int cn, int curveIndex, int index, int xval, int yval, bool isInputCurve = false) {
      return _intPetEx.GetCurveData(cn, curveIndex, index, xval, yval, isInputCurve);
    }

    public double[] GetXValues(int cn, int curveIndex, int depthIndex, int arrayYIndex = 1) {
      return _intPetEx.GetXValues(cn, curveIndex, depthIndex, arrayYIndex);
    }

    public string GetTextCurveValue(int cn, int index) {
      return _intPetEx.GetTextCurveValue(cn, index);
    }

    public string GetTextCurveValue(int cn, int index, int xval, int yval) {
      return _intPetEx.GetTextCurveValue(cn, index, xval, yval);
    }

    public void SetCurveData(int cn, int index, double value) {
      _intPetEx.SetCurveData(cn, index, value);
    }

    public void SetCurveData(int cn, int curveIndex, int index, double value, bool isInputCurve = false) {
      _intPetEx.SetCurveData(cn, curveIndex, index, value, isInputCurve);
    }

    public void SetCurveData(int cn, int index, double value, int xval, int yval) {
      _intPetEx.SetCurveData(cn, index, value, xval, yval);
    }

    public void SetCurveData(int cn, int curveIndex, int index, double value, int xval, int yval, bool isInputCurve = false) {
      _intPetEx.SetCurveData(cn, curveIndex, index, value, xval, yval, isInputCurve);
    }

    public void SetTextCurveValue(int cn, int index, string value) {
      _intPetEx.SetTextCurveValue(cn, index, value);
    }

    public void SetTextCurveValue(int cn, int index, string value, int xval, int yval) {
      _intPetEx.SetTextCurveValue(cn, index, value, xval, yval);
    }

    public void SetNumericParam(int index, double value) {
      _intPetEx.SetNumericParam(index, value);
    }

    public string GetWellText(string attributeName) {
      return _intPetEx.GetWellText(attributeName);
    }

    public void SetWellText(string attributeName, string value) {
      _intPetEx.SetWellText(attributeName, value);
    }

    public string GetLogText(string attributeName, int logRunNumber) {
      return _intPetEx.GetLogText(attributeName, logRunNumber);
    }

    public void SetLogText(string attributeName, string value, int logRunNumber) {
      _intPetEx.SetLogText(attributeName, value, logRunNumber);
    }

    public string GetCurveText(int cn, int textId) {
      return _intPetEx.GetCurveText(cn, textId);
    }

    public void SetCurveText(int cn, int textId, string newValue) {
      _intPetEx.SetCurveText(cn, textId, newValue);
    }

    public void SetZone(int zoneNumber) {
      _intPetEx.SetZone(zoneNumber);
    }

    public IUnit GetUnit(int cn) {
      return _intPetEx.GetUnit(cn);
    }

    public IUnit GetExpectedUnit(int curveIndex, bool isInputCurve) {
      return _intPetEx.GetExpectedUnit(curveIndex, isInputCurve);
    }

    public string GetText(int flags, int index, string textName) {
      return _intPetEx.GetText(flags, index, textName);
    }

    public void SetText(int flags, int index, string textName, string newValue) {
      _intPetEx.SetText(flags, index, textName, newValue);
    }

    /// <summary>
    /// The array is passed by ref, so whatever array the host leaves in data, new or the same,
    /// reaches the caller.
    /// </summary>
    public void GetCurveDataChunk(int cn, int depthIndex, ref double[] data, int dataLength) {
      _intPetEx.GetCurveDataChunk(cn, depthIndex, ref data, dataLength);
    }

    public void SetCurveDataChunk(int cn, int depthIndex, double[] data, int dataLength) {
      _intPetEx.SetCurveDataChunk(cn, depthIndex, data, dataLength);
    }

    public void GetCurveArrayDataChunk(int cn, int depthIndex, int startXIndex, int startYIndex, ref double[,] data, int xDataLength, int yDataLength) {
      _intPetEx.GetCurveArrayDataChunk(cn, depthIndex, startXIndex, startYIndex, ref data, xDataLength, yDataLength);
    }

    public void SetCurveArrayDataChunk(int cn, int depthIndex, int startXIndex, int startYIndex, double[,] data, int xDataLength, int yDataLength) {
      _intPetEx.SetCurveArrayDataChunk(cn, depthIndex, startXIndex, startYIndex, data, xDataLength, yDataLength);
    }

    public IZoneSet UserAppZoneSet {
      get { return _intPetEx.UserAppZoneSet; }
    }
    #endregion
    #endregion

    #region Reflected API
    /// <summary>
    /// Finds the IronPython hosting entry type and creates script engines from it.
    /// </summary>
    private class PythonReflectionWrapper {
      /// <summary>
      /// Static, so the assembly load and type lookup happen once and are shared by every instance.
      /// </summary>
      private static Type _pythonType;
      private readonly bool _debugEnabled;

      public PythonReflectionWrapper(bool debugEnabled) {
        _debugEnabled = debugEnabled;
        if (_pythonType != null) return;

        // Loaded by simple name; throws if the runtime cannot resolve IronPython.
        var ironPythonAssembly = Assembly.Load("IronPython");
        // Passing true makes a missing type throw instead of returning null.
        _pythonType = ironPythonAssembly.GetType("IronPython.Hosting.Python", true);
      }

      public ScriptEngineReflectionWrapper CreateEngine() {
        // The target "" is only a placeholder, because CreateEngine is called as a static method.
        // The argument array chooses the overload.
        return new ScriptEngineReflectionWrapper(_pythonType.InvokeMember("CreateEngine", BindingFlags.InvokeMethod, Type.DefaultBinder, "", GetCreateEngineArgs()));
      }

      /// <summary>
      /// Null calls the parameterless CreateEngine. With debugging on, one dictionary argument
      /// holding Debug = true selects the options overload.
      /// </summary>
      private object[] GetCreateEngineArgs() {
        if (_debugEnabled) {
          return new object[] { new Dictionary<string, object> { { "Debug", true } } };
        }
        return null;
      }
    }

    /// <summary>
    /// Wraps a ScriptEngine object and hands out its runtime and operations as wrappers.
    /// </summary>
    private class ScriptEngineReflectionWrapper {
      private static Type _engineType;
      private static PropertyInfo _runtimeProperty;
      private static PropertyInfo _operationsProperty;
      private readonly object _instance;
      private ObjectOperationsReflectionWrapper _objectOperations;
      private ScriptRuntimeReflectionWrapper _scriptRuntime;

      public ScriptEngineReflectionWrapper(object instance) {
        if (instance == null) throw new ArgumentNullException("instance");
        InitializeReflectionTypes();
        // The check uses the exact type, so an instance of a derived engine type is rejected.
        if (instance.GetType() != _engineType) throw new ArgumentException("Instance parameter should be of type Microsoft.Scripting.Hosting.ScriptEngine", "instance");
        _instance = instance;
      }

      /// <summary>
      /// The ScriptRuntime associated with the ScriptEngine.
      /// </summary>
      public ScriptRuntimeReflectionWrapper Runtime {
        get {
          // Created on first access and cached per engine, so repeated reads return the same
          // wrapper.
          return _scriptRuntime ?? (_scriptRuntime = new ScriptRuntimeReflectionWrapper(_runtimeProperty.GetValue(_instance, null)));
        }
      }

      public ObjectOperationsReflectionWrapper Operations {
        get {
          return _objectOperations ?? (_objectOperations = new ObjectOperationsReflectionWrapper(_operationsProperty.GetValue(_instance, null)));
        }
      }

      /// <summary>
      /// Only _engineType is tested, so one completed pass fills all three static fields.
      /// </summary>
      private static void InitializeReflectionTypes() {
        if (_engineType != null) return;
        var microsoftDlr = Assembly.Load("Microsoft.Scripting");
        _engineType = microsoftDlr.GetType("Microsoft.Scripting.Hosting.ScriptEngine");
        _runtimeProperty = _engineType.GetProperty("Runtime");
        _operationsProperty = _engineType.GetProperty("Operations");
      }
    }

    /// <summary>
    /// Wraps an ObjectOperations object to call Python objects and their members.
    /// </summary>
    private class ObjectOperationsReflectionWrapper {
      private static Type _objectOperationsType;
      private static MethodInfo _invokeMethodInfo;
      private static MethodInfo _invokeMemberMethodInfo;
      private readonly object _instance;

      public ObjectOperationsReflectionWrapper(object instance) {
        if (instance == null) throw new ArgumentNullException("instance");
        InitializeReflectionTypes();
        if (instance.GetType() != _objectOperationsType) throw new ArgumentException("Instance parameter should be of type Microsoft.Scripting.Hosting.ObjectOperations", "instance");
        _instance = instance;
      }

      /// <summary>
      /// Invokes an object.
      /// </summary>
      public object Invoke(object obj, params object[] parameters) {
        // The arguments array is passed as one element, matching the object[] parameter of the
        // reflected Invoke(object, object[]).
        return _invokeMethodInfo.Invoke(_instance, new[] { obj, parameters });
      }

      /// <summary>
      /// Invokes a member of an object passing in the specified parameters.
      /// </summary>
      public object InvokeMember(object obj, string memberName, params object[] parameters) {
        // Null arguments become an empty array, so the reflected call always gets an array (see
        // Run).
        return _invokeMemberMethodInfo.Invoke(_instance, new[] { obj, memberName, parameters ?? new object[] { } });
      }

      private static void InitializeReflectionTypes() {
        if (_objectOperationsType != null) return;
        var microsoftDlr = Assembly.Load("Microsoft.Scripting");
        _objectOperationsType = microsoftDlr.GetType("Microsoft.Scripting.Hosting.ObjectOperations");
        // Exact parameter types are given so the right overloads are picked by their signatures.
        _invokeMethodInfo = _objectOperationsType.GetMethod("Invoke", new[] { typeof(object), typeof(object[]) });
        _invokeMemberMethodInfo = _objectOperationsType.GetMethod("InvokeMember", new[] { typeof(object), typeof(string), typeof(object[]) });
      }
    }

    /// <summary>
    /// Wraps a ScriptRuntime to load assemblies and execute script files.
    /// </summary>
    private class ScriptRuntimeReflectionWrapper {
      private static Type _scriptRuntimeType;
      private static MethodInfo _usefileMethod;
      private static MethodInfo _loadAssemblyMethodInfo;
      private readonly object _instance;

      public ScriptRuntimeReflectionWrapper(object instance) {
        if (instance == null) throw new ArgumentNullException("instance");
        InitializeReflectionTypes();
        if (instance.GetType() != _scriptRuntimeType) throw new ArgumentException("Instance parameter should be of type Microsoft.Scripting.Hosting.ScriptRuntime", "instance");
        _instance = instance;
      }

      /// <summary>
      /// Executes a file in a new ScriptScope.
      /// </summary>
      public ScriptScopeReflectionWrapper UseFile(string fileName) {
        // GetFullPath resolves a relative folder against the current working directory, so a
        // relative user app path depends on where the host process runs.
        return new ScriptScopeReflectionWrapper(_usefileMethod.Invoke(_instance, new object[] { Path.GetFullPath(fileName) }));
      }

      /// <summary>
      /// Loads an Assembly and imports all namespaces.
      /// </summary>
      public void LoadAssembly(Assembly assembly) {
        _loadAssemblyMethodInfo.Invoke(_instance, new object[] { assembly });
      }

      private static void InitializeReflectionTypes() {
        if (_scriptRuntimeType != null) return;
        var microsoftDlr = Assembly.Load("Microsoft.Scripting");
        _scriptRuntimeType = microsoftDlr.GetType("Microsoft.Scripting.Hosting.ScriptRuntime");
        // Both methods are looked up by name alone, with no parameter types.
        _loadAssemblyMethodInfo = _scriptRuntimeType.GetMethod("LoadAssembly");
        _usefileMethod = _scriptRuntimeType.GetMethod("UseFile");
      }
    }

    /// <summary>
    /// Wraps the ScriptScope produced by executing a file, so that its top-level names can be read.
    /// </summary>
    private class ScriptScopeReflectionWrapper {
      private static Type _scriptScopeType;
      private static MethodInfo _getVariableMethodInfo;
      private readonly object _instance;

      /// <summary>
      /// Unlike the other wrappers, the instance type is not compared here.
      /// </summary>
      public ScriptScopeReflectionWrapper(object instance) {
        if (instance == null) throw new ArgumentNullException("instance");
        InitializeReflectionTypes();
        _instance = instance;
      }

      /// <summary>
      /// Gets the value of a variable by name.
      /// </summary>
      public object GetVariable(string variableName) {
        return _getVariableMethodInfo.Invoke(_instance, new object[] { variableName });
      }

      private static void InitializeReflectionTypes() {
        if (_scriptScopeType != null) return;
        var microsoftDlr = Assembly.Load("Microsoft.Scripting");
        _scriptScopeType = microsoftDlr.GetType("Microsoft.Scripting.Hosting.ScriptScope");
        // GetVariable has both generic and non-generic forms. The loop keeps the first non-generic
        // one, because a generic MethodInfo cannot be invoked without type arguments. If none is
        // found, the field stays null while _scriptScopeType is set, so the lookup is not
        // repeated.
        var methods = _scriptScopeType.GetMember("GetVariable", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod);
        foreach (var method in methods) {
          var methodInfo = (MethodInfo)method;
          if (!methodInfo.IsGenericMethod) {
            _getVariableMethodInfo = methodInfo;
            return;
          }
        }
      }
    }
    #endregion
  }
}
