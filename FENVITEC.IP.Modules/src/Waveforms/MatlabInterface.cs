/*
 * Wraps an MCRIntf instance so the waveform module can run named MATLAB routines against the
 * database's active well. The constructor reads that well and shares it with a new IPHelper and
 * the Plotter singleton. Initialize must succeed before any other method is called, because each
 * wrapper calls ExecuteMethod on the MCRIntf field, which stays null until then. Every wrapper
 * passes a routine name plus parallel arrays of parameter names, type names ("MWObjectArray" for
 * object arguments) and values, then discards the result. CleanUp and Dispose are separate steps:
 * Dispose releases the MCRIntf without running the MATLAB CleanUp routine.
 */
using System;
using System.Windows.Forms;

using FENVITEC.IP.Modules.Waveforms.Classes;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;

using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.Waveforms
{
    /// <summary>
    /// Interface class to make interacting with the MATLAB waveform code easier.
    /// </summary>
    public class MatlabInterface : IDisposable
    {
        /// <summary>
        /// Set once in the constructor and cleared in Dispose(true).
        /// </summary>
        private FENVITEC.IP.API.IWell _activeWell = null;
        private MCRIntf _matlabWaveformInterface = null;
        private Session _activeSession = null;
        private IPHelper _helper = null;
        private string _curveMode = String.Empty; //Indicates the portion of the logs currently processed in case the user changes the active well's display or selection settings.

        /// <summary>
        /// Passed unchanged to the MCRIntf constructor in Initialize.
        /// </summary>
        private bool _noUI;

        private Tools.TemplateManager _templateManager = new Tools.TemplateManager(); //Manage all the templates

        #region Constructor
        public MatlabInterface(bool noUI)
        {
            _noUI = noUI;

            //Get the active well
            FenleVexAPI api = new FenleVexAPI();
            IDatabase db = api.GetService<IDatabaseFactory>().GetConnectedDatabase();
           _activeWell = db.ActiveWell;

            _helper = new IPHelper() { Well = _activeWell};
            // The Plotter singleton gets the same well as the helper, so later plotting works on
            // the well the session was created for.
            Plotter.Instance.Well = _activeWell;

            MLLogging.Enabled = true;
            // Name is read directly, so a connected database with an active well is needed before
            // construction.
            MLLogging.Log("Active Well: "+_activeWell.Name);
        }

        #endregion

        #region Virtual Method Overrides

        /// <summary>
        /// Calls Dispose(false), which releases nothing, so the MCRIntf is freed only through an
        /// explicit Dispose.
        /// </summary>
        ~MatlabInterface()
        {
            Dispose(false);
        }

        #endregion

        #region Methods

        public bool Initialize()
        {
            // A null path is passed through to MCRIntf.
            return Initialize(null);
        }

        /// <summary>
        /// Initializes the FenleVex/MATLAB interface
        /// </summary>
        /// <returns>True if successfully initialized</returns>
        public bool Initialize(string alternativeDLLPath)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Repeated calls reuse the existing instance. If the first attempt left
                // Initialized false, later calls return that same false without building a new
                // MCRIntf.
                if (_matlabWaveformInterface == null)
                {
                    _matlabWaveformInterface = new MCRIntf(_noUI, alternativeDLLPath);
                    if (_matlabWaveformInterface.Initialized)
                    {
                        // OnInitialize runs only after a successful start, so the MATLAB side
                        // receives the helper exactly once.
                        OnInitialize();
                    }
                }
            }
            finally
            {
                // The cursor is restored even if the MCRIntf constructor throws; the exception
                // then propagates and the return below is not reached.
                Cursor.Current = Cursors.Default;
            }

            return _matlabWaveformInterface.Initialized;
        }

        private void OnInitialize()
        {
            // IsCompiled is set before the helper is handed over, so the MATLAB OnInitialize
            // routine can read it.
            _helper.IsCompiled = _matlabWaveformInterface.IsMCR;

            object result;
            _matlabWaveformInterface.ExecuteMethod("OnInitialize", new string[] { "helper" }, new string[] { "MWObjectArray" }, new object[] { _helper }, out result);
        }

        public void DisplayParametersWindow()
        {
            object result;
            _matlabWaveformInterface.ExecuteMethod("DisplayParametersWindow", new string[] { }, new string[] { }, new object[] {  }, out result);
        }

        /// <summary>
        /// Passes the session typed as IWaveformSession to the MATLAB "OnProcessParameters"
        /// routine.
        /// </summary>
        public void ProcessParameters(Session session)
        {
            object result;
            IWaveformSession waveformSession = session;
            _matlabWaveformInterface.ExecuteMethod("OnProcessParameters", new string[] {"session"}, new string[] { "MWObjectArray" }, new object[] { waveformSession }, out result);
        }

        /// <summary>
        /// Clean up the waveform session after approval
        /// </summary>
        /// <param name="session"></param>
        public void Final(Session session)
        {
            object result;
            IWaveformSession waveformSession = session;
            _matlabWaveformInterface.ExecuteMethod("Final", new string[] { "session" }, new string[] { "MWObjectArray" }, new object[] { waveformSession }, out result);
        }

        /// <summary>
        /// Write the fast and slow DT waves after approval
        /// </summary>
        /// <param name="session"></param>
        public void CreateFastSlowWaves(Session session)
        {
            object result;
            IWaveformSession waveformSession = session;
            _matlabWaveformInterface.ExecuteMethod("WriteFastSlowWaves", new string[] { "session" }, new string[] { "MWObjectArray" }, new object[] { waveformSession }, out result);
        }

        /// <summary>
        /// Passes the session to the MATLAB "OnExperimental" routine; nothing else in this class
        /// depends on that routine.
        /// </summary>
        public void Experimental(Session session)
        {
            object result;
            IWaveformSession waveformSession = session;
            _matlabWaveformInterface.ExecuteMethod("OnExperimental", new string[] { "session" }, new string[] { "MWObjectArray" }, new object[] { waveformSession }, out result);
        }

        /// <summary>
        /// Runs "OnDeletePreviews" with no arguments, so it acts only on state held on the MATLAB
        /// side.
        /// </summary>
        public void DeletePreviews()
        {
            object result;
            _matlabWaveformInterface.ExecuteMethod("OnDeletePreviews", new string[] { }, new string[] { }, new object[] {  }, out result);
        }

        #endregion

        #region Properties
        
        public MCRIntf MCRInterface
        {
            get
            {
                return _matlabWaveformInterface;
            }
        }

        public Tools.TemplateManager TemplateManager
        {
            get
            {
                return _templateManager;
            }
        }

        public IWell ActiveWell
        {
            get
            {
                return _activeWell;
            }
        }

        /// <summary>
        /// Only stored and returned here; callers set and read it to track which part of the logs
        /// is being processed.
        /// </summary>
        public string CurveMode
        {
            get
            {
                return _curveMode;
            }
            set
            {
                _curveMode = value;
            }
        }

        /// <summary>
        /// Held for callers; no method in this class reads it.
        /// </summary>
        public Session ActiveSession
        {
            get
            {
                return _activeSession;
            }
            set
            {
                _activeSession = value;
            }
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Needs an initialized interface and a live MCRIntf, so call it before Dispose, which
        /// nulls the field.
        /// </summary>
        public void CleanUp()
        {

            object result;
            _matlabWaveformInterface.ExecuteMethod("CleanUp", new string[] { }, new string[] { }, new object[] { }, out result);
        }

        /// <summary>
        /// Clean up the MCR instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only the disposing path does any work. The null check followed by nulling the field
        /// makes a second Dispose call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release our instance of the matlab dll
                if (_matlabWaveformInterface != null)
                {
                    _matlabWaveformInterface.Dispose();
                }
                _matlabWaveformInterface = null;

                //Null out the active well
                _activeWell = null;
            }
        }
        #endregion
    }
}
