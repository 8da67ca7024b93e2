/*
* MATLAB Compiler: 4.18 (R2014a)
* Date: Sun Aug 19 19:27:06 2018
* Arguments: "-B" "macro_default" "-W" "dotnet:MLWaveformInterface,Events_Edit,4.0,private" "-T" "link:lib"
* "-v" "class{IPEvents:MLEventPlotterINterface\CEventWaveform.m,MLEventPlotterINterface\CParametersTable.m,MLEventPlotterINterface\CSimpleGraph.m,MLEventPlotterINterface\CBoxElementContainer.m,MLEventPlotterINterface\CElementContainer.m,MLEventPlotterINterface\CElementRectangle.m,MLEventPlotterINterface\CMultiInstanceModule.m,MLEventPlotterINterface\CReduceGraph.m,MLEventPlotterINterface\C_Helper.m,MLEventPlotterINterface\IElement.m,MLEventPlotterINterface\IPEvents.m,MLEventPlotterINterface\ISimpleModule.m,MLEventPlotterINterface\SContainer.m,MLEventPlotterINterface\SContainerS.m,MLEventPlotterINterface\SContainerSneg.m,MLEventPlotterINterface\SElementsLimits.m,MLEventPlotterINterface\Session.m,MLEventPlotterINterface\SInputElement.m,MLEventPlotterINterface\SObjectInfo.m,MLEventPlotterINterface\SOutputElement.m,MLEventPlotterINterface\STextProperties.m,MLEventPlotterINterface\userPreferences.m,MLEventPlotterINterface\Events_Edit.m}"
*/

using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
using System;
using System.Reflection;
using System.IO;

#if SHARED
[assembly: System.Reflection.AssemblyKeyFile(@"")]
#endif
namespace MLWaveformInterface
{

  /// <summary>
  /// The IPEvents class provides a CLS compliant Interface to the M-functions
  /// contained in the files:
  /// <newpara>
  /// MLEventPlotterINterface\CEventWaveform.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\CParametersTable.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\CSimpleGraph.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\CBoxElementContainer.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\CElementContainer.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\CElementRectangle.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\CMultiInstanceModule.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\CReduceGraph.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\C_Helper.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\IElement.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\IPEvents.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\ISimpleModule.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\SContainer.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\SContainerS.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\SContainerSneg.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\SElementsLimits.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\Session.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\SInputElement.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\SObjectInfo.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\SOutputElement.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\STextProperties.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\userPreferences.m
  /// </newpara>
  /// <newpara>
  /// MLEventPlotterINterface\Events_Edit.m
  /// </newpara>
  /// deployprint.m
  /// printdlg.m
  /// </summary>
  /// <remarks>
  /// @Version 4.0
  /// </remarks>
  public class IPEvents : IDisposable
  {
    #region Constructors

    /// <summary internal= "true">
    /// The static constructor instantiates and initializes the MATLAB Compiler Runtime
    /// instance.
    /// </summary>
    static IPEvents()
    {
      if (MWMCR.MCRAppInitialized)
      {
        try
        {
          Assembly assembly= Assembly.GetExecutingAssembly();

          string ctfFilePath= assembly.Location;

          int lastDelimiter= ctfFilePath.LastIndexOf(Path.DirectorySeparatorChar);

          ctfFilePath= ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));

          string ctfFileName = "MLWaveformInterface.ctf";

          Stream embeddedCtfStream = null;

          String [] resourceStrings = assembly.GetManifestResourceNames();

          foreach (String name in resourceStrings)
          {
            if (name.Contains(ctfFileName))
            {
              embeddedCtfStream = assembly.GetManifestResourceStream(name);
              break;
            }
          }
          mcr= new MWMCR("",
                         ctfFilePath, embeddedCtfStream, true);
        }
        catch (Exception ex)
        {
          ex_ = new Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else
      {
        ex_ = new ApplicationException("MWArray assembly could not be initialized");
      }
    }


    /// <summary>
    /// Constructs a new instance of the IPEvents class.
    /// </summary>
    public IPEvents()
    {
      if (ex_ != null)
      {
        throw ex_;
      }
    }


    #endregion Constructors

    #region Finalize

    /// <summary internal= "true">
    /// Class destructor called by the CLR garbage collector.
    /// </summary>
    ~IPEvents()
    {
      Dispose(false);
    }


    /// <summary>
    /// Frees the native resources associated with this object
    /// </summary>
    public void Dispose()
    {
      Dispose(true);

      GC.SuppressFinalize(this);
    }


    /// <summary internal= "true">
    /// Internal dispose function
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposed)
      {
        disposed= true;
      }
    }


    #endregion Finalize

    #region Methods

    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the
    /// CleanUp M-function.
    /// </summary>
    ///
    /// <remarks>
    /// <para>MATLAB Source for CleanUp can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\CEventWaveform.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void CleanUp()
    {
      mcr.EvaluateFunction(0, "CleanUp");
    }


    /// <summary>
    /// Provides the standard 0-input interface to the CleanUp M-function.
    /// </summary>
    /// <remarks>MATLAB Source for CleanUp can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\CEventWaveform.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] CleanUp(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "CleanUp");
    }

    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the
    /// Final M-function.
    /// </summary>
    ///
    /// <remarks>
    /// <para>MATLAB Source for Final can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void Final()
    {
      mcr.EvaluateFunction(0, "Final");
    }
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the
    /// Final M-function.
    /// </summary>
    ///
    /// <param name="session">Input argument #1</param>
    /// <remarks>
    /// <para>MATLAB Source for Final can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void Final(MWArray session)
    {
      mcr.EvaluateFunction(0, "Final", session);
    }
    /// <summary>
    /// Provides a single output, 2-input MWArrayinterface to the
    /// Final M-function.
    /// </summary>
    ///
    /// <param name="session">Input argument #1</param>
    /// <param name="selectedRectangle">Input argument #2</param>
    /// <remarks>
    /// <para>MATLAB Source for Final can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void Final(MWArray session, MWArray selectedRectangle)
    {
      mcr.EvaluateFunction(0, "Final", session, selectedRectangle);
    }
    /// <summary>
    /// Provides a single output, 3-input MWArrayinterface to the
    /// Final M-function.
    /// </summary>
    ///
    /// <param name="session">Input argument #1</param>
    /// <param name="selectedRectangle">Input argument #2</param>
    /// <param name="processToEnd">Input argument #3</param>
    /// <remarks>
    /// <para>MATLAB Source for Final can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void Final(MWArray session, 
                      MWArray selectedRectangle, 
                      MWArray processToEnd)
    {
      mcr.EvaluateFunction(0, "Final", session, selectedRectangle, processToEnd);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the Final M-function.
    /// </summary>
    /// <remarks>MATLAB Source for Final can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] Final(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "Final");
    }
    /// <summary>
    /// Provides the standard 1-input interface to the Final M-function.
    /// </summary>
    /// <param name="session">Input argument #1</param>
    /// <remarks>MATLAB Source for Final can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] Final(int numArgsOut, MWArray session)
    {
      return mcr.EvaluateFunction(numArgsOut, "Final", session);
    }
    /// <summary>
    /// Provides the standard 2-input interface to the Final M-function.
    /// </summary>
    /// <param name="session">Input argument #1</param>
    /// <param name="selectedRectangle">Input argument #2</param>
    /// <remarks>MATLAB Source for Final can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] Final(int numArgsOut, MWArray session, MWArray selectedRectangle)
    {
      return mcr.EvaluateFunction(numArgsOut, "Final", session, selectedRectangle);
    }
    /// <summary>
    /// Provides the standard 3-input interface to the Final M-function.
    /// </summary>
    /// <param name="session">Input argument #1</param>
    /// <param name="selectedRectangle">Input argument #2</param>
    /// <param name="processToEnd">Input argument #3</param>
    /// <remarks>MATLAB Source for Final can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] Final(int numArgsOut, MWArray session, MWArray selectedRectangle, 
                           MWArray processToEnd)
    {
      return mcr.EvaluateFunction(numArgsOut, "Final", session, selectedRectangle, 
                                  processToEnd);
    }

    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the
    /// OnDeletePreviews M-function.
    /// </summary>
    ///
    /// <remarks>
    /// <para>MATLAB Source for OnDeletePreviews can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\userPreferences.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void OnDeletePreviews()
    {
      mcr.EvaluateFunction(0, "OnDeletePreviews");
    }


    /// <summary>
    /// Provides the standard 0-input interface to the OnDeletePreviews M-function.
    /// </summary>
    /// <remarks>MATLAB Source for OnDeletePreviews can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\userPreferences.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] OnDeletePreviews(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "OnDeletePreviews");
    }

    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the
    /// OnInitialize M-function.
    /// </summary>
    ///
    /// <remarks>
    /// <para>MATLAB Source for OnInitialize can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void OnInitialize()
    {
      mcr.EvaluateFunction(0, "OnInitialize");
    }
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the
    /// OnInitialize M-function.
    /// </summary>
    ///
    /// <param name="helper">Input argument #1</param>
    /// <remarks>
    /// <para>MATLAB Source for OnInitialize can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void OnInitialize(MWArray helper)
    {
      mcr.EvaluateFunction(0, "OnInitialize", helper);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the OnInitialize M-function.
    /// </summary>
    /// <remarks>MATLAB Source for OnInitialize can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] OnInitialize(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "OnInitialize");
    }
    /// <summary>
    /// Provides the standard 1-input interface to the OnInitialize M-function.
    /// </summary>
    /// <param name="helper">Input argument #1</param>
    /// <remarks>MATLAB Source for OnInitialize can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] OnInitialize(int numArgsOut, MWArray helper)
    {
      return mcr.EvaluateFunction(numArgsOut, "OnInitialize", helper);
    }

    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the
    /// OnProcessParameters M-function.
    /// </summary>
    ///
    /// <remarks>
    /// <para>MATLAB Source for OnProcessParameters can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void OnProcessParameters()
    {
      mcr.EvaluateFunction(0, "OnProcessParameters");
    }
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the
    /// OnProcessParameters M-function.
    /// </summary>
    ///
    /// <param name="session">Input argument #1</param>
    /// <remarks>
    /// <para>MATLAB Source for OnProcessParameters can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void OnProcessParameters(MWArray session)
    {
      mcr.EvaluateFunction(0, "OnProcessParameters", session);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the OnProcessParameters M-function.
    /// </summary>
    /// <remarks>MATLAB Source for OnProcessParameters can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] OnProcessParameters(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "OnProcessParameters");
    }
    /// <summary>
    /// Provides the standard 1-input interface to the OnProcessParameters M-function.
    /// </summary>
    /// <param name="session">Input argument #1</param>
    /// <remarks>MATLAB Source for OnProcessParameters can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] OnProcessParameters(int numArgsOut, MWArray session)
    {
      return mcr.EvaluateFunction(numArgsOut, "OnProcessParameters", session);
    }

    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the
    /// OnRectangleSelected M-function.
    /// </summary>
    ///
    /// <remarks>
    /// <para>MATLAB Source for OnRectangleSelected can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void OnRectangleSelected()
    {
      mcr.EvaluateFunction(0, "OnRectangleSelected");
    }
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the
    /// OnRectangleSelected M-function.
    /// </summary>
    ///
    /// <param name="SelectedRectangle">Input argument #1</param>
    /// <remarks>
    /// <para>MATLAB Source for OnRectangleSelected can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void OnRectangleSelected(MWArray SelectedRectangle)
    {
      mcr.EvaluateFunction(0, "OnRectangleSelected", SelectedRectangle);
    }
    /// <summary>
    /// Provides a single output, 2-input MWArrayinterface to the
    /// OnRectangleSelected M-function.
    /// </summary>
    ///
    /// <param name="SelectedRectangle">Input argument #1</param>
    /// <param name="session">Input argument #2</param>
    /// <remarks>
    /// <para>MATLAB Source for OnRectangleSelected can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void OnRectangleSelected(MWArray SelectedRectangle, MWArray session)
    {
      mcr.EvaluateFunction(0, "OnRectangleSelected", SelectedRectangle, session);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the OnRectangleSelected M-function.
    /// </summary>
    /// <remarks>MATLAB Source for OnRectangleSelected can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] OnRectangleSelected(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "OnRectangleSelected");
    }
    /// <summary>
    /// Provides the standard 1-input interface to the OnRectangleSelected M-function.
    /// </summary>
    /// <param name="SelectedRectangle">Input argument #1</param>
    /// <remarks>MATLAB Source for OnRectangleSelected can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] OnRectangleSelected(int numArgsOut, MWArray SelectedRectangle)
    {
      return mcr.EvaluateFunction(numArgsOut, "OnRectangleSelected", SelectedRectangle);
    }
    /// <summary>
    /// Provides the standard 2-input interface to the OnRectangleSelected M-function.
    /// </summary>
    /// <param name="SelectedRectangle">Input argument #1</param>
    /// <param name="session">Input argument #2</param>
    /// <remarks>MATLAB Source for OnRectangleSelected can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] OnRectangleSelected(int numArgsOut, MWArray SelectedRectangle, 
                                         MWArray session)
    {
      return mcr.EvaluateFunction(numArgsOut, "OnRectangleSelected", SelectedRectangle, 
                                  session);
    }

    /// <summary>
    /// Provides a single output, 0-input MWArrayinterface to the
    /// WriteFastSlowWaves M-function.
    /// </summary>
    ///
    /// <remarks>
    /// <para>MATLAB Source for WriteFastSlowWaves can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void WriteFastSlowWaves()
    {
      mcr.EvaluateFunction(0, "WriteFastSlowWaves");
    }
    /// <summary>
    /// Provides a single output, 1-input MWArrayinterface to the
    /// WriteFastSlowWaves M-function.
    /// </summary>
    ///
    /// <param name="activeSession">Input argument #1</param>
    /// <remarks>
    /// <para>MATLAB Source for WriteFastSlowWaves can be found in file</para>
    /// <para><newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara></para>
    /// <para>deployprint.m</para>
    /// <para>printdlg.m</para>
    /// </remarks>
    ///
    public void WriteFastSlowWaves(MWArray activeSession)
    {
      mcr.EvaluateFunction(0, "WriteFastSlowWaves", activeSession);
    }

    /// <summary>
    /// Provides the standard 0-input interface to the WriteFastSlowWaves M-function.
    /// </summary>
    /// <remarks>MATLAB Source for WriteFastSlowWaves can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] WriteFastSlowWaves(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "WriteFastSlowWaves");
    }
    /// <summary>
    /// Provides the standard 1-input interface to the WriteFastSlowWaves M-function.
    /// </summary>
    /// <param name="activeSession">Input argument #1</param>
    /// <remarks>MATLAB Source for WriteFastSlowWaves can be found in file
    /// <newpara>
    /// MLEventPlotterINterface\C_Helper.m
    /// </newpara>
    /// deployprint.m
    /// printdlg.m
    /// </remarks>
    /// <returns>Array of MWArray output arguments.</returns>
    ///
    public MWArray[] WriteFastSlowWaves(int numArgsOut, MWArray activeSession)
    {
      return mcr.EvaluateFunction(numArgsOut, "WriteFastSlowWaves", activeSession);
    }


    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will not return until all the figure windows associated with this
    /// component have been closed.
    /// </summary>
    /// <remarks>
    /// An example of when this method is needed is:
    /// 1) Load a Matlab figure, which is associated with this component.
    /// 2) Wait for the user to interact with the Matlab figure, until they are done.
    /// 3) Analyze the data
    /// 4) Destroy the Matlab figure.
    /// 5) Return to the calling application
    /// 
    /// The design, implementation, and even the existence of this method may change
    /// in subsequent releases.
    /// </remarks>
    public void WaitForFiguresToDie()
    {
      mcr.WaitForFiguresToDie();
    }



    #endregion Methods

    #region Class Members

    private static MWMCR mcr= null;

    private static Exception ex_= null;

    private bool disposed= false;

    #endregion Class Members
  }
}
