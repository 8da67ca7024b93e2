/*
 * Serves as the host-facing user-program entry for acoustic waveform processing. The host first
 * passes a proxy through SetupIPProxy, then curve numbers, parameters and zone bounds through
 * SetupParameters, and then calls Run; ResetZoneParameters later replaces only the per-zone
 * values. Run leads to UserCode, which uses a static flag to allow one waveform window per
 * process, hands the active log plot to the Plotter, initializes the MATLAB interface and opens a
 * single session window. When the session control reports a change, the interface adopts that
 * control's session, and a session built from the "generic" template replaces a null one.
 * CurveSetAttributeData reads and writes attributes kept on a curve set's depth curve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FENVITEC.IP.UserProgDotNetInterface;
using IPWinFormHost;
using Borland.Vcl;
using FENVITEC.IP.Modules.Waveforms.Controls;
using FENVITEC.IP.Modules.Waveforms;
using FENVITEC.IP.API;
using FENVITEC.IP.Modules.Waveforms.Classes;

[Serializable()]
public partial class IPLink : IUserProgram
{
    private const int FIRST_AVAILABLE_LOG_RUN = -1;
    private const int LAST_AVAILABLE_LOG_RUN = -2;

    /// <summary>
    /// Host proxy set by SetupIPProxy; GetRunningWell, SetZone, Depth and the well and log
    /// attribute helpers all go through it, so SetupIPProxy has to run before any of them.
    /// </summary>
    private IIntPet IPProxy;
    private List<int> inputCurves;
    private List<int> outputCurves;
    private List<float> inputParameters;
    private List<string> textInputParameters;
    private List<bool> flagInputParameters;
    private List<int> inArrayX;
    private List<int> inArrayY;
    private List<int> outArrayX;
    private List<int> outArrayY;
    private List<int> parCnIn;
    private int topIndex;
    private int bottomIndex;
    private int totalZones;
    private int zoneNumber;
    private TWinFormHost _sessionFormHost;
    private ctlSession _sessionControl;
    private MatlabInterface _matlabInterface;
    /// <summary>
    /// Static, so the guard in UserCode holds across every IPLink instance in the process, not just
    /// this one.
    /// </summary>
    private static bool _isAWPRunningAlready;

    /// <summary>
    /// The host's "DisplayWellNumber" text picks the well: a negative number is negated and matched
    /// against IndexNumber, and any other number is matched against DatabaseNumber. For example,
    /// "-3" selects the first well with IndexNumber 3, and "12" selects the one with DatabaseNumber
    /// 12. int.Parse throws on text that is not a number, and First throws when no well matches.
    /// </summary>
    private IWell GetRunningWell()
    {
        var wellDBNumberString = IPProxy.GetWellText("DisplayWellNumber");
        var wellDBNumber = int.Parse(wellDBNumberString);
        var dbFactory = new FenleVexAPI().GetService<IDatabaseFactory>();

        IWell currentWell = null;
        if (wellDBNumber < 0)
        {
            currentWell = dbFactory.GetConnectedDatabase().Wells.First(well => well.IndexNumber == -wellDBNumber);
        }
        else
        {
            currentWell = dbFactory.GetConnectedDatabase().Wells.First(well => well.DatabaseNumber == wellDBNumber);
        }
        return currentWell;
    }

    #region IUserProgram Members

    /// <summary>
    /// Each array is copied into a new List, so later changes to the caller's arrays do not reach
    /// the stored values; a null array makes the List constructor throw.
    /// </summary>
    public void SetupParameters(int[] CnIn,
                                int[] CnOut,
                                float[] ParIn,
                                string[] TxtParIn,
                                bool[] FlagIn,
                                int StIndex,
                                int SpIndex,
                                int ZoneNum,
                                int TotZones,
                                int[] AXIn,
                                int[] AYIn,
                                int[] AXOut,
                                int[] AYOut,
                                int[] ParamCrvIn)
    {
        inputCurves = new List<int>(CnIn);
        outputCurves = new List<int>(CnOut);
        inputParameters = new List<float>(ParIn);
        textInputParameters = new List<string>(TxtParIn);
        flagInputParameters = new List<bool>(FlagIn);
        topIndex = StIndex;
        bottomIndex = SpIndex;
        totalZones = TotZones;
        zoneNumber = ZoneNum;
        inArrayX = new List<int>(AXIn);
        inArrayY = new List<int>(AYIn);
        outArrayX = new List<int>(AXOut);
        outArrayY = new List<int>(AYOut);
        parCnIn = new List<int>(ParamCrvIn);
    }

    /// <summary>
    /// Replaces only the per-zone values. The curve lists, the array X/Y sizes and totalZones set
    /// by SetupParameters stay as they were.
    /// </summary>
    public void ResetZoneParameters(
                                float[] ParIn,
                                string[] TxtParIn,
                                bool[] FlagIn,
                                int[] ParamCrvIn,
                                int StIndex,
                                int SpIndex,
                                int ZoneNum)
    {
        inputParameters = new List<float>(ParIn);
        textInputParameters = new List<string>(TxtParIn);
        flagInputParameters = new List<bool>(FlagIn);
        parCnIn = new List<int>(ParamCrvIn);
        topIndex = StIndex;
        bottomIndex = SpIndex;
        zoneNumber = ZoneNum;
    }


    public void SetupIPProxy(IIntPet ip)
    {
        IPProxy = ip;
    }

    public void Run()
    {
        UserCode();
    }

    #endregion

    /// <summary>
    /// Returns the start index passed in as StIndex, not a depth value; Depth(index) turns an index
    /// into a depth.
    /// </summary>
    private int TopDepth
    {
        get { return topIndex; }
    }

    private int BottomDepth
    {
        get { return bottomIndex; }
    }

    private int TotalZones
    {
        get { return totalZones; }
    }

    private int ZoneNumber
    {
        get { return zoneNumber; }
    }

    public void SetZone(int zoneNum)
    {
        IPProxy.SetZone(zoneNum);
    }

    private string Well_Name
    {
        get { return Read_Well_Attribute("WellName"); }
    }

    private string Well_Company
    {
        get { return Read_Well_Attribute("Company"); }
    }

    private string Well_Field
    {
        get { return Read_Well_Attribute("Field"); }
    }

    // Return Well-level tag = attributeName
    private string Read_Well_Attribute(string attributeName)
    {
        return IPProxy.GetWellText(attributeName);
    }

    // write a Well-level tag = attributeName with value value
    private void Write_Well_Attribute(string attributeName, string value)
    {
        IPProxy.SetWellText(attributeName, value);
    }

    // Return Log-level tag = attributeName
    private string Read_Log_Attribute(string attributeName, int logRunNum)
    {
        return IPProxy.GetLogText(attributeName, logRunNum);
    }

    // write a Log-level tag with value value
    private void Write_Log_Attribute(string attributeName, string value, int logRunNum)
    {
        IPProxy.SetLogText(attributeName, value, logRunNum);
    }

    /// <summary>
    /// Reads curve number 1 at the given index.
    /// </summary>
    private float Depth(int index)
    {
        return IPProxy.GetCurveData(1, index);
    }

    #region "User Code"

    /// <summary>
    /// Keeps named attributes on the depth curve of a curve set found by display name. A null well,
    /// an unmatched name or a set without a depth curve makes SetDataValue do nothing, GetDataValue
    /// return an empty string and GetDataValuesAll return an empty list.
    /// </summary>
    public class CurveSetAttributeData
    {
        public CurveSetAttributeData()
        {
        }

        public static void SetDataValue(IWell currentWell, string curveSetName, string attrName, string attrValue)
        {
            CurveSetAttributeData dataValue = new CurveSetAttributeData();
            dataValue.SetValue(currentWell, curveSetName, attrName, attrValue);
        }

        public static string GetDataValue(IWell currentWell, string curveSetName, string attrName)
        {
            string value = string.Empty;
            CurveSetAttributeData dataValue = new CurveSetAttributeData();
            value = dataValue.GetValue(currentWell, curveSetName, attrName);
            return value;
        }

        /// <summary>
        /// Copies each attribute's name and value into pairs, keeping the depth curve's attribute
        /// order.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetDataValuesAll(IWell currentWell, string curveSetName)
        {
            List<KeyValuePair<string, string>> dataValues = new List<KeyValuePair<string, string>>();
            CurveSetAttributeData dataValue = new CurveSetAttributeData();
            List<ICurveAttribute> values = dataValue.GetValuesAll(currentWell, curveSetName);
            KeyValuePair<string, string> attvalue;
            foreach (var att in values)
            {
                attvalue = new KeyValuePair<string, string>(att.Name, att.Value);
                dataValues.Add(attvalue);
            }
            return dataValues;
        }

        private void SetValue(IWell well, string curveSetName, string attrName, string attrValue)
        {
            ICurveSet curveSet = GetCurveSet(well, curveSetName);
            if (curveSet != null)
            {
                ICurve depthCurve = curveSet.DepthCurve;
                if (depthCurve != null)
                {
                    depthCurve.Attribute[attrName] = attrValue;
                }

            }

        }

        private string GetValue(IWell well, string curveSetName, string attrName)
        {
            string value = string.Empty;
            ICurveSet curveSet = GetCurveSet(well, curveSetName);
            if (curveSet != null)
            {
                ICurve depthCurve = curveSet.DepthCurve;
                if (depthCurve != null)
                {
                    value = depthCurve.Attribute[attrName];
                }

            }
            return value;
        }

        private List<ICurveAttribute> GetValuesAll(IWell well, string curveSetName)
        {
            List<ICurveAttribute> values = new List<ICurveAttribute>();
            ICurveSet curveSet = GetCurveSet(well, curveSetName);
            if (curveSet != null)
            {
                ICurve depthCurve = curveSet.DepthCurve;
                if (depthCurve != null)
                {
                    foreach (var att in depthCurve.Attributes)
                    {
                        values.Add(att);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Returns the first set whose DisplayName equals curveSetName under ordinal,
        /// case-sensitive string comparison.
        /// </summary>
        private ICurveSet GetCurveSet(IWell currentWell, string curveSetName)
        {
            if (currentWell != null)
            {
                foreach (ICurveSet curveSet in currentWell.CurveSets)
                {
                    if (curveSet.DisplayName == curveSetName)
                    {
                        return curveSet;
                    }
                }
            }
            return null;
        }
    }

    public void UserCode()
    {
        // The flag is set before any window is built, so a second call, even from another IPLink
        // instance, shows the warning and returns.
        if (_isAWPRunningAlready)
        {
            MessageBox.Show("Only one instance of Acoustic Waveforms may be run at a time.", "Acoustic Waveforms", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        else
        {
            _isAWPRunningAlready = true;
        }

        FENVITEC.IP.API.UI.LogPlot.IPlot ipLogPlot = null;
		var api = new FenleVexAPI();
		// A failure to get the plot factory or its active plot is swallowed, and ipLogPlot then
		// stays null when it is passed to the Plotter.
		try
		{
			ipLogPlot = api.GetService<FENVITEC.IP.API.UI.LogPlot.IPlotFactory>().ActivePlot;
		}
		catch
		{
		}

        _matlabInterface = new MatlabInterface(false);
        // Pass ActivePlot to Plotter class
        Plotter.Instance.AddAndActivatePlot(ipLogPlot, Plotter.PlotType.Basic);
        _matlabInterface.Initialize();
        // After Initialize, any active session has its FileName cleared.
        if(_matlabInterface.ActiveSession != null)
        {
            _matlabInterface.ActiveSession.FileName = "";
        }
        ShowSession();
    }

    /// <summary>
    /// Callback handed to ctlSession: the interface adopts the control's session, and init then
    /// builds a generic-template session if that session is null.
    /// </summary>
    private void notifyChanges()
    {
        _matlabInterface.ActiveSession = _sessionControl.ActiveSession;
        init();
    }

    /// <summary>
    /// Only acts when there is no active session. It takes the first template whose lower-cased
    /// name is "generic", runs CurveSmarts on a tool built from it for the active well, and wraps
    /// that tool in a new Session. With no such template, ActiveSession stays null.
    /// </summary>
    private void init()
    {
        if (_matlabInterface.ActiveSession == null)
        {
            foreach (var template in _matlabInterface.TemplateManager.Templates)
            {
                if (template.Name.ToLower() == "generic")
                {
                    var tool = new FENVITEC.IP.Modules.Waveforms.Tools.DefinedTool(template, _matlabInterface.ActiveWell);
                    ctlSession.CurveSmarts(tool, _matlabInterface.ActiveWell);
                    _matlabInterface.ActiveSession = new FENVITEC.IP.Modules.Waveforms.WaveformSession.Session(tool, _matlabInterface.ActiveWell);
                    break;
                }
            }
        }
    }

    private void ShowSession()
    {

        // The host form and control are built only once; later calls skip this block and only show
        // and focus the existing window.
        if (_sessionFormHost == null)
        {
            Borland.Vcl.TForm app = Borland.Vcl.Units.Forms.Application.MainForm;
            _sessionFormHost = new TWinFormHost(app);
            _sessionFormHost.OnClose += new Borland.Vcl.TCloseEvent(SessionFormHostClose);
            // Runs before the control is built, so the control receives the generic session when
            // no session existed.
            init();
            _sessionControl = new ctlSession(_sessionFormHost, _matlabInterface, _matlabInterface.ActiveSession, new NotifyChanges(notifyChanges));
            _sessionFormHost.ImpPanel1.Panel.Controls.Add(_sessionControl);

            _sessionFormHost.BorderStyle = Borland.Vcl.TFormBorderStyle.bsSingle;
            _sessionFormHost.FormStyle = Borland.Vcl.TFormStyle.fsMDIChild;

            _sessionFormHost.BorderIcons = Borland.Vcl.TBorderIcons.biSystemMenu | Borland.Vcl.TBorderIcons.biMinimize;

            // The client area is sized to the control's own size before the control is docked to
            // fill it.
            _sessionFormHost.ClientWidth = _sessionControl.Width;
            _sessionFormHost.ClientHeight = _sessionControl.Height;
            if (_matlabInterface != null && _matlabInterface.ActiveSession != null && _matlabInterface.ActiveSession.Well != null)
            {
                _sessionFormHost.Caption = "Waveform Processing - " + _matlabInterface.ActiveSession.Well.Identity.ExtendedPwi;
            }
            else
            {
                _sessionFormHost.Caption = "Waveform Processing";
            }
            _sessionControl.Dock = DockStyle.Fill;

        }


        _sessionFormHost.Show();
        _sessionFormHost.SetFocus();
        _sessionControl.Focus();
    }

    #endregion
}
