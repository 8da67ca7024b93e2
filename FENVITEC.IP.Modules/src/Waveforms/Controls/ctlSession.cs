/*
 * A WinForms user control for editing and running a waveform-processing Session. It builds one tab
 * per mode parameter, plus an Anisotropy tab after the YX tab when possible and a final Output
 * Curves tab, and it copies on-screen values back into the session before any save, export, copy
 * or processing. Zone selection in ctlParametersCommon drives the data flow. DisplayZoneParameters
 * loads a zone's stored values into the session's working ModeParameters and refreshes the tabs,
 * and UpdateZoneParameters writes the working values back into the per-zone dictionaries. The
 * processing buttons loop over zones, loading each zone into the working set and calling
 * ProcessParameters once per zone; their run flags are set for the run and cleared in finally
 * blocks. Event-aggregator subscriptions are made in the constructor and are removed only by
 * CleanUp or UnsubscribeFromEvents.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Modules.Waveforms.Classes;
using static FENVITEC.IP.Modules.Waveforms.Classes.Plotter;
using FENVITEC.IP.Modules.Waveforms.Forms;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.ViewManager;
using FENVITEC.IP.UI.WinForms.Components.Buttons;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.IP.UI.WinForms.CurveSetManagement.ManageZones;
using IPWinFormHost;
using Plotting.Units;
using Borland.Vcl;

namespace FENVITEC.IP.Modules.Waveforms.Controls
{
	/// <summary>
	/// Grid rows from ctlParametersCommon are matched to the session's zonal dictionaries and zone
	/// set through the value in cell index 5. Every zone lookup in this class uses that value as
	/// the zone ID key.
	/// </summary>
	public class ctlSession : UserControl
	{
        /// <summary>
        /// private  class attributes.
        /// </summary>
		private const string _windowsToUpdateAll = "All";
		/// <summary>
		/// Window that btnDone_Click closes. It may be null, in which case only the closing event
		/// is published.
		/// </summary>
		private TWinFormHost _host;
        private MatlabInterface _matlabInterface;
        /// <summary>
        /// The session that every handler reads and writes. init and a tool change replace it, and
        /// the tab controls built by populate, together with ctlParametersCommon.Session, receive
        /// whichever session was in force when populate ran.
        /// </summary>
        private Session _activeSession;
        /// <summary>
        /// Callback fired through doNotify after commits and loads; a null value is tolerated.
        /// </summary>
        private NotifyChanges _notify;
		/// <summary>
		/// Created the first time the Output Curves tab is selected and null until then.
		/// ChangeOutputCurveSet checks it before repopulating.
		/// </summary>
		private ctrlOutputCurves _outputCurves;
		/// <summary>
		/// Units last applied to the stored parameters. cbSemblanceUnits_SelectedIndexChanged
		/// converts values only when the combo text differs from this, so selecting the same units
		/// again changes nothing.
		/// </summary>
		private string _lastUnits = "";

		/// <summary>
		/// When this is non-empty, UpdateZoneParameters takes no snapshot and writes full values to
		/// every selected zone. Every UpdateZoneParameters call clears it at the end, so it affects
		/// one update only.
		/// </summary>
		public List<string> CopiedTabs = new List<string>();

        /// <summary>
        /// Order matters here. InitializeComponent must create the controls before they are
        /// configured, and _matlabInterface and _notify must be set before init, because init reads
        /// ActiveWell and builds tabs that receive the callback.
        /// </summary>
        public ctlSession(TWinFormHost host, MatlabInterface matlabInterface, Session activeSession, NotifyChanges notify)
		{
			InitializeComponent();
			_host = host;
            _matlabInterface = matlabInterface;

            // Enable drag-drop for CSM usage.
            this.inputCurveSetButton.Well = _matlabInterface.ActiveWell;
            this.outputCurveSetButton.Well = _matlabInterface.ActiveWell;

            _notify = notify;
            // parametersOnly is false because _activeSession is still null, so there is no
            // previous tool to carry over.
            init(activeSession, false);
            // These subscriptions stay live until CleanUp or UnsubscribeFromEvents is called.
            SubscribeToEvents();

            // Default Zone Set Name
            this.textBoxParamSet.Text = this._activeSession.DefaultZoneSetName;

            // Control Paper sDt validator Controls
            //BitSize curves
            this.ccbBitSize.CurveTypeFilter = "BitSize"; //curveType filter
            this.ccbBitSize.FilterCurveList = true;       //Enable Filter;
            // Each curve combo lists curves from the active well; bit size and caliper lists are
            // also filtered by curve type.
            this.ccbBitSize.SelectedWell = this._matlabInterface.ActiveWell;

            //Caliper curves
            this.ccbCaliperInputCurve.CurveTypeFilter = "Caliper";
            this.ccbCaliperInputCurve.FilterCurveList = true;      //Enable Filter;
            this.ccbCaliperInputCurve.SelectedWell = this._matlabInterface.ActiveWell;

            //Mud-Slowness curves
            this.ccbMudSlownessCurve.SelectedWell = this._matlabInterface.ActiveWell;

		}

		#region Private methods

        /// <summary>
        ///   This is used by the constructor and by the load function to load up everything
        ///   When called from the constructor the parametersOnly should be set to false;
        /// </summary>
        /// <param name="parametersOnly">parametersOnly = true only retrieve parameter set,
        ///   used when loading a previous session (not the device).</param>
        private void init(Session session, bool parametersOnly)
		{
			// Captured before _activeSession is replaced, so that a parameters-only load can put
			// the previously chosen tool onto the loaded session.
			DefinedTool currentTool = null;

            // First save which tool was in effect before session load is done.
            if (_activeSession != null)
                currentTool = _activeSession.DefinedTool;

            _activeSession = session;
            // The tab panel is hidden when no session is given.
            pnlMain.Visible = (session != null);
			
			// Rebuilt on every init. Selecting index 0 raises btnPlotQC_updateLabel, which sets
			// the plot button caption.
			PopulatePlotTypeCombo();

            // Start of setting other toolbox controls.
            this.cbTools.SelectedIndexChanged -= new System.EventHandler(this.cbTools_SelectedIndexChanged);
			// The handler is detached around the fill so adding templates cannot trigger a tool
			// change. Templates are only added while the combo is empty, which in practice means
			// on the first init.
			if (cbTools.Items.Count == 0)
			{
                // cbTools is sorted with DisplayMember Name, so the list follows the displayed
                // names rather than the order the TemplateManager returns.
                foreach (ToolTemplate t in this._matlabInterface.TemplateManager.Templates)
				{
					cbTools.Items.Add(t);
				}
			}
            this.cbTools.SelectedIndexChanged += new System.EventHandler(this.cbTools_SelectedIndexChanged);
            // End of setting other toolbox controls.

            this._lastUnits = this._activeSession.SlownessUnits;
            // IndexOf gives -1 when the session's units are not one of the combo items "us/ft" and
            // "us/m". If this raises cbSemblanceUnits_SelectedIndexChanged, no conversion runs,
            // because _lastUnits was set to the same value on the line before.
            this.cbSemblanceUnits.SelectedIndex = this.cbSemblanceUnits.Items.IndexOf(this._activeSession.SlownessUnits);

            if (_activeSession != null)
			{
                // Runs only for a parameters-only load with a prior tool: the tool chosen before
                // the load replaces the one stored in the file, and the third argument is passed
                // as false.
                if (parametersOnly && currentTool != null)
                    _activeSession.SetDefinedTool(currentTool, _matlabInterface.ActiveWell, false);

                // Enable drag-drop for CSM usage.
                this.inputCurveSetButton.Well = _matlabInterface.ActiveWell;
                this.outputCurveSetButton.Well = _matlabInterface.ActiveWell;

                // Needs to be done as setting the tool causes the session load to be updated!
                this.cbTools.SelectedIndexChanged -= new System.EventHandler(this.cbTools_SelectedIndexChanged);
				// The handler is detached while reselecting, because selecting a tool builds a
				// brand-new Session that would discard the one just set. Matching is by template
				// name; if none matches, the combo keeps its old selection.
				foreach (Object o in this.cbTools.Items)
				{
					// Find it and reselect.
					if (((ToolTemplate)o).Name == _activeSession.DefinedTool.Name)
					{
                        this.cbTools.SelectedItem = o;
						break;
					}
				}
                this.cbTools.SelectedIndexChanged += new System.EventHandler(this.cbTools_SelectedIndexChanged);

                // Loads the stored parameters of the currently selected zones into the working
                // ModeParameters before populate builds the tabs from them.
                this.DisplayZoneParameters(this.ctlParametersCommon.CurrentlySelectedZones());
                populate();
                // Builds the selected tab's control if needed, records the active tab and sets the
                // process button captions.
                tcMain_SelectedIndexChanged(null, null);
                // The caption follows the active well's display name.
                this.Text = "Waveform Processing - " + _matlabInterface.ActiveWell.DisplayName;
				_activeSession.BrandingLabel = IpResources.ApplicationShortName;
			}
            // Enable/disable session buttons.
            validating(null, null);

        } // END: init()

		/// <summary>
		/// Turns button text into a curve set short name. "Default" in any case becomes the empty
		/// name that the lookups in this class use for their fallback set; any other text is cut at
		/// its first space. Example: "Run2 (Main)" gives "Run2". Text that starts with a space is
		/// kept whole, because the offset must be above 0.
		/// </summary>
		private string setNameFromString(string inputString)
		{
			if (inputString.ToLower() == "default")
				return "";

			int nOffset = inputString.IndexOf(" ");
			if (nOffset > 0)
				inputString = inputString.Substring(0, nOffset);

			return inputString;
		}

        private void PopulatePlotTypeCombo()
		{
			cmbPlotType.Items.Clear();
			// Every PlotType enum value is listed in declaration order; btnPlotQC_Click casts the
			// selected item back to PlotType.
			IEnumerable<PlotType> plots = Enum.GetValues(typeof(PlotType)).Cast<PlotType>();
			foreach (PlotType plot in plots)
			{
				cmbPlotType.Items.Add(plot);
			}
			cmbPlotType.SelectedIndex = 0;
        }

        /// <summary>
        /// For the given currently selected zone (zoneID) update the processing depth range
        /// </summary>
        private void UpdateProcessingDepthRange(string zoneID)
        {
            // The range and active zone name stay unchanged when there is no acoustic zone set or
            // no zone has the ID. The loop does not stop at a match, so if several zones share an
            // ID the last one wins.
            if (this._activeSession.AcousticZoneSet != null)
            {
                foreach (IZone z in this._activeSession.AcousticZoneSet.Zones)
                {
                    if (z.ID == zoneID)
                    {
                        this._activeSession.MinDepth = z.TopDepth;
                        this._activeSession.MaxDepth = z.BottomDepth;
                        this._activeSession.ActiveZoneName = z.DisplayName;
                    }
                }
            }
        }

        /// <summary>
        /// Pupulate a the top section with the runtime parameters. This is where the 
        /// number of tabs is determined. Tabs are added for each defined mode and also
        /// for aniso.
        /// </summary>
		private void populate()
		{
            // Remove tabs.
            tcMain.TabPages.Clear();

            // Each mode gets a tab whose text is ModeName and whose Tag is the ModeParameter. Tab
            // text must equal the mode name, because RefreshTabControls and tcMain_DrawItem look
            // modes up by tab text. The child control is built eagerly here, so selecting the tab
            // does not build a second one.
            foreach (ModeParameter m in _activeSession.ModeParameters.ZoneParameters)
            {
                TabPage tabPage = new TabPage(m.ModeName);
                tabPage.Tag = m;
                tcMain.TabPages.Add(tabPage);

                ctrlParameters ctrlParameters = new ctrlParameters(this, _matlabInterface, tabPage.Tag as ModeParameter, _notify, _activeSession.CurveSet, _activeSession);
                tabPage.Controls.Add(ctrlParameters);
                ctrlParameters.Dock = DockStyle.Fill;
            }

			// The Anisotropy tab is inserted just after the tab named YX, using that tab's
			// TabIndex, and is never added when no YX tab exists. Its control is built the first
			// time the tab is selected, and its Tag stays null when there are no aniso parameters.
			if (_activeSession.AnisotropyPossible)
			{
				TabPage tabPageAniso = new TabPage("Anisotropy");
                if (_activeSession.AnisoModeParameters != null)
					tabPageAniso.Tag = _activeSession.AnisoModeParameters;

				foreach (TabPage tp in tcMain.TabPages)
				{
                    if (tp.Text == "YX")
					{
						tcMain.TabPages.Insert(tp.TabIndex + 1, tabPageAniso);
					}
				}
			}

			// The Output Curves tab is always last and tagged with the session. retrieve relies on
			// that Session tag to keep this tab out of the mode-parameter branch.
			TabPage outputPropertiesTabPage = new TabPage("Output Curves");
			outputPropertiesTabPage.Tag = _activeSession;
            tcMain.TabPages.Add(outputPropertiesTabPage);
			// Points the shared zone and common-parameter control at the current session.
			ctlParametersCommon.Session = _activeSession;
			tcMain_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Copies on-screen values into the session in this order: output curve settings, each mode
		/// tab into ModeParameters, the Anisotropy tab into AnisoModeParameters, the common zone
		/// controls, then the three paper log inputs. Tabs never opened have no children and are
		/// skipped, so their stored values are left as they were.
		/// </summary>
		private void retrieve()
		{
            ctrlOutputCurves curveOutputs;
            ctrlParameters ctrlParameters;
			ctrlAnisoParameters ctrlAnisoParameters;
			foreach (TabPage tabPage in tcMain.TabPages)
			{
                if (tabPage.Text == "Output Curves" && tabPage.HasChildren)
				{
                    curveOutputs = tabPage.Controls[0] as ctrlOutputCurves;
                    curveOutputs.Retrieve();
				}
                else if (!(tabPage.Tag is Session) && tabPage.HasChildren)
				{
                    // A tab holds one kind of control or the other. Each 'as' cast yields null for
                    // the other kind, so at most one of the two updates runs per tab.
                    ctrlParameters = tabPage.Controls[0] as ctrlParameters;
					ctrlAnisoParameters = tabPage.Controls[0] as ctrlAnisoParameters;
					if (ctrlParameters != null)
					{
                        // Check to see if the mode is in the controls, if it is not we should not update the parameters.
                        _activeSession.ModeParameters.UpdateZoneModeParameter(ctrlParameters.Parameters);
					}
					if (ctrlAnisoParameters != null)
					{
                        _activeSession.AnisoModeParameters.UpdateModeParameters(ctrlAnisoParameters.Parameters);
					}
				}
			}

            // Zone editter values missing!
            this.ctlParametersCommon.Retrieve();

            // Paper SDT log
            this._activeSession.MudSlownessValue = String.IsNullOrEmpty(this.ccbMudSlownessCurve.SelectedCurveName) ?
                this.ccbMudSlownessCurve.SelectedText : this.ccbMudSlownessCurve.SelectedCurveName;
            // Each log input takes the chosen curve name when there is one; otherwise it takes the
            // combo's SelectedText.
            this._activeSession.BitValue         = String.IsNullOrEmpty(this.ccbBitSize.SelectedCurveName) ?
                this.ccbBitSize.SelectedText : this.ccbBitSize.SelectedCurveName;
            this._activeSession.CaliperValue     = String.IsNullOrEmpty(this.ccbCaliperInputCurve.SelectedCurveName) ?
                this.ccbCaliperInputCurve.SelectedText : this.ccbCaliperInputCurve.SelectedCurveName;

        } // END: retrieve()

		private void doNotify()
		{
			// Does nothing when no callback was given.
			if (_notify != null) _notify();
		}

        /// <remarks>True if different depth levels and/or step values or irregularity.</remarks>
        private bool ValidateInputOutputSetForDepths(string inputCurveSet, ICurveSet outputCurveSet)
        {
            // Empty, missing or "default" input names and a null output set all fall back to
            // FindCurveSet(""), so both sides have a set to compare. It returns true, which shows
            // the warning, when spacing or the irregular flag differ. The same set object on both
            // sides returns false at once.
            ICurveSet inputSet;
            if (String.IsNullOrEmpty(inputCurveSet) || inputCurveSet.ToLower().Equals("default"))
                inputSet = _activeSession.Well.FindCurveSet("");
            else
                inputSet = _activeSession.Well.FindCurveSet(inputCurveSet);

            if (inputSet == null)
                inputSet = _activeSession.Well.FindCurveSet("");

            if (outputCurveSet == null)
                outputCurveSet = _activeSession.Well.FindCurveSet("");
            
            if (inputSet == outputCurveSet)
                return false; // Wave on same set as outputs. Depth match will work.

            // Spacing is checked before irregularity. Example: an input spacing of 0.5 against an
            // output spacing of 0.1524 returns true without looking at IsIrregular.
            if (inputSet.Spacing != outputCurveSet.Spacing)
                return true;

            // Step - Equal Depth Increments
            // Irregular - Set to record samples at arbitrary depth within zone.
            if (inputSet.IsIrregular != outputCurveSet.IsIrregular)
                return true;

            return false;
        }

        /// <summary>
        /// Pushes the session's OutputCurveSet into the tool's output set, the session's output
        /// curves and the tool's fast/slow wave inputs, in that order. It then rebuilds the Output
        /// Curves tab only if that tab has been opened. Callers must set
        /// _activeSession.OutputCurveSet first.
        /// </summary>
        private void ChangeOutputCurveSet()
        {
            this._activeSession.DefinedTool.ChangeOutputCurveSet(this._activeSession.OutputCurveSet);
            this._activeSession.ChangeOutputCurvesSet(this._activeSession.OutputCurveSet);
            this._activeSession.DefinedTool.UpdateFastSlowWaveInputCurves(this._activeSession.OutputCurveSet);
            if (this._outputCurves != null)
                this._outputCurves.Populate();
            this.tcMain.Refresh();
        }

        /// <summary>
        /// Updates the input and output set controls to the currently active sets.
        /// </summary>
        private void ChangeSetSelectors(string inputSetName, string outputSetName)
        {
            // Unknown names fall back to FindCurveSet(""), so each button always shows some set
            // and its colour.
            ICurveSet inputCurveSet = this._activeSession.Well.FindCurveSet(inputSetName);
            if (inputCurveSet == null)
                inputCurveSet = _activeSession.Well.FindCurveSet("");

            inputCurveSetButton.Text = inputCurveSet.LongDisplayName;
            inputCurveSetButton.ForeColor = Color.FromName(inputCurveSet.ColourName);

            ICurveSet outputCurveSet = this._activeSession.Well.FindCurveSet(outputSetName);
            if (outputCurveSet == null)
                outputCurveSet = _activeSession.Well.FindCurveSet("");

            outputCurveSetButton.Text = outputCurveSet.LongDisplayName;
            outputCurveSetButton.ForeColor = Color.FromName(outputCurveSet.ColourName);

            // Passes the raw input name but the resolved output set; the validator applies its own
            // fallback to the name.
            warningIconBox1.Visible = ValidateInputOutputSetForDepths(inputSetName, outputCurveSet);
        }

        /// <summary>
        /// Stores the session as "Autosave (&lt;saveType&gt;).WFSession" in the well's save folder.
        /// Example: saveType "last run" targets "...\Autosave (last run).WFSession". Nothing is
        /// written when there is no session or the folder does not exist.
        /// </summary>
        private void AutoSaveSessionToDisk(String saveType)
        {
			if (this._activeSession != null)
			{
				IFilePath filePathService = (new FenleVexAPI()).GetService<IFilePath>();
				String autoSaveDir = filePathService.GetWellSavePath(_activeSession.Well);
				if (!(String.IsNullOrEmpty(autoSaveDir)) && System.IO.Directory.Exists(autoSaveDir))
				{
					autoSaveDir = autoSaveDir + "\\Autosave (" + saveType + ").WFSession";
					Session.Store(autoSaveDir, this._activeSession);
				}
			}
        }

		#endregion

        public void CleanUp()
        {
            // Removes the three aggregator subscriptions made in the constructor.
            UnsubscribeFromEvents();
        }

		/// <summary>
		/// Reloads tab controls from the session's working parameters. With "RefreshAllTabs" every
		/// tab is reloaded; otherwise only tabs whose text equals tabName. Tabs without a child
		/// control are skipped.
		/// </summary>
		public void RefreshTabControls(string tabName)
		{
            ctrlParameters ctrlParameters;
			foreach (TabPage tabPage in tcMain.TabPages)
			{
				if (tabPage.Text == tabName || tabName=="RefreshAllTabs")
				{
					if (tabPage.HasChildren)
					{
                        ctrlParameters = tabPage.Controls[0] as ctrlParameters;
						if (ctrlParameters != null)
						{
                            // The mode is looked up by tab text, so a tab named "XX" is given the
                            // XX mode's parameters.
                            ctrlParameters.Parameters = _activeSession.ModeParameters.ModeParameterForThisZone(tabPage.Text);
                            ctrlParameters.UpdateTabPage();
						}

                        ctrlAnisoParameters ctrlAnisoParameters = tabPage.Controls[0] as ctrlAnisoParameters;
						if (ctrlAnisoParameters != null)
						{
                            ctrlAnisoParameters.Parameters = _activeSession.AnisoModeParameters;
							ctrlAnisoParameters.UpdateTabPage();
						}
					}
				}
			}
            tcMain.Refresh();

        } // END: RefreshTabControls()

		public void UpdateZoneParameters(DataGridViewSelectedRowCollection zonesToUpdate)
		{
            // zp and ap stay null unless several zones are selected and no tabs were copied. Null
            // means each zone receives a full update from the working values; with a snapshot,
            // DiffUpdate receives both the earlier values and the values after retrieve.
            ZoneParameter zp = null;
            ModeParameter ap = null;

            // User selected more than one zone. Need original parameters incase source zone parameter is the
            // same as the destination zone parameters. This occurs when they have copied the parameters of
            // the zone they want modified to other zones. Must only further modify source zone if they have
            // actually changed zones or elected to copy zone parameters.
            if ((zonesToUpdate.Count > 1) && (this.CopiedTabs.Count == 0))
            {
                // The snapshot is taken before retrieve, so it holds the working values as they
                // were loaded rather than as edited on screen.
                zp = _activeSession.ModeParameters.Clone();
                if (_activeSession.AnisotropyPossible && _activeSession.AnisoModeParameters != null)
                    ap = _activeSession.AnisoModeParameters.Clone();
            }

            // Now update the GUI parameters with the changed values
            retrieve();

            // Each selected row's zone ID is matched against the dictionary keys; a row with no
            // matching key changes nothing.
            foreach (DataGridViewRow r in zonesToUpdate)
            {
                foreach (KeyValuePair<string, ZoneParameter> z in _activeSession.ZonalModeParameters)
                {
                    if ((z.Key == r.Cells[5].Value.ToString()))
                    {
                        if (zp == null)
                            z.Value.UpdateZoneParameters(_activeSession.ModeParameters);
                        else
                            z.Value.DiffUpdateZoneParameters(zp, _activeSession.ModeParameters);
                    }
                }

                // Aniso dictionaries are only touched when anisotropy is possible for the session.
                if (_activeSession.AnisotropyPossible)
                {
                    foreach (KeyValuePair<string, ModeParameter> dict in _activeSession.ZonalAnisoParameters)
                    {
                        if (dict.Key == r.Cells[5].Value.ToString())
                        {
                            if (ap == null)
                                dict.Value.UpdateModeParameters(_activeSession.AnisoModeParameters);
                            else
                                dict.Value.DiffUpdateModeParameter(ap, _activeSession.AnisoModeParameters);
                        }
                    }
                }
            }
            this.CopiedTabs.Clear();
		}

		public void DisplayZoneParameters(DataGridViewSelectedRowCollection zonesToShow)
		{
            // For each selected row, loads the zone's stored mode values into the working
            // ModeParameters, sets MinDepth and MaxDepth from the zone set, and loads its aniso
            // values. With several rows selected, the last row's values are the ones left in
            // force. Example: selecting zones A then B leaves B's parameters and depths on screen.
            ModeParameter anisoParams = null;
            ZoneParameter zoneParam = null;
            foreach (DataGridViewRow r in zonesToShow)
            {
                _activeSession.ZonalModeParameters.TryGetValue(r.Cells[5].Value.ToString(), out zoneParam);
                if (zoneParam != null)
                {
                    _activeSession.ModeParameters.UpdateZoneParameters(zoneParam);
                }

                //Keep depth ranges up to date.
                foreach (IZone z in _activeSession.AcousticZoneSet.Zones)
                {
                    if (z.ID == r.Cells[5].Value.ToString())
                    {
                        _activeSession.MinDepth = z.TopDepth;
                        _activeSession.MaxDepth = z.BottomDepth;
                    }
                }

                _activeSession.ZonalAnisoParameters.TryGetValue(r.Cells[5].Value.ToString(), out anisoParams);
                if (anisoParams != null)
                {
                    // With no working aniso set yet, one is created from a clone of the zone's set
                    // instead of being updated.
                    if (_activeSession.AnisoModeParameters != null)
                        _activeSession.AnisoModeParameters.UpdateModeParameters(anisoParams);
                    else
                        _activeSession.AnisoModeParameters = anisoParams.Clone();
                }
            }

            // Every tab is refreshed, because any mode may have changed.
            this.RefreshTabControls("RefreshAllTabs");

        } // END: DisplayZoneParameters()

        /// <summary>
        /// Make sure that all the inputs are defined as required even if the user has not gone into the define curves part.
        /// </summary>
		public static void CurveSmarts(DefinedTool tool, IWell well)
		{
            // Currently only a single receiver/transmitter
            if ((tool.Modes.Count > 0))
            {
                // Only modes whose first receiver curve is empty are filled. InputCurveMask holds
                // alternatives separated by ';'. Each alternative is either a comma list with one
                // name per receiver or a pattern in which '*' becomes the 1-based receiver number.
                // Once receiver 0 is filled, later alternatives are not tried.
                foreach (ModeSettings ms in tool.Modes)
                {
                    if (ms.ReceiverCurves.Count > 0)
                    {
                        if (ms.ReceiverCurves[0] == "")
                        {
                            string[] curveMasks = ms.InputCurveMask.Split(';');
                            for (int maskIndex = 0; maskIndex < curveMasks.Length; maskIndex++)
                            {
                                for (int curveIndex = 0; curveIndex < ms.ReceiverCurves.Count; curveIndex++)
                                {
                                    // A comma list is used only when it has exactly as many names
                                    // as there are receivers, and a name is kept only if the well
                                    // has that curve. Example: "R1,R2" with two receivers assigns
                                    // R1 and R2 when both are found.
                                    if (curveMasks[maskIndex].Contains(','))
                                    {
                                        string[] curveNames = curveMasks[maskIndex].Split(',');
                                        if (curveNames.Length == ms.ReceiverCurves.Count)
                                        {
                                            if (well.FindCurve(curveNames[curveIndex], true) != null)
                                            {
                                                ms.ReceiverCurves[curveIndex] = curveNames[curveIndex];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Example: the pattern "WAVE*" for the third receiver
                                        // (curveIndex 2) becomes "WAVE3", and it is kept only if
                                        // the well has that curve.
                                        string val = curveMasks[maskIndex].Replace("*", (curveIndex + 1).ToString());
                                        if (well.FindCurve(val) != null)
                                        {
                                            ms.ReceiverCurves[curveIndex] = val;
                                        }
                                    }
                                }
                                // If receiver 0 is still empty, the next alternative runs and may
                                // overwrite receivers already matched by an earlier one.
                                if (ms.ReceiverCurves[0] != "")
                                    break;
                            }
                        }
                    }
                }
            }
		}

		public string FileName
		{
			get 
            {
                // Returns an empty string when there is no session.
                if (_activeSession != null)
                    return this._activeSession.FileName;

                return ""; 
            }
		}

        /// <summary>
        /// Return the active session.
        /// </summary>
		public Session ActiveSession
		{
			get { return this._activeSession; }
		}

        #region Event Handlers

        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
		{
            // This is also called directly with null arguments by init and populate. It records
            // the tab text as MostRecentActiveTab and builds the tab's control on the first visit,
            // chosen by tab text. It also switches the process box between Semblance and
            // Anisotropy wording, which the process handlers read to choose their flags.
            if (tcMain.SelectedIndex > -1)
            {
                TabPage tabPage = tcMain.TabPages[tcMain.SelectedIndex];
                if (tabPage != null)
                {
                    this._activeSession.MostRecentActiveTab = this.tcMain.SelectedTab.Text;

                    if (!tabPage.HasChildren)
                    {
                        if (tabPage.Text == "Output Curves")
                        {
                            // Kept in _outputCurves so that output set changes can repopulate it.
                            _outputCurves = new ctrlOutputCurves(tabPage.Tag as Session, _matlabInterface);
                            tabPage.Controls.Add(_outputCurves);
                            _outputCurves.Dock = DockStyle.Fill;
                        }
                        else if (tabPage.Text == "Anisotropy")
                        {
                            ctrlAnisoParameters ctrlAnisoParameters = new ctrlAnisoParameters(this, _matlabInterface, tabPage.Tag as ModeParameter, _notify, _activeSession.CurveSet, _activeSession);
                            tabPage.Controls.Add(ctrlAnisoParameters);
                            ctrlAnisoParameters.Dock = DockStyle.Fill;
                        }
                        else
                        {
                            ctrlParameters ctrlParameters = new ctrlParameters(this, this._matlabInterface, tabPage.Tag as ModeParameter, this._notify, this._activeSession.CurveSet, this._activeSession);
                            tabPage.Controls.Add(ctrlParameters);
                            ctrlParameters.Dock = DockStyle.Fill;
                        }
                    }

                    if (tabPage.Text == "Anisotropy")
                    {
                        this.ctlParametersCommon.ProcessBoxTitle = "Anisotropy";
                        this.startSembProcessing.Text = "Process Anisotropy";
                    }
                    else
                    {
                        this.ctlParametersCommon.ProcessBoxTitle = "Semblance";
                        this.startSembProcessing.Text = "Process Semblance";
                    }
                }
            }
		}

		/// <summary>
		/// Commits the zone edits, then the screen values, before storing. The dialog starts in the
		/// well's save folder when that folder exists and proposes the well name. The session
		/// FileName changes only when the user confirms.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Need to commit any last minute changes before saving.
			UpdateZoneParameters(this.ctlParametersCommon.CurrentlySelectedZones());
			retrieve();

			IFilePath filePathService = (new FenleVexAPI()).GetService<IFilePath>();
			string defaultDir = filePathService.GetWellSavePath(_activeSession.Well);
			if (!(String.IsNullOrEmpty(defaultDir)) && System.IO.Directory.Exists(defaultDir))
				this.saveFileDialog.InitialDirectory = defaultDir;

            this.saveFileDialog.FileName = this._activeSession.WellName;
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this._activeSession.FileName = this.saveFileDialog.FileName;
                if (this._activeSession.FileName != "")
                {
                    Session.Store(this._activeSession.FileName, this._activeSession);
                }
            }
        }

		private void btnLoad_Click(object sender, EventArgs e)
		{
			// Pre-fills the dialog with the current session's file name.
			if (_activeSession != null)
				openFileDialog.FileName = _activeSession.FileName;

			IFilePath filePathService = (new FenleVexAPI()).GetService<IFilePath>();
			string defaultDir = filePathService.GetWellSavePath(_activeSession.Well);
			if (!(String.IsNullOrEmpty(defaultDir)) && System.IO.Directory.Exists(defaultDir))
				this.openFileDialog.InitialDirectory = defaultDir;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
                if (System.IO.File.Exists(openFileDialog.FileName))
                {
                    Session session = Session.Load(openFileDialog.FileName);
                    // The loaded session is bound to the active well, not to the well it was saved
                    // with.
                    session.Well = _matlabInterface.ActiveWell;

                    // If loaded file supports Aniso create the special mode
                    if (session.AnisotropyPossible)
                    {
                        session.AnisoModeParameters = session.ModeParameters.ModeParameterForThisZone("XX").Clone();
                        session.AnisoModeParameters.ModeName = "Anisotropy";
                    }
                    
                    session.SyncZonalParametersToZonesLoaded();

                    // With the same tool name (ordinal, case-sensitive compare), the loaded
                    // session fully replaces the current one. With a different name the user is
                    // asked: on yes, init receives loadParamCurves from the dialog, and when it is
                    // true the previously chosen tool is set onto the loaded session. On no,
                    // nothing changes.
                    if (string.Equals(this._activeSession.ToolName, session.ToolName))
                    {
                        init(session, false);
                    }
                    else
                    {
                        String message = "You currently have a " + this._activeSession.ToolName + " device selected. Do you want to change the Tool to a " + session.ToolName + "?";
                        bool loadParamCurves;
                        bool result = frmLoadSession.Display(ref message, out loadParamCurves);

                        //When loading a session, only load the preprocessing tasks, not the mode details.
                        if (result)
                        {
                            init(session, loadParamCurves);
                        }
                    }

                    // True only when init adopted the loaded session, so a declined load does not
                    // touch the file name, the set buttons or the notification.
                    if (session != null && session == this._activeSession)
                    {
                        session.FileName = openFileDialog.FileName;
                        this.ChangeSetSelectors(session.CurveSet, session.DefinedTool.OutputCurveSet);
                        doNotify();
                    }
                }
            }
		}

		private void btnPrintExport_Click(object sender, EventArgs e)
		{
			// Need to commit any last minute changes before saving.
            UpdateZoneParameters(this.ctlParametersCommon.CurrentlySelectedZones());
			retrieve();

			// Uses the same commit-then-dialog pattern as save, but writes CSV through
			// Session.SaveCSV and leaves the session's FileName unchanged.
			IFilePath filePathService = (new FenleVexAPI()).GetService<IFilePath>();
			string defaultDir = filePathService.GetWellSavePath(_activeSession.Well);
			if (!(String.IsNullOrEmpty(defaultDir)) && System.IO.Directory.Exists(defaultDir))
				this.saveCSVFileDialog.InitialDirectory = defaultDir;

			this.saveCSVFileDialog.FileName = this._activeSession.WellName;
            if (this.saveCSVFileDialog.ShowDialog() == DialogResult.OK)
			{
                if (!(String.IsNullOrEmpty(saveCSVFileDialog.FileName)))
				    Session.SaveCSV(saveCSVFileDialog.FileName, _activeSession);
            }
        }

		private void fixupDeleted()
		{
			// Each name in DeletedModes that no longer matches a mode of the defined tool is
			// removed from the working ModeParameters and from every zone's parameters. Names the
			// tool still has are left alone. This must run after SetDefinedTool, so that the mode
			// list checked is the new one.
			foreach (string modeName in _activeSession.DeletedModes)
			{
				bool deleted = true;
				foreach (ModeSettings s in _activeSession.DefinedTool.Modes)
				{
					if (s.ModeName == modeName)
					{
						deleted = false;
						break;
					}
				}
				if (deleted)
				{
					_activeSession.ModeParameters.RemoveMode(modeName);
					foreach (KeyValuePair<string, ZoneParameter> dictZones in _activeSession.ZonalModeParameters)
					{
						// Get all the mode parameters for the zone.
						dictZones.Value.RemoveMode(modeName);
					}
				}
			}
		}

		public void ConfigureTool(object sender, System.EventArgs e)
		{
            // A paste may have influenced the parameters to be set, so need to save those back before we create a new tool first!
            retrieve();

            // The tab index is saved before populate clears the tabs. Example: index 3 is restored
            // only if at least four tabs remain.
            int sel = tcMain.SelectedIndex;
			// Cleared before the configure dialog opens; a cancelled dialog (null tool) leaves the
			// session as it was apart from this cleared list.
			this._activeSession.DeletedModes.Clear();

            DefinedTool tool = frmConfigureTool.DefineTool(_activeSession, _activeSession.CurveSet, tcMain.SelectedTab.Text);
			if (tool != null)
			{
				// We now maintain the same defined tool file as was loaded and take the rest from the loaded session
                this._activeSession.SetDefinedTool(tool, _matlabInterface.ActiveWell, false);
				fixupDeleted();
				populate();
				if (sel < tcMain.TabPages.Count) tcMain.SelectedIndex = sel;
				doNotify();
			}
		}

		private void btnDone_Click(object sender, EventArgs e)
		{
            // Adding a confimation dialog box.
            DialogResult result = System.Windows.Forms.MessageBox.Show("Do you really want to close AWP?", "Close AWP?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            // On yes, commits the screen values, notifies, closes the host if there is one and
            // publishes a Waveforms ModuleFormClosingEvent; on no, nothing happens.
            if (result == DialogResult.Yes)
            {
                retrieve();
                doNotify();
                if (this._host != null)
                    this._host.Close();

                IEventAggregator serviceProvider = ServiceContainer.Instance.GetService<IEventAggregator>();
                serviceProvider.GetEvent<ModuleFormClosingEvent>().Publish(new ModuleFormClosingEventArgs(ModuleFormClosingEvent.ModuleClosing.Waveforms));
            }
        }

		private void tcMain_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Only tabs whose mode has CalculateMode on get a colour: pale green for the selected
			// tab and lime green for the others when their curves are fully defined, light coral
			// when they are not. Tabs with no matching mode, such as Output Curves, keep the
			// default background.
			ModeParameter modeParameter = _activeSession.ModeParameters.ModeParameterForThisZone(tcMain.TabPages[e.Index].Text);
			if (modeParameter != null)
			{
				bool calcModeEnabled = modeParameter.CalculateMode;
				if (calcModeEnabled)
				{
                    bool curvesFullyDefined;
                    if (tcMain.TabPages[e.Index].Text == "Anisotropy")
                    {
                        // The Anisotropy tab counts as defined only when the curves of all four
                        // modes XX, XY, YX and YY are defined.
                        curvesFullyDefined = this._activeSession.DefinedTool.CurvesFullyDefined("XX") && this._activeSession.DefinedTool.CurvesFullyDefined("XY") &&
                                             this._activeSession.DefinedTool.CurvesFullyDefined("YX") && this._activeSession.DefinedTool.CurvesFullyDefined("YY");
                    }
                    else
                    {
                        curvesFullyDefined = this._activeSession.DefinedTool.CurvesFullyDefined(tcMain.TabPages[e.Index].Text);
                    }

                    e.Bounds.Inflate(2, 0);
					if (curvesFullyDefined)
					{
						if (e.Index == tcMain.SelectedIndex)
						{
							e.Graphics.FillRectangle(
								new SolidBrush(Color.PaleGreen),
								e.Bounds);
						}
						else
						{
							e.Graphics.FillRectangle(
								new SolidBrush(Color.LimeGreen),
								e.Bounds);
						}
					}
					else
					{
						e.Graphics.FillRectangle(
							new SolidBrush(Color.LightCoral),
							e.Bounds);
					}
				}
			}

			// The selected tab's text is moved 2 px right and down and drawn bold, one point
			// larger. Other tabs are drawn in the regular style inside bounds shrunk by 2 px at
			// top and bottom.
			Rectangle paddedBounds = e.Bounds;
			if (e.Index == tcMain.SelectedIndex)
			{
				paddedBounds.X += 2;
				paddedBounds.Y += 2;
				using (Font boldCurrent = new Font(tcMain.Font.FontFamily, tcMain.Font.Size + 1, FontStyle.Bold))
				{
					e.Graphics.DrawString(tcMain.TabPages[e.Index].Text, boldCurrent, 
						SystemBrushes.ControlText, paddedBounds);
				}
			}
			else
			{
				paddedBounds.Inflate(0, -2);
				using (Font regular = new Font(tcMain.Font, FontStyle.Regular))
				{
					e.Graphics.DrawString(tcMain.TabPages[e.Index].Text, regular,
						SystemBrushes.ControlText, paddedBounds);
				}
			}
		}

		private void btnDeletePreviews_Click(object sender, System.EventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;

            // Commits and notifies before previews are deleted; finally restores the cursor even
            // if one of these throws.
            try
            {
                retrieve();
                doNotify();
                _matlabInterface.DeletePreviews();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cbTools_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            Cursor original = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Picking a tool builds a DefinedTool from the template, fills empty receiver
                // curves with CurveSmarts, and replaces the session with a new one. Only the input
                // and output set names read back from the buttons are carried over from the old
                // session.
                ToolTemplate template = this.cbTools.SelectedItem as ToolTemplate;
                if (template != null)
                {
                    DefinedTool tool = new DefinedTool(template, this._matlabInterface.ActiveWell);
                    CurveSmarts(tool, this._matlabInterface.ActiveWell);

                    this._activeSession = new Session(tool, this._matlabInterface.ActiveWell);
                    // Selecting another tool will take the input and output sets from the current well.
                    this._activeSession.CurveSet = setNameFromString(this.inputCurveSetButton.Text);
                    this._activeSession.OutputCurveSet = setNameFromString(this.outputCurveSetButton.Text);
                    init(this._activeSession, false);
                    // The set changes are applied after init has rebuilt the tabs, so
                    // ChangeOutputCurveSet refreshes the new Output Curves tab if it was created.
                    this._activeSession.DefinedTool.ChangeInputSet(this._activeSession.CurveSet);
                    ChangeOutputCurveSet();
                    this.tcMain.Refresh();
                }

                // Enable/disable session buttons.
                validating(null, null);
                doNotify();

                // Added functionality to close any opened windows of the previous tool, when a different tool is selected on AWP
                Plotter.Instance.ChangeTool();
            }
            finally
            {
                // Restores the cursor the user had before the switch, even after an exception.
                Cursor.Current = original;
            }
        }

		private void validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Attached to the Validating events of several controls and also called directly; it
			// only toggles these two buttons.
			btnDeletePreviews.Enabled = (_activeSession != null);
            btnSave.Enabled           = (_activeSession != null);
		}

		private void btnPlotQC_Click(object sender, System.EventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;
			// The selected item is cast back to PlotType; the combo holds only the values added by
			// PopulatePlotTypeCombo.
			Plotter.Instance.Plot(_activeSession, (PlotType)(cmbPlotType.SelectedItem), _matlabInterface);
            this.Cursor = Cursors.Default;
        }

        private void btnPlotQC_updateLabel(object sender, System.EventArgs e)
		{
			// The caption uses at most the first six characters of the plot type name. Example:
			// "Semblance" gives "Sembla Plot" and "Log" gives "Log Plot".
			plotButton.Text = cmbPlotType.Text.Substring(0, Math.Min(6, cmbPlotType.Text.Length)) + " Plot";
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            Session.ShowHelp();
        }

        private void ctlSession_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Session.ShowHelp();
        }

        private void startProcessing_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ModeParameter ap = null;
            // Commits the on-screen values to the selected zones and autosaves as "last run"
            // before processing.
            this.UpdateZoneParameters(this.ctlParametersCommon.CurrentlySelectedZones());

            doNotify();
            this.AutoSaveSessionToDisk("last run");

            // Find names of zones to be process if the "ZONAL LIMIT" option is selected.
            List<string> names = new List<string>();
            // Zone IDs from the grid are used only when ProcessSelectedZones is on.
            if (_activeSession.ProcessSelectedZones)
            {
                foreach (DataGridViewRow r in this.ctlParametersCommon.CurrentlySelectedZones())
                {
                    names.Add(r.Cells[5].Value.ToString());
                }
            }

            // Update the flags for the different types of process - a few values are hiding in strings in the matlab
            // and not directly available to the C# level.
            if (this.ctlParametersCommon.ProcessBoxTitle == "Semblance")
            {
                // A Semblance run sets SaveResultsToIP; any other process box title sets
                // AnisotropySaveToIP. The finally block resets both, whatever happens.
                this._activeSession.SaveResultsToIP = true;
            }
            else
            {
                this._activeSession.AnisotropySaveToIP = true;
            }

            try
            {
                // Makes one ProcessParameters call per zone. Locked zones are skipped, and with
                // ProcessSelectedZones on, only the listed IDs run. Each zone's values, its aniso
                // values if stored, and its depth range are loaded into the session first, so
                // after the loop the working set holds the last processed zone.
                foreach (KeyValuePair<string, ZoneParameter> dict in _activeSession.ZonalModeParameters)
                {
                    if (!dict.Value.ZoneLocked)
                    {
                        if (this._activeSession.ProcessSelectedZones == false || (this._activeSession.ProcessSelectedZones && names.Contains(dict.Key)))
                        {
                            _activeSession.ZonalAnisoParameters.TryGetValue(dict.Key, out ap);
                            if (ap != null)
                            {
                                _activeSession.AnisoModeParameters.UpdateModeParameters(ap);
                            }

                            _activeSession.ModeParameters.UpdateZoneParameters(dict.Value);
                            UpdateProcessingDepthRange(dict.Key);
                            _matlabInterface.ProcessParameters(_activeSession);
                        } // END: this._activeSession.ProcessSelectedZones == false || (this._activeSession.ProcessSelectedZones && names.Contains(dict.Key)) 
                    } // END: !dict.Value.ZoneLocked
                } // END: foreach (KeyValuePair<string, ZoneParameter> dict in _activeSession.ZonalModeParameters)
            }
            finally
            {
                this._activeSession.SaveResultsToIP = false;
                this._activeSession.AnisotropySaveToIP = false;
                this.Cursor = Cursors.Default;
            }
            // The depth-mismatch warning is hidden only when the loop ends without an exception.
            warningIconBox1.Visible = false;
        }

        private void startSpecialRangeSemb_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Runs one pass over the depth range set in the common controls rather than once per
            // zone. Zones are deselected first, and screen values are retrieved without the zone
            // write-back that UpdateZoneParameters does.
            if (this.ctlParametersCommon.ProcessBoxTitle == "Semblance")
            {
                this._activeSession.SaveResultsToIP = true;
            }
            else
            {
                this._activeSession.AnisotropySaveToIP = true;
            }

            try
            {
                this.ctlParametersCommon.DeSelectAllZones();
                this.retrieve();
                this._activeSession.MinDepth = this.ctlParametersCommon.SpecialTopDepth;
                this._activeSession.MaxDepth = this.ctlParametersCommon.SpecialBottomDepth;
                _matlabInterface.ProcessParameters(_activeSession);
            }
            finally
            {
                this._activeSession.SaveResultsToIP = false;
                this._activeSession.AnisotropySaveToIP = false;
                this.Cursor = Cursors.Default;
            }
            warningIconBox1.Visible = false;
        }

		private void startDiagnostic_Click(object sender, System.EventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;
            this.UpdateZoneParameters(this.ctlParametersCommon.CurrentlySelectedZones());

            doNotify();
            // A preview run for the working zone only. All save flags are forced off, and
            // PreviewPane or AnisotropyPreview is set from the process box title; both preview
            // flags are reset afterwards.
            this._activeSession.PreviewVDL = false;
            this._activeSession.SaveResultsToIP = false;
            this._activeSession.AnisotropySaveToIP = false;
            if(this.ctlParametersCommon.ProcessBoxTitle == "Semblance")
                this._activeSession.PreviewPane = true;
            else
                this._activeSession.AnisotropyPreview = true;

            try
            {
                // The depth range comes from the zone ID held by the working ModeParameters.
                UpdateProcessingDepthRange(_activeSession.ModeParameters.ZoneID);
                _matlabInterface.ProcessParameters(_activeSession);
            }
            finally
            {
                this._activeSession.PreviewPane = false;
                this._activeSession.AnisotropyPreview = false;
                this.Cursor = Cursors.Default;
            }
        }

		private void startPreviewPlot_Click(object sender, System.EventArgs e)
		{
            // Uses the same per-zone loop and zone filter as startProcessing_Click, but sets
            // PreviewVDL or AnisotropyLog instead of the save flags and does not autosave.
            this.Cursor = Cursors.WaitCursor;
            ModeParameter ap = null;

            // Need to commit any last minute changes before saving.
            UpdateZoneParameters(this.ctlParametersCommon.CurrentlySelectedZones());
            this.doNotify();

            // Find names of zones to be process if the "ZONAL LIMIT" option is selected.
            List<string> names = new List<string>();
            if (_activeSession.ProcessSelectedZones)
            {
                foreach (DataGridViewRow r in this.ctlParametersCommon.CurrentlySelectedZones())
                {
                    names.Add(r.Cells[5].Value.ToString());
                }
            }

            if (this.ctlParametersCommon.ProcessBoxTitle == "Semblance")
            {
                this._activeSession.PreviewVDL = true;
            }
            else
            {
                this._activeSession.AnisotropyLog = true;
            }

            try
            {
                foreach (KeyValuePair<string, ZoneParameter> dict in _activeSession.ZonalModeParameters)
                {
                    if (!dict.Value.ZoneLocked)
                    {
                        if (_activeSession.ProcessSelectedZones == false || (_activeSession.ProcessSelectedZones && names.Contains(dict.Key)))
                        {
                            _activeSession.ZonalAnisoParameters.TryGetValue(dict.Key, out ap);
                            if (ap != null)
                            {
                                _activeSession.AnisoModeParameters.UpdateModeParameters(ap);
                            }
                            _activeSession.ModeParameters.UpdateZoneParameters(dict.Value);
                            UpdateProcessingDepthRange(dict.Key);
                            _matlabInterface.ProcessParameters(_activeSession);
                        }
                    }
                }

            }
            finally
            {
                this._activeSession.AnisotropyLog = false;
                this._activeSession.PreviewVDL = false;
                this.Cursor = Cursors.Default;
            }
        }

		private void btnNewZone_Click(object sender, System.EventArgs e)
		{
            // "New - AddZone Zone"
		    ViewManager.StartForm("FENVITEC.IP.UI.WinForms.CurveSetManagement.ManageZones.AddZoneForm, FENVITEC.IP.UI", "ShowDialog", 
                new object[] { this.ctlParametersCommon.zoneDataGrid, _activeSession.AcousticZoneSet });
            // Opens the add-zone form by type name through ViewManager, passing the zone grid and
            // the acoustic zone set, then refreshes the table. The zonal parameter dictionaries
            // are not rebuilt here.
            this.ctlParametersCommon.RefreshZoneTable();
        }

        private void btnDeleteZone_Click(object sender, EventArgs e)
        {
            // "New - DeleteZone Zone"
            ViewManager.StartForm("FENVITEC.IP.UI.WinForms.CurveSetManagement.ManageZones.DeleteZoneForm, FENVITEC.IP.UI", "DisplayDialog",
                new object[] { this.ctlParametersCommon.zoneDataGrid, _activeSession.AcousticZoneSet });
            // Same pattern as adding a zone, but opens the delete-zone form through its
            // "DisplayDialog" method.
            this.ctlParametersCommon.RefreshZoneTable();
        }

		private void btnLoadSaveParams_Click(object sender, System.EventArgs e)
		{
            // File Load/Save zones and parametes from ascii file
            var actionTaken = (TLoadSaveActionTaken)ViewManager.StartForm("FENVITEC.IP.UI.WinForms.IO.ParaLoadSaveForm, FENVITEC.IP.UI",
                "DisplayWithSpecifiedSetAndReturnValue", new object[] { _activeSession.AcousticZoneSet });
		    // For any result other than acNone, the zone table and the session's zonal parameters
		    // are rebuilt, and every plotting window for the zone set is updated using the "All"
		    // selector.
		    if (actionTaken != TLoadSaveActionTaken.acNone)
		    {
		        this.ctlParametersCommon.RefreshZoneTable();
                this._activeSession.UpdateZonalModeParameters();

                Plotting.Units.Plotting.UpDateAllWindows(_activeSession.AcousticZoneSet.DisplayName, _windowsToUpdateAll);
		    }
		}
        
        private void btnCopyZoneParms_Click(object sender, EventArgs e)
        {
            // No need to show form if there's only one zone.
            if (this._activeSession.ZonalModeParameters.Count < 2)
                return;

            List<string> zoneNames = new List<string>();
            List<string> zoneIds = new List<string>();
            // Needs at least two zones. Names are refreshed first so the dialog shows current zone
            // names; the dialog returns the chosen zone IDs.
            this._activeSession.UpdateZonalModeParametersZoneNames();
            foreach (KeyValuePair<string, ZoneParameter> dict in _activeSession.ZonalModeParameters)
            {
                zoneNames.Add(dict.Value.ZoneName);
                zoneIds.Add(dict.Key);
            }
            // zoneIds is replaced by the dialog's choice. The retrieved on-screen values are then
            // copied in full to each chosen zone's mode and aniso entries.
            zoneIds = frmCopyParameters.Display("Copy current on-screen parameters (all Modes) to which Zones?", zoneNames, zoneIds);

            // 1. Retrive the current values from the GUI into the backing parameters
            retrieve();

            // 2. Now update the dictionary parameters themselves for the zones chosen
            foreach (string zoneID in zoneIds)
            {
                foreach (KeyValuePair<string, ZoneParameter> dict in _activeSession.ZonalModeParameters)
                {
                    if (zoneID == dict.Key)
                    {
                        dict.Value.UpdateZoneParameters(_activeSession.ModeParameters);
                    }
                }
                foreach (KeyValuePair<string, ModeParameter> dict in _activeSession.ZonalAnisoParameters)
                {
                    if (zoneID == dict.Key)
                    {
                        dict.Value.UpdateModeParameters(_activeSession.AnisoModeParameters);
                    }
                }
            }
            
            this.tcMain.Refresh();

        }
		
		private void tcMain_MouseDoubleClick(object sender, MouseEventArgs e)
		{
            // Copy Calculate Mode Value to the other tabs.
            ctrlParameters ctrlParam = tcMain.SelectedTab.Controls[0] as ctrlParameters;
			// Double-clicking a mode tab copies its Calculate Mode checkbox to tabs whose TabIndex
			// is at or after the selected index, skipping Anisotropy and Output Curves. The
			// refresh then repaints the tab colours, which depend on CalculateMode.
			if (ctrlParam != null)
			{
                ctrlParameters ctrlParams;
                foreach (TabPage tp in tcMain.TabPages)
				{
                    if (tp.TabIndex >= tcMain.SelectedIndex)
					{
                        if ((tp.Text != "Anisotropy") && (tp.Text != "Output Curves"))
                        {
                            ctrlParams = tp.Controls[0] as ctrlParameters;
                            if (ctrlParams != null)
                                ctrlParams.CalculateModeGUIcb = ctrlParam.CalculateModeGUIcb;
                        }
                    }
				}
			}
			tcMain.Refresh();
        }

        /// <summary>
        /// Handler for the input curve set button.
        /// </summary>
        private void inputCurveSetButton_CurveSetSelected(object sender, ICurveSet curveSet)
        {
            // Updates the button, the warning, the session's CurveSet short name and the tool's
            // input set. The output name goes first and the chosen input set second; the check
            // compares spacing and irregularity, so the argument order does not change the result.
            if (_activeSession != null)
			{
                this.inputCurveSetButton.Text = curveSet.LongDisplayName;
                this.inputCurveSetButton.ForeColor = Color.FromName(curveSet.ColourName);

                warningIconBox1.Visible = ValidateInputOutputSetForDepths(_activeSession.OutputCurveSet, curveSet);
                _activeSession.CurveSet = curveSet.ShortName;
                _activeSession.DefinedTool.ChangeInputSet(_activeSession.CurveSet);
                this.tcMain.Refresh();
            }
        }

        /// <summary>
        /// Handler for output set selector button
        /// </summary>
        /// <remarks>If clicked and returned True, no issue as update chain handle new well hookup</remarks>
        private void outputCurveSetButton_CurveSetSelected(object sender, ICurveSet curveSet)
		{           
			// A null set is ignored. OutputCurveSet is set before ChangeOutputCurveSet, which
			// reads it.
			if (_activeSession != null && curveSet != null)
			{
				this.outputCurveSetButton.Text = curveSet.LongDisplayName;
                this.outputCurveSetButton.ForeColor = Color.FromName(curveSet.ColourName);

                warningIconBox1.Visible = ValidateInputOutputSetForDepths(_activeSession.CurveSet, curveSet);
                _activeSession.OutputCurveSet = curveSet.ShortName;
				ChangeOutputCurveSet();
			}
		}

        /// <summary>
        /// Handler for new curve set creation - sets the button to the new value.
        /// </summary>
        private void CurveSetCreated_EventHandler(object sender, CurveSetEventArgs curveSetArgs)
        {
            // A newly created set is handled exactly like a selection of that set.
            outputCurveSetButton_CurveSetSelected(sender, curveSetArgs.CurveSet);

        }
        /// <summary>
        /// Handler to show tooltip on warning icon.
        /// </summary>
        private void warningIconBox1_MouseHover(object sender, EventArgs args)
        {
            // Popup tooltip if the warning icon box is hovered.
            ToolTip tooltip = new ToolTip();
            tooltip.AutoPopDelay = 60 * 1000; // Keep the tooltip visible for a minute.
            tooltip.SetToolTip(this.warningIconBox1, "Due to differences in the input and output set (Step, Irregular, depth-level mis-match)" +
                       "\nsaving Waves on-depth to this set will result in an depth-offset or incomplete dataset." +
                       "\nProcessing can still continue, and all map/curve outputs will be resampled so they are on depth.");
        }

        private void cbAllZones_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means only the selected zones are processed; the button text shows which
            // mode is active.
            this._activeSession.ProcessSelectedZones = this.cbAllZones.Checked;
            if (this.cbAllZones.Checked)
            {
                this.cbAllZones.Text = "SELECTED";
            }
            else
            {
                this.cbAllZones.Text = "ALL ZONES";
            }
        }

        /// <summary>
        /// The semblance units drop box has been changed.
        /// </summary>
        private void cbSemblanceUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The session's units follow the combo at once, but conversion runs only on a real
            // change. Order matters: screen values are first committed in the old units, then
            // every stored zone and aniso parameter is converted, then the selected zones are
            // shown again in the new units.
            this._activeSession.SlownessUnits = this.cbSemblanceUnits.Text;
            if (this.cbSemblanceUnits.Text != this._lastUnits)
            {
                // Need to reload the zone parameters with the changed values
                this._lastUnits = this.cbSemblanceUnits.Text; 
                this.UpdateZoneParameters(this.ctlParametersCommon.CurrentlySelectedZones());

                // Now update all the high and low values currently stored with the newly selected units value
                foreach (KeyValuePair<string, ZoneParameter> dictZones in _activeSession.ZonalModeParameters)
                {
                    // Get all the mode parameters for the zone.
                    foreach (ModeParameter m in dictZones.Value.ZoneParameters)
                    {
                        m.ChangeSlownessUnits(this._activeSession.SlownessUnits);
                    }
                }
                // Now the anisotropy parameters
                foreach (KeyValuePair<string, ModeParameter> dictZones in _activeSession.ZonalAnisoParameters)
                {
                    // Get all the mode parameters for the zone.
                    dictZones.Value.ChangeSlownessUnits(this._activeSession.SlownessUnits);
                }

                // Update the GUI as required.
                DisplayZoneParameters(this.ctlParametersCommon.CurrentlySelectedZones());
            }
        }

        /// <summary>
        /// Do the Bit Sizes from Well Header - If none add button to header.
        /// </summary>
        private void btnBitsSizeFromWH_Click(object sender, EventArgs e)
        {
            // Scans the well's log attributes for "BitSize" and puts each parseable value into the
            // bit size combo, so the last match wins. Example: "8.5" sets the text to 8.5, parsed
            // and formatted with the current culture. Nothing changes when no value parses.
            if (this._activeSession.Well != null)
            {
                IWellLogAttributeIterator dictIter = this._activeSession.Well.LogAttributeIterator;
                while (dictIter.MoveNext())
                {
                    double bitSize;
                    if ((dictIter.Name == "BitSize") && (Double.TryParse(dictIter.Value, out bitSize)))
                    {
                        this.ccbBitSize.Text = bitSize.ToString();
                    }
                }
            }
        }
        #endregion

        #region Event Aggregation

        private void SubscribeToEvents()
        {
            // Parameter-set changes pass through ParameterSetChangedEventFilter first; the other
            // two events are not filtered.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ParameterSetChangedEvent>()
                .Subscribe(new Action<InterpEventArgs>(ParameterSetChangedEventHandler), new Predicate<InterpEventArgs>(ParameterSetChangedEventFilter));
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<WaveformModeChangedEvent>()
                .Subscribe(new Action<WaveformModeEventArgs>(waveformModeChanged));
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<WellSavedEvent>()
                .Subscribe(new Action<WellSavedEventArgs>(AutoSaveSession));
        }

        public void UnsubscribeFromEvents()
        {
            // Called by CleanUp and may also be called directly.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ParameterSetChangedEvent>()
                .Unsubscribe(new Action<InterpEventArgs>(ParameterSetChangedEventHandler));
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<WaveformModeChangedEvent>()
                .Unsubscribe(new Action<WaveformModeEventArgs>(waveformModeChanged));
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<WellSavedEvent>()
                .Unsubscribe(new Action<WellSavedEventArgs>(AutoSaveSession));
        }

        /// <summary>
        /// Only handle parameter set changes for this well and its acoustic zone set.
        /// </summary>
        private bool ParameterSetChangedEventFilter(InterpEventArgs args)
        {
            // Accepts only events whose well is the session's well and whose interp display name
            // equals the acoustic zone set's display name; events with a null Interp are rejected.
            return args.Interp != null && (this._activeSession.Well == args.Well && this._activeSession.AcousticZoneSet.DisplayName == args.Interp.DisplayName);
        }

        private void ParameterSetChangedEventHandler(InterpEventArgs args)
        {
            // The zonal dictionaries are rebuilt before the grid refresh, so the table matches
            // them.
            this._activeSession.UpdateZonalModeParameters();
            this.ctlParametersCommon.RefreshZoneTable();
        }

        private void waveformModeChanged(WaveformModeEventArgs args)
        {
            // The case-insensitive compare skips the write when only case differs, and a real
            // change is stored in upper case. Example: "p" against "P" changes nothing, while "s"
            // against "P" stores "S".
            if (this._matlabInterface != null && string.Compare(this._matlabInterface.CurveMode, args.Mode, true) != 0)
            {
                this._matlabInterface.CurveMode = args.Mode.ToUpper();
            }
        }

        private void AutoSaveSession(WellSavedEventArgs args)
        {
            // Autosaves as "last well-save" whenever a well-saved event arrives; this subscription
            // has no well filter.
            this.AutoSaveSessionToDisk("last well-save");
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private ctrlParameters ctrlParameters1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbTools;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnDeletePreviews;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ComboBox cmbPlotType;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.Button startSembProcessing;
        private System.Windows.Forms.Button previewSembPlot;
        private System.Windows.Forms.Button startSembDiag;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// These curve set buttons support drag-drop; the constructor and init set their Well, and
        /// their text is turned into set names by setNameFromString.
        /// </summary>
        private CurveSetButton outputCurveSetButton;
        private CurveSetButton inputCurveSetButton;
        private System.Windows.Forms.PictureBox warningIconBox1;
        private System.Windows.Forms.Button plotButton;
        private System.Windows.Forms.Button btnPrintExport;
        private System.Windows.Forms.Button btnDeleteZone;
        private System.Windows.Forms.Button btnNewZone;
        private System.Windows.Forms.TextBox textBoxParamSet;
        private System.Windows.Forms.Label labelParamSetName;
        private System.Windows.Forms.Button btnLoadZoneSet;
        private System.Windows.Forms.Button btnCopyZoneParms;
        private System.Windows.Forms.CheckBox cbAllZones;
        private System.Windows.Forms.SaveFileDialog saveCSVFileDialog;
        private System.Windows.Forms.ComboBox cbSemblanceUnits;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Public zone grid and common-parameter control; its selected rows drive every zone update
        /// and the process handlers read its ProcessBoxTitle.
        /// </summary>
        public ctlParametersCommon ctlParametersCommon;
        private System.Windows.Forms.Label label6;
        private CurveComboBox ccbMudSlownessCurve;
        private System.Windows.Forms.Label label5;
        private CurveComboBox ccbCaliperInputCurve;
        private System.Windows.Forms.Label lblBitCurveOrVal;
        private CurveComboBox ccbBitSize;
        private System.Windows.Forms.Button startSpecialRangeSemb;
        private System.Windows.Forms.Button btnBitsSizeFromWH;

        /// <summary>
        /// Disposes only the designer components; aggregator subscriptions are removed through
        /// CleanUp, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. tcMain is owner drawn, which is why tcMain_DrawItem paints every tab.
        /// The two designer tab pages are cleared by populate, and cbSemblanceUnits offers only
        /// "us/ft" and "us/m".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSession));
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ctrlParameters1 = new ctrlParameters();
            this.cbSemblanceUnits = new System.Windows.Forms.ComboBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnBitsSizeFromWH = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.ccbMudSlownessCurve = new CurveComboBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.ccbCaliperInputCurve = new CurveComboBox(this.components);
            this.lblBitCurveOrVal = new System.Windows.Forms.Label();
            this.ccbBitSize = new CurveComboBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.warningIconBox1 = new System.Windows.Forms.PictureBox();
            this.inputCurveSetButton = new CurveSetButton();
            this.label4 = new System.Windows.Forms.Label();
            this.outputCurveSetButton = new CurveSetButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbTools = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCopyZoneParms = new System.Windows.Forms.Button();
            this.btnLoadZoneSet = new System.Windows.Forms.Button();
            this.textBoxParamSet = new System.Windows.Forms.TextBox();
            this.labelParamSetName = new System.Windows.Forms.Label();
            this.btnPrintExport = new System.Windows.Forms.Button();
            this.btnDeleteZone = new System.Windows.Forms.Button();
            this.btnNewZone = new System.Windows.Forms.Button();
            this.plotButton = new System.Windows.Forms.Button();
            this.helpButton = new System.Windows.Forms.Button();
            this.cmbPlotType = new System.Windows.Forms.ComboBox();
            this.btnDeletePreviews = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.startSembProcessing = new System.Windows.Forms.Button();
            this.previewSembPlot = new System.Windows.Forms.Button();
            this.startSembDiag = new System.Windows.Forms.Button();
            this.cbAllZones = new System.Windows.Forms.CheckBox();
            this.saveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.startSpecialRangeSemb = new System.Windows.Forms.Button();
            this.ctlParametersCommon = new ctlParametersCommon();
            this.tabPage1.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningIconBox1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.ctrlParameters1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(838, 311);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // ctrlParameters1
            // 
            this.ctrlParameters1.AutoSize = true;
            this.ctrlParameters1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlParameters1.CalculateModeGUIcb = true;
            this.ctrlParameters1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlParameters1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlParameters1.Location = new System.Drawing.Point(3, 3);
            this.ctrlParameters1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlParameters1.MinimumSize = new System.Drawing.Size(650, 150);
            this.ctrlParameters1.Name = "ctrlParameters1";
            this.ctrlParameters1.Parameters = null;
            this.ctrlParameters1.Size = new System.Drawing.Size(832, 305);
            this.ctrlParameters1.TabIndex = 6;
            // 
            // cbSemblanceUnits
            // 
            this.cbSemblanceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSemblanceUnits.FormattingEnabled = true;
            this.cbSemblanceUnits.ItemHeight = 13;
            this.cbSemblanceUnits.Items.AddRange(new object[] {
            "us/ft",
            "us/m"});
            this.cbSemblanceUnits.Location = new System.Drawing.Point(189, 30);
            this.cbSemblanceUnits.Name = "cbSemblanceUnits";
            this.cbSemblanceUnits.Size = new System.Drawing.Size(69, 21);
            this.cbSemblanceUnits.TabIndex = 106;
            this.cbSemblanceUnits.SelectedIndexChanged += new System.EventHandler(this.cbSemblanceUnits_SelectedIndexChanged);
            // 
            // tcMain
            // 
            this.tcMain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tcMain.Controls.Add(this.tabPage1);
            this.tcMain.Controls.Add(this.tabPage2);
            this.tcMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tcMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcMain.Location = new System.Drawing.Point(3, 0);
            this.tcMain.Margin = new System.Windows.Forms.Padding(0);
            this.tcMain.Name = "tcMain";
            this.tcMain.Padding = new System.Drawing.Point(6, 4);
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(846, 339);
            this.tcMain.TabIndex = 5;
            this.tcMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tcMain_DrawItem);
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            this.tcMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tcMain_MouseDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(838, 311);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Waveform Session Files|*.WFSession|All Files|*.*";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "WFSession";
            this.saveFileDialog.Filter = "Waveform Session Files|*.WFSession|All Files|*.*";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tcMain);
            this.pnlMain.Location = new System.Drawing.Point(0, 81);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(849, 335);
            this.pnlMain.TabIndex = 4;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnBitsSizeFromWH);
            this.pnlTop.Controls.Add(this.label6);
            this.pnlTop.Controls.Add(this.ccbMudSlownessCurve);
            this.pnlTop.Controls.Add(this.label5);
            this.pnlTop.Controls.Add(this.ccbCaliperInputCurve);
            this.pnlTop.Controls.Add(this.lblBitCurveOrVal);
            this.pnlTop.Controls.Add(this.ccbBitSize);
            this.pnlTop.Controls.Add(this.label3);
            this.pnlTop.Controls.Add(this.cbSemblanceUnits);
            this.pnlTop.Controls.Add(this.warningIconBox1);
            this.pnlTop.Controls.Add(this.inputCurveSetButton);
            this.pnlTop.Controls.Add(this.label4);
            this.pnlTop.Controls.Add(this.outputCurveSetButton);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.cbTools);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(850, 83);
            this.pnlTop.TabIndex = 0;
            // 
            // btnBitsSizeFromWH
            // 
            this.btnBitsSizeFromWH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBitsSizeFromWH.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBitsSizeFromWH.ForeColor = System.Drawing.Color.Blue;
            this.btnBitsSizeFromWH.Location = new System.Drawing.Point(489, 4);
            this.btnBitsSizeFromWH.Name = "btnBitsSizeFromWH";
            this.btnBitsSizeFromWH.Size = new System.Drawing.Size(41, 23);
            this.btnBitsSizeFromWH.TabIndex = 117;
            this.btnBitsSizeFromWH.Text = "WH";
            this.btnBitsSizeFromWH.UseVisualStyleBackColor = true;
            this.btnBitsSizeFromWH.Click += new System.EventHandler(this.btnBitsSizeFromWH_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(297, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 113;
            this.label6.Text = "Mud Slowness:";
            // 
            // ccbMudSlownessCurve
            // 
            this.ccbMudSlownessCurve.AllowActiveWellChange = true;
            this.ccbMudSlownessCurve.AllowDragDrop = true;
            this.ccbMudSlownessCurve.AllowDrop = true;
            this.ccbMudSlownessCurve.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ccbMudSlownessCurve.CurveShortList = null;
            this.ccbMudSlownessCurve.DisplayMember = "Name";
            this.ccbMudSlownessCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbMudSlownessCurve.FilterCurveListByCurveShortList = false;
            this.ccbMudSlownessCurve.FormattingEnabled = true;
            this.ccbMudSlownessCurve.Location = new System.Drawing.Point(384, 56);
            this.ccbMudSlownessCurve.MaxCurveNameWidth = 0;
            this.ccbMudSlownessCurve.MaxDropDownItems = 30;
            this.ccbMudSlownessCurve.MaxSetNameWidth = 0;
            this.ccbMudSlownessCurve.Name = "ccbMudSlownessCurve";
            this.ccbMudSlownessCurve.SelectedCurveName = null;
            this.ccbMudSlownessCurve.SelectedCurveSet = null;
            this.ccbMudSlownessCurve.SelectedWell = null;
            this.ccbMudSlownessCurve.Size = new System.Drawing.Size(101, 21);
            this.ccbMudSlownessCurve.TabIndex = 112;
            this.ccbMudSlownessCurve.ValueMember = "Name";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(297, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 111;
            this.label5.Text = "Caliper Curve:";
            // 
            // ccbCaliperInputCurve
            // 
            this.ccbCaliperInputCurve.AllowActiveWellChange = true;
            this.ccbCaliperInputCurve.AllowDragDrop = true;
            this.ccbCaliperInputCurve.AllowDrop = true;
            this.ccbCaliperInputCurve.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ccbCaliperInputCurve.CurveShortList = null;
            this.ccbCaliperInputCurve.DisplayMember = "Name";
            this.ccbCaliperInputCurve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbCaliperInputCurve.FilterCurveListByCurveShortList = false;
            this.ccbCaliperInputCurve.FormattingEnabled = true;
            this.ccbCaliperInputCurve.Location = new System.Drawing.Point(384, 30);
            this.ccbCaliperInputCurve.MaxCurveNameWidth = 0;
            this.ccbCaliperInputCurve.MaxDropDownItems = 30;
            this.ccbCaliperInputCurve.MaxSetNameWidth = 0;
            this.ccbCaliperInputCurve.Name = "ccbCaliperInputCurve";
            this.ccbCaliperInputCurve.SelectedCurveName = null;
            this.ccbCaliperInputCurve.SelectedCurveSet = null;
            this.ccbCaliperInputCurve.SelectedWell = null;
            this.ccbCaliperInputCurve.Size = new System.Drawing.Size(101, 21);
            this.ccbCaliperInputCurve.TabIndex = 110;
            this.ccbCaliperInputCurve.ValueMember = "Name";
            // 
            // lblBitCurveOrVal
            // 
            this.lblBitCurveOrVal.AutoSize = true;
            this.lblBitCurveOrVal.Location = new System.Drawing.Point(297, 9);
            this.lblBitCurveOrVal.Name = "lblBitCurveOrVal";
            this.lblBitCurveOrVal.Size = new System.Drawing.Size(53, 13);
            this.lblBitCurveOrVal.TabIndex = 109;
            this.lblBitCurveOrVal.Text = "Bit Curve:";
            // 
            // ccbBitSize
            // 
            this.ccbBitSize.AllowActiveWellChange = true;
            this.ccbBitSize.AllowDragDrop = true;
            this.ccbBitSize.AllowDrop = true;
            this.ccbBitSize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ccbBitSize.CurveShortList = null;
            this.ccbBitSize.DisplayMember = "Name";
            this.ccbBitSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ccbBitSize.FilterCurveListByCurveShortList = false;
            this.ccbBitSize.FormattingEnabled = true;
            this.ccbBitSize.Location = new System.Drawing.Point(384, 5);
            this.ccbBitSize.MaxCurveNameWidth = 0;
            this.ccbBitSize.MaxDropDownItems = 30;
            this.ccbBitSize.MaxSetNameWidth = 0;
            this.ccbBitSize.Name = "ccbBitSize";
            this.ccbBitSize.SelectedCurveName = null;
            this.ccbBitSize.SelectedCurveSet = null;
            this.ccbBitSize.SelectedWell = null;
            this.ccbBitSize.Size = new System.Drawing.Size(101, 21);
            this.ccbBitSize.TabIndex = 108;
            this.ccbBitSize.ValueMember = "Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(93, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 107;
            this.label3.Text = "Slowness Units:";
            // 
            // warningIconBox1
            // 
            this.warningIconBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.warningIconBox1.Image = ((System.Drawing.Image)(resources.GetObject("warningIconBox1.Image")));
            this.warningIconBox1.Location = new System.Drawing.Point(824, 43);
            this.warningIconBox1.Name = "warningIconBox1";
            this.warningIconBox1.Size = new System.Drawing.Size(18, 18);
            this.warningIconBox1.TabIndex = 14;
            this.warningIconBox1.TabStop = false;
            this.warningIconBox1.Visible = false;
            this.warningIconBox1.MouseHover += new System.EventHandler(this.warningIconBox1_MouseHover);
            // 
            // inputCurveSetButton
            // 
            this.inputCurveSetButton.ForeColor = System.Drawing.Color.Black;
            this.inputCurveSetButton.Image = ((System.Drawing.Image)(resources.GetObject("inputCurveSetButton.Image")));
            this.inputCurveSetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.inputCurveSetButton.Location = new System.Drawing.Point(670, 15);
            this.inputCurveSetButton.Name = "inputCurveSetButton";
            this.inputCurveSetButton.ShowCreateNewSet = false;
            this.inputCurveSetButton.Size = new System.Drawing.Size(150, 23);
            this.inputCurveSetButton.TabIndex = 5;
            this.inputCurveSetButton.Text = "Default";
            this.inputCurveSetButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.inputCurveSetButton.UseVisualStyleBackColor = true;
            this.inputCurveSetButton.Well = null;
            this.inputCurveSetButton.CurveSetSelected += new CurveSetButton.CurveSetSelectedHandler(this.inputCurveSetButton_CurveSetSelected);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(563, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Output Set:";
            // 
            // outputCurveSetButton
            // 
            this.outputCurveSetButton.ForeColor = System.Drawing.Color.Black;
            this.outputCurveSetButton.Image = ((System.Drawing.Image)(resources.GetObject("outputCurveSetButton.Image")));
            this.outputCurveSetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.outputCurveSetButton.Location = new System.Drawing.Point(670, 40);
            this.outputCurveSetButton.Name = "outputCurveSetButton";
            this.outputCurveSetButton.ShowCreateNewSet = true;
            this.outputCurveSetButton.Size = new System.Drawing.Size(150, 23);
            this.outputCurveSetButton.TabIndex = 3;
            this.outputCurveSetButton.Text = "Default";
            this.outputCurveSetButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.outputCurveSetButton.UseVisualStyleBackColor = true;
            this.outputCurveSetButton.Well = null;
            this.outputCurveSetButton.CurveSetSelected += new CurveSetButton.CurveSetSelectedHandler(this.outputCurveSetButton_CurveSetSelected);
            this.outputCurveSetButton.CreateNewCurveSetCompleted += new CurveSetButton.CurveSetCreatedHandler(this.CurveSetCreated_EventHandler);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(22, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tool:";
            // 
            // cbTools
            // 
            this.cbTools.DisplayMember = "Name";
            this.cbTools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTools.DropDownWidth = 200;
            this.cbTools.FormattingEnabled = true;
            this.cbTools.Location = new System.Drawing.Point(67, 6);
            this.cbTools.Name = "cbTools";
            this.cbTools.Size = new System.Drawing.Size(191, 21);
            this.cbTools.Sorted = true;
            this.cbTools.TabIndex = 2;
            this.cbTools.ValueMember = "PrimaryOutputCurves";
            this.cbTools.SelectedIndexChanged += new System.EventHandler(this.cbTools_SelectedIndexChanged);
            this.cbTools.Validating += new System.ComponentModel.CancelEventHandler(this.validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(563, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Input Waveform Set:";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCopyZoneParms);
            this.pnlBottom.Controls.Add(this.btnLoadZoneSet);
            this.pnlBottom.Controls.Add(this.textBoxParamSet);
            this.pnlBottom.Controls.Add(this.labelParamSetName);
            this.pnlBottom.Controls.Add(this.btnPrintExport);
            this.pnlBottom.Controls.Add(this.btnDeleteZone);
            this.pnlBottom.Controls.Add(this.btnNewZone);
            this.pnlBottom.Controls.Add(this.plotButton);
            this.pnlBottom.Controls.Add(this.helpButton);
            this.pnlBottom.Controls.Add(this.cmbPlotType);
            this.pnlBottom.Controls.Add(this.btnDeletePreviews);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Controls.Add(this.btnLoad);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 546);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(850, 64);
            this.pnlBottom.TabIndex = 400;
            // 
            // btnCopyZoneParms
            // 
            this.btnCopyZoneParms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopyZoneParms.FlatAppearance.BorderSize = 0;
            this.btnCopyZoneParms.Location = new System.Drawing.Point(184, 3);
            this.btnCopyZoneParms.Name = "btnCopyZoneParms";
            this.btnCopyZoneParms.Size = new System.Drawing.Size(118, 23);
            this.btnCopyZoneParms.TabIndex = 417;
            this.btnCopyZoneParms.TabStop = false;
            this.btnCopyZoneParms.Text = "Copy Zone Params...";
            this.btnCopyZoneParms.UseVisualStyleBackColor = true;
            this.btnCopyZoneParms.Click += new System.EventHandler(this.btnCopyZoneParms_Click);
            // 
            // btnLoadZoneSet
            // 
            this.btnLoadZoneSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadZoneSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadZoneSet.ForeColor = System.Drawing.Color.Navy;
            this.btnLoadZoneSet.Location = new System.Drawing.Point(3, 3);
            this.btnLoadZoneSet.Name = "btnLoadZoneSet";
            this.btnLoadZoneSet.Size = new System.Drawing.Size(125, 23);
            this.btnLoadZoneSet.TabIndex = 416;
            this.btnLoadZoneSet.Text = "Load Zones/Tops";
            this.btnLoadZoneSet.UseVisualStyleBackColor = true;
            this.btnLoadZoneSet.Click += new System.EventHandler(this.btnLoadSaveParams_Click);
            // 
            // textBoxParamSet
            // 
            this.textBoxParamSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxParamSet.Location = new System.Drawing.Point(413, 5);
            this.textBoxParamSet.Name = "textBoxParamSet";
            this.textBoxParamSet.ReadOnly = true;
            this.textBoxParamSet.Size = new System.Drawing.Size(100, 20);
            this.textBoxParamSet.TabIndex = 415;
            // 
            // labelParamSetName
            // 
            this.labelParamSetName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelParamSetName.Location = new System.Drawing.Point(275, 8);
            this.labelParamSetName.Name = "labelParamSetName";
            this.labelParamSetName.Size = new System.Drawing.Size(132, 17);
            this.labelParamSetName.TabIndex = 414;
            this.labelParamSetName.Text = "Zone Set Name:";
            this.labelParamSetName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnPrintExport
            // 
            this.btnPrintExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintExport.FlatAppearance.BorderSize = 0;
            this.btnPrintExport.Location = new System.Drawing.Point(232, 28);
            this.btnPrintExport.Name = "btnPrintExport";
            this.btnPrintExport.Size = new System.Drawing.Size(70, 23);
            this.btnPrintExport.TabIndex = 413;
            this.btnPrintExport.TabStop = false;
            this.btnPrintExport.Text = "Export...";
            this.btnPrintExport.UseVisualStyleBackColor = true;
            this.btnPrintExport.Click += new System.EventHandler(this.btnPrintExport_Click);
            // 
            // btnDeleteZone
            // 
            this.btnDeleteZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteZone.FlatAppearance.BorderSize = 0;
            this.btnDeleteZone.Location = new System.Drawing.Point(428, 28);
            this.btnDeleteZone.Name = "btnDeleteZone";
            this.btnDeleteZone.Size = new System.Drawing.Size(86, 23);
            this.btnDeleteZone.TabIndex = 412;
            this.btnDeleteZone.TabStop = false;
            this.btnDeleteZone.Text = "Delete Zone";
            this.btnDeleteZone.UseVisualStyleBackColor = true;
            this.btnDeleteZone.Click += new System.EventHandler(this.btnDeleteZone_Click);
            // 
            // btnNewZone
            // 
            this.btnNewZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewZone.FlatAppearance.BorderSize = 0;
            this.btnNewZone.Location = new System.Drawing.Point(339, 28);
            this.btnNewZone.Name = "btnNewZone";
            this.btnNewZone.Size = new System.Drawing.Size(83, 23);
            this.btnNewZone.TabIndex = 410;
            this.btnNewZone.TabStop = false;
            this.btnNewZone.Text = "New Zone";
            this.btnNewZone.UseVisualStyleBackColor = true;
            this.btnNewZone.Click += new System.EventHandler(this.btnNewZone_Click);
            // 
            // plotButton
            // 
            this.plotButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.plotButton.FlatAppearance.BorderSize = 0;
            this.plotButton.Location = new System.Drawing.Point(645, 0);
            this.plotButton.Name = "plotButton";
            this.plotButton.Size = new System.Drawing.Size(79, 23);
            this.plotButton.TabIndex = 409;
            this.plotButton.TabStop = false;
            this.plotButton.Text = "Plot";
            this.plotButton.UseVisualStyleBackColor = true;
            this.plotButton.Click += new System.EventHandler(this.btnPlotQC_Click);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(645, 28);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(95, 23);
            this.helpButton.TabIndex = 408;
            this.helpButton.Text = "&Help";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // cmbPlotType
            // 
            this.cmbPlotType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPlotType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlotType.FormattingEnabled = true;
            this.cmbPlotType.Location = new System.Drawing.Point(645, 1);
            this.cmbPlotType.Name = "cmbPlotType";
            this.cmbPlotType.Size = new System.Drawing.Size(95, 21);
            this.cmbPlotType.TabIndex = 403;
            this.cmbPlotType.SelectedIndexChanged += new System.EventHandler(this.btnPlotQC_updateLabel);
            // 
            // btnDeletePreviews
            // 
            this.btnDeletePreviews.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeletePreviews.Location = new System.Drawing.Point(748, -1);
            this.btnDeletePreviews.Name = "btnDeletePreviews";
            this.btnDeletePreviews.Size = new System.Drawing.Size(95, 23);
            this.btnDeletePreviews.TabIndex = 402;
            this.btnDeletePreviews.Text = "Close &Previews";
            this.btnDeletePreviews.UseVisualStyleBackColor = true;
            this.btnDeletePreviews.Click += new System.EventHandler(this.btnDeletePreviews_Click);
            this.btnDeletePreviews.Validating += new System.ComponentModel.CancelEventHandler(this.validating);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(96, 28);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 405;
            this.btnSave.Text = "&Save Session";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Validating += new System.ComponentModel.CancelEventHandler(this.validating);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(748, 28);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 23);
            this.btnClose.TabIndex = 407;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnDone_Click);
            this.btnClose.Validating += new System.ComponentModel.CancelEventHandler(this.validating);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.Location = new System.Drawing.Point(3, 28);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(91, 23);
            this.btnLoad.TabIndex = 406;
            this.btnLoad.Text = "&Load Session";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.btnLoad.Validating += new System.ComponentModel.CancelEventHandler(this.validating);
            // 
            // startSembProcessing
            // 
            this.startSembProcessing.Location = new System.Drawing.Point(751, 442);
            this.startSembProcessing.Name = "startSembProcessing";
            this.startSembProcessing.Size = new System.Drawing.Size(91, 54);
            this.startSembProcessing.TabIndex = 401;
            this.startSembProcessing.Text = "Process";
            this.startSembProcessing.UseVisualStyleBackColor = true;
            this.startSembProcessing.Click += new System.EventHandler(this.startProcessing_Click);
            // 
            // previewSembPlot
            // 
            this.previewSembPlot.Location = new System.Drawing.Point(654, 473);
            this.previewSembPlot.Name = "previewSembPlot";
            this.previewSembPlot.Size = new System.Drawing.Size(90, 23);
            this.previewSembPlot.TabIndex = 403;
            this.previewSembPlot.Text = "Preview Plot";
            this.previewSembPlot.UseVisualStyleBackColor = true;
            this.previewSembPlot.Click += new System.EventHandler(this.startPreviewPlot_Click);
            // 
            // startSembDiag
            // 
            this.startSembDiag.Location = new System.Drawing.Point(654, 442);
            this.startSembDiag.Name = "startSembDiag";
            this.startSembDiag.Size = new System.Drawing.Size(90, 23);
            this.startSembDiag.TabIndex = 402;
            this.startSembDiag.Text = "Start Diagnostic";
            this.startSembDiag.UseVisualStyleBackColor = true;
            this.startSembDiag.Click += new System.EventHandler(this.startDiagnostic_Click);
            // 
            // cbAllZones
            // 
            this.cbAllZones.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAllZones.BackColor = System.Drawing.Color.Transparent;
            this.cbAllZones.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cbAllZones.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllZones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbAllZones.Location = new System.Drawing.Point(769, 484);
            this.cbAllZones.Name = "cbAllZones";
            this.cbAllZones.Size = new System.Drawing.Size(67, 21);
            this.cbAllZones.TabIndex = 404;
            this.cbAllZones.Text = "ALL ZONES";
            this.cbAllZones.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbAllZones.UseVisualStyleBackColor = false;
            this.cbAllZones.Visible = false;
            this.cbAllZones.CheckedChanged += new System.EventHandler(this.cbAllZones_CheckedChanged);
            // 
            // saveCSVFileDialog
            // 
            this.saveCSVFileDialog.DefaultExt = "CSV";
            this.saveCSVFileDialog.Filter = "Comma Separated Variable Files|*.CSV|All Files|*.*";
            // 
            // startSpecialRangeSemb
            // 
            this.startSpecialRangeSemb.Location = new System.Drawing.Point(527, 510);
            this.startSpecialRangeSemb.Name = "startSpecialRangeSemb";
            this.startSpecialRangeSemb.Size = new System.Drawing.Size(113, 21);
            this.startSpecialRangeSemb.TabIndex = 405;
            this.startSpecialRangeSemb.Text = "Process";
            this.startSpecialRangeSemb.UseVisualStyleBackColor = true;
            this.startSpecialRangeSemb.Click += new System.EventHandler(this.startSpecialRangeSemb_Click);
            // 
            // ctlParametersCommon
            // 
            this.ctlParametersCommon.AutoSize = true;
            this.ctlParametersCommon.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlParametersCommon.Location = new System.Drawing.Point(0, 425);
            this.ctlParametersCommon.Margin = new System.Windows.Forms.Padding(0);
            this.ctlParametersCommon.MinimumSize = new System.Drawing.Size(0, 121);
            this.ctlParametersCommon.Name = "ctlParametersCommon";
            this.ctlParametersCommon.ProcessBoxTitle = "Semblance";
            this.ctlParametersCommon.Session = null;
            this.ctlParametersCommon.Size = new System.Drawing.Size(850, 121);
            this.ctlParametersCommon.TabIndex = 200;
            this.ctlParametersCommon.TabStop = false;
            // 
            // ctlSession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.startSpecialRangeSemb);
            this.Controls.Add(this.cbAllZones);
            this.Controls.Add(this.previewSembPlot);
            this.Controls.Add(this.startSembDiag);
            this.Controls.Add(this.startSembProcessing);
            this.Controls.Add(this.ctlParametersCommon);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "ctlSession";
            this.Size = new System.Drawing.Size(850, 610);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ctlSession_HelpRequested);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningIconBox1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
