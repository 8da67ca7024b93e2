/*
 * Runs an external program as a workflow step. ExternalExecutableModule holds the file name,
 * arguments and window and wait options, persists them through the property bag and resolves the
 * file name to a real path; ExternalExecutableWorkflowItem validates that path, starts the process
 * and, when waiting, polls it until it exits or the run is cancelled. Path resolution tries the
 * name with environment variables expanded, then each PATH folder, then the corporate folder list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Folders;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;
using FENVITEC.IP.Core.Notifications;

namespace FENVITEC.IP.GraphicalWorkflow
{
  public class ExternalExecutableWorkflowItem : WorkflowItemBase<ExternalExecutableModule>
  {
    /// <summary>
    /// Exit code counted as success; any other code after a normal exit raises an exception.
    /// </summary>
    private const int noErrorCode = 0;

    #region Overrides of WorkflowItemBase

    public override bool CanCancelInProgress
    {
      // this is false unless we're waiting for an app we can't see, and therefore have not choice but to wait, or be able to kill via our code.
      get { return (Module.WaitForExit && !Module.ShowWindow || base.CanCancelInProgress); } 
    }

    /// <summary>
    /// Yields nothing: this item reports no output curves.
    /// </summary>
    public override IEnumerable<ICurve> OutputCurves
    {
      get
      {
        yield break;
      }
    }

    /// <summary>
    /// Clears earlier errors first, so the result reflects only the current file name; with a null
    /// Module both CanRunModule and IsValidModule end false, otherwise the module is valid and
    /// runnable only if the executable resolves.
    /// </summary>
    public override void Validate(bool getAllErrors)
    {
      var canRunModule = false;
      var isValidModule = false;
      ValidationErrors.Clear();

      if (Module != null)
      {
        bool fileExists = Module.VerifyFileName();
        if (!fileExists)
          ValidationErrors.Add(string.Format("Could not find executable file {0}", Module.FileName));

        canRunModule = !ValidationErrors.Any();
        isValidModule = true;
      }

      CanRunModule = canRunModule;
      IsValidModule = isValidModule;
    }
    #endregion

    #region Overrides of WorkflowItemBase

    public override RunResultType RunModule(INotificationTokens notificationTokens)
    {
      base.RunModule(notificationTokens);
      // Validates again so a file that vanished since the last validation stops the run before
      // starting.
      Validate(false);
      if (CanRunModule)
      {
        var processInfo = new ProcessStartInfo
        {
            FileName = ExternalExecutableModule.GetExecutableFilePath(Module.FileName),
            WindowStyle = Module.ShowWindow ? ProcessWindowStyle.Normal : ProcessWindowStyle.Hidden
        };

        if (!string.IsNullOrWhiteSpace(Module.Arguments))
          processInfo.Arguments = Module.Arguments;

        var proc = Process.Start(processInfo);
        if (proc == null)
          return RunResultType.Failure;

        // Without WaitForExit the step succeeds as soon as the process starts, whatever its later
        // exit code.
        if (!Module.WaitForExit)
          return RunResultType.Success;                

        proc.EnableRaisingEvents = true;
        try
        {
          // Polls every 100 ms so cancellation is noticed while the process runs; the loop ends on
          // exit or once IsCancelled turns true.
          while (!IsCancelled && !proc.HasExited)
          {
            System.Threading.Thread.Sleep(100);
          }

          // A nonzero exit after a normal finish becomes an exception rather than a Failure
          // result, e.g. exit code 3 throws "Error code = 3".
          if (!IsCancelled && proc.HasExited && proc.ExitCode != noErrorCode)
            throw new Exception(string.Format("Error code = {0}", proc.ExitCode));

          if (IsCancelled && !proc.HasExited)
          {
            // kill the process if the user really wants the cancel behavior
            proc.Kill();
            return RunResultType.Cancelled;
          }

          // Reached when the process exited with code 0, or when cancellation came after the
          // process had already exited.
          return RunResultType.Success;
        }
        finally
        {
          // Releases the process handle on every waiting path, including the thrown error.
          proc.Dispose();
        }
      }
      return RunResultType.Failure;
    }
    #endregion
  }

  /// <summary>
  /// Settings for one external program step; every setter goes through SetField, and UndoChanges
  /// restores all four from the saved state.
  /// </summary>
  [Serializable]
  public class ExternalExecutableModule : WorkflowModuleBase<ExternalExecutableModule>
  {
    private string _arguments;
    private string _fileName;
    private bool _showWindow;
    private bool _waitForExit;

    /// <summary>
    /// Defaults give no file, no arguments, a visible window and waiting for exit, so a new step
    /// blocks the workflow until the program ends.
    /// </summary>
    public ExternalExecutableModule()
    {
      WorkflowItemType = AppConstants.GraphicalWorkflow.WorkflowLayoutItemType.ExternalApp;
      Name = "External App";
      FileName = string.Empty;
      Arguments = string.Empty;
      ShowWindow = true; // if window is hidden, that means IP will give the user the illusion that its locked until this app finishes
      WaitForExit = true;
    }

    public string FileName
    {
      get { return _fileName; }
      set { SetField(ref _fileName, value, () => FileName); }
    }

    public string Arguments
    {
      get { return _arguments; }
      set { SetField(ref _arguments, value, () => Arguments); }
    }


    public bool WaitForExit
    {
      get { return _waitForExit; }
      set { SetField(ref _waitForExit, value, () => WaitForExit); }
    }

    public bool ShowWindow
    {
      get { return _showWindow; }
      set { SetField(ref _showWindow, value, () => ShowWindow); }
    }

   
    #region Overrides of ModelBase

    protected override void UndoChanges()
    {
      base.UndoChanges();
      var state = GetSavedState();
      FileName = state.FileName;
      Arguments = state.Arguments;
      ShowWindow = state.ShowWindow;
      WaitForExit = state.WaitForExit;
    }

    /// <summary>
    /// Only the ShowWindow column gets a warning, raised when waiting for exit with the window
    /// hidden; for that column any base error is replaced, by an empty string when the combination
    /// is acceptable.
    /// </summary>
    protected override string GetDataError(string columnName)
    {
      var error = base.GetDataError(columnName);
      if (columnName == MemberHelper.GetPropertyName<ExternalExecutableModule>(x => x.ShowWindow))
        error = WaitForExit && !ShowWindow
                  ? "IP will be locked while it waits for the app to finish.  With the window hidden, unless it stops by itself, the app can only be stopped with Task Manager."
                  : string.Empty;
      return error;
    }

    #endregion

    #region Overrides of IWorkflowModule

    /// <summary>
    /// Stores the four settings under their property names; SetProperties reads the same names
    /// back, so both lists must change together.
    /// </summary>
    public override IPropertyBag GetProperties()
    {
      var propertyBag = base.GetProperties();
      propertyBag.Add(MemberHelper.GetPropertyName<ExternalExecutableModule>(x => x.FileName), FileName);
      propertyBag.Add(MemberHelper.GetPropertyName<ExternalExecutableModule>(x => x.Arguments), Arguments);
      propertyBag.Add(MemberHelper.GetPropertyName<ExternalExecutableModule>(x => x.ShowWindow), ShowWindow);
      propertyBag.Add(MemberHelper.GetPropertyName<ExternalExecutableModule>(x => x.WaitForExit), WaitForExit);
      return propertyBag;
    }

    public override void SetProperties(IPropertyBag properties)
    {
      base.SetProperties(properties);
      SetPropertyFromDictionary(this, x => x.FileName, properties);
      SetPropertyFromDictionary(this, x => x.Arguments, properties);
      SetPropertyFromDictionary(this, x => x.ShowWindow, properties);
      SetPropertyFromDictionary(this, x => x.WaitForExit, properties);
    }

    public bool VerifyFileName()
    {
      return ExecutableExists(FileName);
    }

    #endregion

    #region Static Methods

    /// <summary>
    /// True when GetExecutableFilePath finds a path; a null or blank name counts as missing.
    /// </summary>
    public static bool ExecutableExists(string fileName)
    {
      return ( !string.IsNullOrWhiteSpace( GetExecutableFilePath( fileName ) ) );
    }

    /// <summary>
    /// Returns null for a blank name or when nothing is found. A name that exists as given after
    /// %VAR% expansion, absolute or relative to the current directory, is returned as is; because
    /// Path.Combine returns a rooted second argument unchanged, the folder searches only help
    /// relative names.
    /// </summary>
    public static string GetExecutableFilePath(string fileName)
    {
      if (string.IsNullOrWhiteSpace(fileName))
        return ( null );

      fileName = Environment.ExpandEnvironmentVariables(fileName);
      if (File.Exists(fileName))
        return ( fileName );

      // PATH is an environment variable (typically used to specify the folders where the system should look for executables)
      // which contains a list of paths separated by ';'
      var paths = Environment.GetEnvironmentVariable("PATH");
      if (paths != null)
      {
        // Split keeps empty entries, e.g. "C:\bin;;D:\tools" yields an empty middle entry, and
        // combining an empty folder gives the bare file name again.
        var systemFolders = paths.Split(';');
        foreach (var folder in systemFolders)
        {
          // Sometimes this PATH contains empty or invalidly formed entries which will cause
          // File.Exists to crash. So check for invalid folders before trying to look in them.
          // Do not check for the existence of the path itself though, because empty path entries
          // should be allowed (in some cases).
          if (folder.IndexOfAny(Path.GetInvalidPathChars()) > -1)
            continue;
          var combinedFolderPath = Path.Combine(folder, fileName);
          if (File.Exists(combinedFolderPath))
            return ( combinedFolderPath );
        }
      }

      // Last resort: the first corporate folder containing the file wins, and FirstOrDefault gives
      // null when none does.
      var folders = IPCorporateFolderManager.Instance.GetFolderList("*.*");
      return ( ( from folder in folders select Path.Combine(folder.DirectoryInfo.FullName, fileName) ).FirstOrDefault(File.Exists) );
    }
    #endregion
  }
}
