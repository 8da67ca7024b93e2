/*
 * Runs a cutoff sensitivity study. For every selected well it sweeps one cut value of the well's
 * cutoff interpretation from a start value to a stop value in fixed steps. After each
 * recalculation it records the chosen output parameters, then puts the interpretation back as it
 * was. The cutoff and output parameters offered for selection are built from the first selected
 * well's interpretation, and zone names can be checked across all wells before a run. IsValid must
 * pass before CalculateResults does any work, and output parameters are aggregated only after
 * every well has been swept. The study is saved and loaded by binary serialization, to the project
 * database or to a file, and is read back through a binder that admits only the study's own types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using FENVITEC.IP.API;
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.Core.Interpretation;
using FENVITEC.IP.Core.Misc;
using FENVITEC.IP.Database;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.AuditLogging;
using FENVITEC.IP.Services.Interfaces.Cutoff;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using FENVITEC.IP.Services.Interfaces.MessageBox;
using FENVITEC.IP.Services.Interfaces.ProgressMessageBox;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.CutoffSensitivity
{
    /// <summary>
    /// Every field not marked NonSerialized, including the well selection and the output parameter
    /// list, goes into the bytes written by SaveToDB and SaveToFile.
    /// </summary>
    [Serializable]
    public class CutoffSensitivity : TMultiWellModuleBase, ICutoffSensitivity, ICloneable
    {
        /// <summary>
        /// Older storage key; LoadFromDB reads it only when nothing is stored under
        /// DB_SAVE_NAME_V2.
        /// </summary>
        [NonSerialized]
        private const string DB_SAVE_NAME = "CutoffSensitivity";
        /// <summary>
        /// Key that SaveToDB writes and that LoadFromDB tries first.
        /// </summary>
        [NonSerialized]
        private const string DB_SAVE_NAME_V2 = "CutoffSensitivityV2";

        /// <summary>
        /// Wells the sweep runs over; parameter and output lists are built from the first one only,
        /// while zone checks and calculation use all of them.
        /// </summary>
        private SelectedWellList _wells;
        /// <summary>
        /// The range fields hold -999 until set, and IsValid reports that value as missing.
        /// </summary>
        private float _cutoffStartValue;
        private float _cutoffStopValue;
        private float _cutoffStep;
        /// <summary>
        /// Identifies the input curve and report whose cut value is varied; both indices are used
        /// directly against the interpretation's 1-based tables.
        /// </summary>
        private CutoffParameter _cutoffParameter;
        /// <summary>
        /// What is measured at each cut value; entries are added only through CreateOutputParameter
        /// and removed through the Clear methods.
        /// </summary>
        private List<ICutoffOutputParameter> _cutoffOutputParameters;
        /// <summary>
        /// Not saved, so after deserialization this is null until Displays or AddDisplay recreates
        /// it.
        /// </summary>
        [NonSerialized]
        private List<ICutoffSensitivityDisplay> _displays;


        /// <summary>
        /// Start, stop and step begin at -999 so that IsValid flags them until the caller sets real
        /// values.
        /// </summary>
        public CutoffSensitivity()
        {
            _wells = new SelectedWellList(true);

            _cutoffStartValue = -999;
            _cutoffStopValue = -999;
            _cutoffStep = -999;

            _cutoffOutputParameters = new List<ICutoffOutputParameter>();
            _displays = new List<ICutoffSensitivityDisplay>();
        }

        #region Implementation of ICutoffSensitivity

        public ISelectedWellList Wells
        {
            get { return _wells; }
            // Any ISelectedWellList that is not a SelectedWellList makes this cast throw
            // InvalidCastException.
            set { _wells = (SelectedWellList)value; }
        }
        public float CutoffStartValue
        {
            get { return _cutoffStartValue; }
            set { _cutoffStartValue = value; }
        }

        public float CutoffStopValue
        {
            get { return _cutoffStopValue; }
            set { _cutoffStopValue = value; }
        }

        public float CutoffStep
        {
            get { return _cutoffStep; }
            set { _cutoffStep = value; }
        }

        public ICutoffParameter CutoffParameter
        {
            get { return _cutoffParameter; }
            // Null passes the cast and leaves the study without a parameter, which IsValid then
            // reports.
            set { _cutoffParameter = (CutoffParameter)value; }
        }

        public IEnumerable<ICutoffOutputParameter> CutoffOutputParameters
        {
            // Returns the live list, so callers see later additions and removals.
            get { return _cutoffOutputParameters; }
        }

        public IEnumerable<ICutoffSensitivityDisplay> Displays
        {
            get
            {
                // The list is null after loading because the field is not serialized.
                if (_displays == null) 
                {
                    _displays = new List<ICutoffSensitivityDisplay>();
                }
                else
                {
                    // Null or uninitialised displays are dropped on every read, so callers only
                    // enumerate usable ones.
                    _displays.RemoveAll(d => d == null || !d.Initialized);
                }
                return _displays;
            }
        }

        public object Clone()
        {
            // Copying is left entirely to the helper.
            return CutoffSensitivityHelper.CloneObject(this);
        }

        /// <summary>
        /// Serializes the whole study and stores the bytes under the V2 key for the current user,
        /// replacing anything stored there through SetCurrentUserObject.
        /// </summary>
        public override void SaveToDB()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                //new format using the UseSimpleAssemblyNameStyle
                BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Persistence))
                {
                    Binder = new VersionIndependentBinder(),
                    AssemblyFormat = FormatterAssemblyStyle.Simple
                };
                try
                {
                    // On a serialization failure the reason goes to the console and the exception
                    // is rethrown, so nothing is stored.
                    bf.Serialize(ms, this);
                    ((IDatabaseAccess)ProjectManager.Instance).SetCurrentUserObject(DB_SAVE_NAME_V2, (int)ms.Length, ms.ToArray());
                }
                catch (SerializationException e)
                {
                    Console.WriteLine("Failed to serialize. Reason: " + e.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Writes the given study to a file in the same binary form as SaveToDB, but with a File
        /// streaming context.
        /// </summary>
        internal static void SaveToFile(ICutoffSensitivity cutoffSensitivity, string fileName)
        {
            // FileMode.Create overwrites any existing file, so a failed save still leaves the old
            // contents truncated.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            //new format using the UseSimpleAssemblyNameStyle
            BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.File))
            {
                Binder = new VersionIndependentBinder(),
                AssemblyFormat = FormatterAssemblyStyle.Simple
            };
            try
            {
                bf.Serialize(fs, cutoffSensitivity);
            }
            catch (SerializationException e)
            {
                Console.WriteLine("Failed to serialize. Reason: " + e.Message);
                throw;
            }
            finally
            {
                // The stream is closed whether or not serialization succeeded.
                fs.Close();
            }
        }

        /// <summary>
        /// Lists one selectable cut parameter for each used input curve in each used report of the
        /// first well's interpretation. The list is empty when there are no wells or that well has
        /// no interpretation.
        /// </summary>
        public IEnumerable<ICutoffParameter> GetCutoffParameters()
        {
            List<ICutoffParameter> parameterList = new List<ICutoffParameter>();
            if (_wells.Count > 0)
            {
                IWell well = _wells[0];

                ICutoff cutoffInterp = CutoffSensitivityHelper.GetCutoffInterp(well);

                if (cutoffInterp != null)
                {
                    for (int iReport = 1; iReport <= 5; ++iReport)
                    {
                        if (cutoffInterp.UseReport[iReport])
                        {
                            // When reports 1 and 2 are both used, report 2 is skipped because
                            // report 1 already carries the combined name.
                            if (iReport != 2 || !cutoffInterp.UseReport[iReport - 1])
                            {
                                for (int inCurve = 1; inCurve <= 50; ++inCurve)
                                {
                                    ICutoffCurve crv = cutoffInterp.InputCurveDefinitions[inCurve];
                                    if (crv.IsUsed)
                                    {
                                        string reportName;
                                        // For example, with reports 1 and 2 named "A" and "B" and
                                        // a used curve "X", this yields one entry "X Cut A/B" with
                                        // report index 1 and none for report 2.
                                        if (iReport == 1 && cutoffInterp.UseReport[iReport + 1])
                                        {
                                            reportName = cutoffInterp.ReportName[iReport] + "/" + cutoffInterp.ReportName[iReport + 1];
                                        }
                                        else
                                        {
                                            reportName = cutoffInterp.ReportName[iReport];
                                        }
                                        // The curve index stored here is the 1-based table index,
                                        // which CalculateResults uses without adjustment.
                                        CutoffParameter cp = new CutoffParameter(string.Format("{0} Cut {1}", crv.InputCurveShortName, reportName), inCurve, iReport);
                                        parameterList.Add(cp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return parameterList;
        }
        
        /// <summary>
        /// Collects the zone names from every well's interpretation, with the all-zones entry
        /// first. Later names follow in order of first appearance.
        /// </summary>
        public IEnumerable<string> GetAllUniqueZoneNames()
        {
            List<string> zoneNames = new List<string>() { CutoffSensitivityConstants.AllZones };
            ICutoff cutoffInterp;
            foreach (IWell well in _wells)
            {
                cutoffInterp = CutoffSensitivityHelper.GetCutoffInterp(well);
                if (cutoffInterp != null)
                {
                    foreach (IZone zone in cutoffInterp.Zones)
                    {
                        // List.Contains compares strings exactly, so names differing only in case
                        // are both kept.
                        if (!zoneNames.Contains(zone.ZoneName))
                        {
                            zoneNames.Add(zone.ZoneName);
                        }
                    }
                }
            }
            return zoneNames;
        }
        
        /// <summary>
        /// Returns false if any well has a blank or duplicated zone name. Each offending well adds
        /// one heading line to errorMessage however many of its zones fail, and errorMessage is
        /// empty when the result is true.
        /// </summary>
        public bool AllZonesHaveUniqueNonBlankNames(out string errorMessage)
        {
            bool result = true;
            bool displayWellHeading;
            StringBuilder errorBuilder = new StringBuilder();
            ICutoff cutoffInterp;
            foreach(IWell well in _wells)
            {
                displayWellHeading = false;
                cutoffInterp = CutoffSensitivityHelper.GetCutoffInterp(well);
                if (cutoffInterp != null)
                {
                    foreach (IZone zone in cutoffInterp.Zones)
                    {
                        if (!ZoneHasUniqueNonBlankName(cutoffInterp.Zones, zone))
                        {
                            result = false;
                            // The flag is reset for each well, so a well is named once even when
                            // several of its zones fail.
                            if (!displayWellHeading)
                            {
                                errorBuilder.Append(
                                    string.Format("The well \"{0}\" has zones that have blank or duplicate names in the Cutoff parameter set.\n",
                                    well.Identity.ExtendedPwi));
                                displayWellHeading = true;
                            }
                        }
                    }
                }
            }
            errorMessage = errorBuilder.ToString();
            return result;
        }

        /// <summary>
        /// A zone fails if its name is empty or whitespace, or if another zone (by ZoneIndex) has
        /// exactly the same name.
        /// </summary>
        private bool ZoneHasUniqueNonBlankName(IEnumerable<IZone> zoneCollection, IZone zone)
        {
            if (string.IsNullOrEmpty(zone.ZoneName.Trim()))
            {
                return false;
            }
            foreach (IZone testZone in zoneCollection)
            {
                // The duplicate test uses the untrimmed, case-sensitive names, so "A" and "A "
                // count as different.
                if (testZone.ZoneIndex != zone.ZoneIndex && string.Equals(testZone.ZoneName, zone.ZoneName))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Builds every output parameter the first well's interpretation can offer, per used
        /// report. Each report gets Net and N/G, then two entries for each used input curve:
        /// average and PhiSoH for a water-saturation curve, average and thickness-style H
        /// otherwise. For example, one used report with two used curves, one of them a saturation
        /// curve, gives six entries.
        /// </summary>
        public IEnumerable<ICutoffOutputParameter> GetCutoffOutputParameterList()
        {
            List<ICutoffOutputParameter> outputParameters = new List<ICutoffOutputParameter>();
            if (_wells.Count > 0)
            {
                IWell well = _wells[0];

                ICutoff cutoffInterp = CutoffSensitivityHelper.GetCutoffInterp(well);

                if (cutoffInterp != null)
                {
                    for (int iReport = 1; iReport <= 5; ++iReport)
                    {
                        if (cutoffInterp.UseReport[iReport])
                        {
                            outputParameters.Add(new CutoffOutputParameter("Net " + cutoffInterp.ReportName[iReport], "Net " + cutoffInterp.ReportLongName[iReport], AppConstants.Cutoff.CutoffParameterType.Net, iReport, 0));
                            outputParameters.Add(new CutoffOutputParameter("N/G " + cutoffInterp.ReportName[iReport], "Net/Gross " + cutoffInterp.ReportLongName[iReport], AppConstants.Cutoff.CutoffParameterType.Ng, iReport, 0));
                            // inCurve is advanced for every definition, used or not, so it stays
                            // the 0-based position in the enumeration. CalculateResults adds one
                            // before passing it on.
                            int inCurve = 0;
                            foreach (ICutoffCurve crv in cutoffInterp.InputCurveDefinitions)
                            {
                                if (crv.IsUsed)
                                {
                                    if (crv.SwCurve)
                                    {
                                        outputParameters.Add(new CutoffOutputParameter("Av " + crv.InputCurveShortName + " " + cutoffInterp.ReportName[iReport],
                                            "Av " + crv.InputCurveShortName + " " + cutoffInterp.ReportLongName[iReport],
                                            AppConstants.Cutoff.CutoffParameterType.AvSw,
                                            iReport, inCurve));
                                        outputParameters.Add(new CutoffOutputParameter("PhiSoH " + cutoffInterp.ReportName[iReport],
                                            "PhiSoH " + cutoffInterp.ReportLongName[iReport],
                                            AppConstants.Cutoff.CutoffParameterType.PhiSoH,
                                            iReport, inCurve));
                                    }
                                    else
                                    {
                                        outputParameters.Add(new CutoffOutputParameter("Av " + crv.InputCurveShortName + " " + cutoffInterp.ReportName[iReport],
                                            "Av " + crv.InputCurveShortName + " " + cutoffInterp.ReportLongName[iReport],
                                            AppConstants.Cutoff.CutoffParameterType.Av,
                                            iReport, inCurve));
                                        outputParameters.Add(new CutoffOutputParameter(crv.InputCurveShortName + "H " + cutoffInterp.ReportName[iReport],
                                            crv.InputCurveShortName + "H " + cutoffInterp.ReportLongName[iReport],
                                            AppConstants.Cutoff.CutoffParameterType.AvH,
                                            iReport, inCurve));
                                    }
                                }
                                ++inCurve;
                            }
                        }
                    }
                }
            }
            return outputParameters;
        }

        /// <summary>
        /// Sweeps the cut parameter for every well and output parameter, then aggregates each
        /// output parameter. Returns false if validation fails, the user cancels, or a zone
        /// calculation fails. Returns true only when every well was processed and aggregation ran.
        /// </summary>
        public bool CalculateResults(bool reportProgress)
        {
            IEnumerable<string> errors;
            if (!IsValid(out errors)) 
            {
                return false;
            }
            ICutoffInternal cutoffInterp;
            bool cachedAllZonesFlag;
            float[] cachedZoneCutoffValues;
            int[] cachedZoneCurveIDs;
            // Number of steps in the range; for example, start 0.1, stop 0.5 and step 0.1 round to
            // 4, giving five cut values 0.1 to 0.5.
            int errorCount = (int)Math.Round((_cutoffStopValue - _cutoffStartValue) / _cutoffStep);
            int valuesCalculated = 0;
            int valuesToCalculate = errorCount + 1;
            IProgressMessageBoxService service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IProgressMessageBoxService>();
            int progress = 0;
            IProgressMessageBoxCreationOptions options;
            IProgressMessageBox pholder = null;
            // Total progress units: one per well, output parameter and cut value; skipped output
            // parameters still count their full share.
            int totalValues = _wells.Count * _cutoffOutputParameters.Count * valuesToCalculate;
            bool continueCalculation = false;
            try
            {
                // A progress box with a cancel button appears only when progress is requested and
                // the service is available; all progress and cancel checks depend on pholder being
                // non-null.
                if (reportProgress && service != null)
                {
                    options = service.CreateProgressMessageBoxCreationOptions();
                    options.ShowCancelButton = true;
                    options.Description = "Calculating Cutoff Sensitivity values.";
                    options.ShowProgressBar = true;
                    pholder = service.GetOrCreateProgressMessageBox(options);
                    pholder.Progress = 0;
                    pholder.ShowAsync();
                }
                //Loop through the wells
                foreach (IWell well in _wells)
                {
                    try
                    {
                        // The start event is paired with the completion event in the finally
                        // block, so both are logged even if this well throws or returns early.
                        AddAuditEvent(well, AuditEventType.CutoffSensitivityCalc);
                        cutoffInterp = CutoffSensitivityHelper.GetCutoffInterp(well);
                        // A well without a cutoff parameter set throws, which ends the whole run
                        // rather than skipping that well.
                        if (!cutoffInterp.IntrpSet)
                        {
                            throw new ApplicationException("No Cutoff parameter set exists.  Please run the Cutoff and Summation module.");
                        }
                        // The interpretation's all-zones flag is cached once per well so that each
                        // output parameter's finally block can restore it.
                        cachedAllZonesFlag = cutoffInterp.SingleCutValueForAllZones;
                        foreach (CutoffOutputParameter outputParameter in _cutoffOutputParameters)
                        {
                            // An output parameter either targets all zones or one named zone,
                            // which must exist in this well.
                            bool allZonesParameter = outputParameter.ZoneName.Equals(CutoffSensitivityConstants.AllZones);
                            IZone outputParameterZone = null;
                            if (!allZonesParameter)
                            {
                                outputParameterZone = cutoffInterp.FindZone(outputParameter.ZoneName);
                            }
                            if (outputParameterZone == null && !allZonesParameter)
                            {
                                // Once the user has chosen Yes to All, later missing zones are
                                // skipped without asking; Cancel stops the run, and every other
                                // answer skips this output parameter for this well only.
                                if (!continueCalculation)
                                {
                                    string message = string.Format("Zone '{0}' does not exist in {1}. Would you like to continue?", outputParameter.ZoneName, well.Identity.ExtendedPwi);
                                    IMessageBoxService messageBoxService = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetServiceThrowIfMissing<IMessageBoxService>();
                                    AppConstants.MessageBox.IPDialogResult result = messageBoxService.Show(message,"Missing Zone", AppConstants.MessageBox.IPMessageBoxButtons.Cancel | AppConstants.MessageBox.IPMessageBoxButtons.No | AppConstants.MessageBox.IPMessageBoxButtons.YesToAll | AppConstants.MessageBox.IPMessageBoxButtons.Yes, AppConstants.MessageBox.IPMessageBoxIcon.Warning);
                                    if (result == AppConstants.MessageBox.IPDialogResult.Cancel)
                                    {
                                        return false;
                                    }
                                    if(result == AppConstants.MessageBox.IPDialogResult.YesToAll)
                                    {
                                        continueCalculation = true;
                                    }
                                }
                                if (pholder != null)
                                {
                                    // The skipped parameter's whole share of cut values is added
                                    // so the percentage still reaches 100 at the end.
                                    valuesCalculated += valuesToCalculate;
                                    progress = (int)(valuesCalculated * 100.0 / totalValues);
                                    if (progress > pholder.Progress)
                                    {
                                        pholder.Progress = progress;
                                    }
                                    if (pholder.IsCancelled)
                                    {
                                        return false;
                                    }
                                }
                                continue;
                            }
                            // Looks up which zone parameter holds the cut value for the chosen
                            // curve and report; this number addresses the per-zone parameters that
                            // are read and written below.
                            int cutParam = cutoffInterp.InputCurveDefinitions[_cutoffParameter.InputCurveIndex].CutValueParameterNumber[_cutoffParameter.ReportIndex];
                            // Current values and curve IDs of the affected zones are captured so
                            // the finally block can put them back exactly.
                            cachedZoneCutoffValues = GetCutoffValues(cutoffInterp, allZonesParameter, outputParameterZone, cutParam, out cachedZoneCurveIDs);

                            try
                            {
                                // Zones are switched to individual cut values and the
                                // interpretation is flagged as in a sensitivity run for the
                                // duration of the sweep.
                                cutoffInterp.SingleCutValueForAllZones = false;
                                cutoffInterp.CalculatingSensitivity = true;
                                for (int i = 0; i <= errorCount; i++)
                                {
                                    float cutoffValue = _cutoffStartValue + i * _cutoffStep;
                                    int curveID = -1;
                                    // Each step writes one value to every affected zone, with a
                                    // curve ID of -1.
                                    SetCutoffValues(cutoffInterp, allZonesParameter, outputParameterZone, cutParam, new float[] { cutoffValue }, new int[] { curveID });

                                    // Returning here still runs the finally blocks, so the
                                    // interpretation is restored and the completion audit event is
                                    // logged.
                                    if (!Calculate(cutoffInterp))
                                    {
                                        return false;
                                    }
                                    // Zonal totals are recalculated only for all-zones parameters,
                                    // because those read results across every zone.
                                    if (allZonesParameter)
                                    {
                                        cutoffInterp.CalcZonalTotalResults();
                                    }

                                    // Results are filed under the cut value, so each well adds to
                                    // the same per-value entry of this output parameter.
                                    var cutoffOutputParameterValue = outputParameter.GetCutoffOutputParameterValue(cutoffValue);
                                    cutoffOutputParameterValue.GetCalculationParameters(cutoffInterp, allZonesParameter,
                                        outputParameterZone, outputParameter.ReportIndex, outputParameter.CurveIndex + 1);

                                    if (pholder != null)
                                    {
                                        ++valuesCalculated;
                                        progress = (int)(valuesCalculated * 100.0 / totalValues);
                                        if (progress > pholder.Progress)
                                        {
                                            pholder.Progress = progress;
                                        }
                                        if (pholder.IsCancelled)
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // Restoring and recalculating puts the well's interpretation and
                                // its results back to their state before the sweep, whether the
                                // loop finished, returned early or threw.
                                SetCutoffValues(cutoffInterp, allZonesParameter, outputParameterZone, cutParam, cachedZoneCutoffValues,
                                    cachedZoneCurveIDs);
                                cutoffInterp.SingleCutValueForAllZones = cachedAllZonesFlag;
                                cutoffInterp.CalculatingSensitivity = false;
                                Calculate(cutoffInterp);
                            }
                        }
                    }
                    finally
                    {
                        AddAuditEvent(well, AuditEventType.CutoffSensitivityCalcComplete);
                    }
                }
                if (pholder != null)
                {
                    // The description is changed and progress set to -1 before aggregation, which
                    // can take noticeable time.
                    pholder.Description = "Finalising Cutoff Sensitivity calculations";
                    pholder.Progress = -1;
                }

                //Aggregate and calculate results
                foreach (CutoffOutputParameter outputParameter in _cutoffOutputParameters)
                {
                    // Aggregation happens only after every well has been swept, and is skipped
                    // entirely when the run ends early.
                    outputParameter.Calculate();
                }
            }
            finally
            {
                if (pholder != null)
                {
                    // The box is closed even when the run returns early or throws.
                    pholder.Progress = 100;
                    pholder.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Writes cut values and curve IDs into the zones. When all zones are targeted, or the
        /// target zone's flag parameter is set, every zone is written, either with one value
        /// broadcast to all or with one value per zone in Zones order. Otherwise only the given
        /// zone is written, and exactly one value is required.
        /// </summary>
        private void SetCutoffValues(ICutoff cutoffInterp, bool allZones, IZone zone, int paramNum, float[] values, int[] curveIDs)
        {
            // The short-circuit skips the zone lookup in the all-zones case, where zone is null.
            bool isZonalParameter = !allZones && zone.FindParameter(41).BoolValue;
            if (allZones || isZonalParameter) 
            {
                List<IZone> zones = new List<IZone>(cutoffInterp.Zones);
                // For example, three zones accept one value or three values; two values throw.
                if (values.Length != zones.Count && values.Length != 1)
                {
                    throw new ApplicationException("Number of saved values does not match number of zones");
                }
                int i = 0;
                foreach (IZone testZone in zones)
                {
                    if (values.Length == 1)
                    {
                        testZone.FindParameter(paramNum).NumericValue = values[0];
                        ((InterpParameter)testZone.FindParameter(paramNum)).CrvID = curveIDs[0];
                    }
                    else
                    {
                        testZone.FindParameter(paramNum).NumericValue = values[i];
                        ((InterpParameter)testZone.FindParameter(paramNum)).CrvID = curveIDs[i];
                    }
                    ++i;
                }
            }
            else
            {
                if (values.Length != 1)
                {
                    throw new ApplicationException("Number of saved values does not match number of zones");
                }
                zone.FindParameter(paramNum).NumericValue = values[0];
                ((InterpParameter)zone.FindParameter(paramNum)).CrvID = curveIDs[0];
            }
        }

        /// <summary>
        /// Mirrors SetCutoffValues. It reads the value and curve number of the same zones in the
        /// same Zones order, so the returned arrays can be written back position for position.
        /// </summary>
        private float[] GetCutoffValues(ICutoff cutoffInterp, bool allZones, IZone zone, int paramNum, out int[] CurveIDs)
        {
            List<float> values = new List<float>();
            List<int> curveIDs = new List<int>();
            bool isZonalParameter = !allZones && zone.FindParameter(41).BoolValue;
            if (allZones || isZonalParameter)
            {
                foreach (IZone testZone in cutoffInterp.Zones)
                {
                    values.Add(testZone.FindParameter(paramNum).NumericValue);
                    curveIDs.Add(testZone.FindParameter(paramNum).CurveNumberValue);
                }
            }
            else
            {
                values.Add(zone.FindParameter(paramNum).NumericValue);
                curveIDs.Add(zone.FindParameter(paramNum).CurveNumberValue);
            }
            CurveIDs = curveIDs.ToArray();
            return values.ToArray();
        }

        /// <summary>
        /// Recalculates every zone of the interpretation and passes on whether that succeeded.
        /// </summary>
        private bool Calculate(ICutoff cutoffInterp)
        {
            return ((IZoneSet)cutoffInterp).CalculateAllZones();
        }

        /// <summary>
        /// Loads the study saved for the current user, preferring the V2 entry. Returns null when
        /// neither entry holds any data.
        /// </summary>
        internal static CutoffSensitivity LoadFromDB()
        {
            CutoffSensitivity cs = null;

            IProjectManager pm = ProjectManager.Instance;

            // Falls back to the older key only when the V2 lookup returns null.
            byte[] data = ((IDatabaseAccess)pm).GetCurrentUserObject(DB_SAVE_NAME_V2) ?? ((IDatabaseAccess)pm).GetCurrentUserObject(DB_SAVE_NAME);

            if (data != null)
            {
                using (MemoryStream ms = new MemoryStream(data))
                {
                    //new format using the UseSimpleAssemblyNameStyle
                    BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Persistence))
                    {
                        Binder = new StudyBinder(),
                        AssemblyFormat = FormatterAssemblyStyle.Simple
                    };
                    try
                    {
                        ms.Seek(0, SeekOrigin.Begin);
                        cs = (CutoffSensitivity)bf.Deserialize(ms);
                        // Deserialization does not run the constructor, so this call is made on
                        // the restored object before it is returned.
                        cs.SubscribeToEvents();
                    }
                    catch (SerializationException e)
                    {
                        Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
                        // A failed read is logged to the console and rethrown rather than
                        // returning null.
                        throw;
                    }
                }
            }


            return cs;
        }

        /// <summary>
        /// Reads a study written by SaveToFile, through the same restricted binder as LoadFromDB.
        /// FileMode.Open throws when the file does not exist.
        /// </summary>
        internal static CutoffSensitivity LoadFromFile(string fileName)
        {
            CutoffSensitivity cs = null;

            FileStream fs = new FileStream(fileName, FileMode.Open);
            try
            {
                //new format using the UseSimpleAssemblyNameStyle
                BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.File))
                {
                    Binder = new StudyBinder(),
                    AssemblyFormat = FormatterAssemblyStyle.Simple
                };
                cs = (CutoffSensitivity)bf.Deserialize(fs);
                cs.SubscribeToEvents();
            }
            catch (SerializationException e)
            {
                Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
                throw;
            }
            finally
            {
                // The file is closed on success and on any exception, including casts that fail
                // for a different root type.
                fs.Close();
            }

            return cs;
        }

        /// <summary>
        /// Reads only the types that a saved study holds - those of this part, of the cutoff
        /// service interfaces and of the cutoff constants, and lists of them - so a file or
        /// stored object that names any other type is refused before its objects are made.
        /// </summary>
        private class StudyBinder : VersionIndependentBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The base binder resolves the name first; a type it cannot resolve is refused
                // just like one outside the admitted assemblies.
                Type type = base.BindToType(assemblyName, typeName);
                if (type == null || !Admits(type))
                    throw new SerializationException("A cutoff sensitivity study holds no " + typeName);
                return type;
            }

            private static bool Admits(Type type)
            {
                // Arrays and lists are judged by their element type, so
                // List<ICutoffOutputParameter> is admitted through its interface's assembly.
                if (type.IsArray)
                    return Admits(type.GetElementType());
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                    return Admits(type.GetGenericArguments()[0]);
                // Only three assemblies are admitted: this study's own, the cutoff service
                // interfaces', and the one holding the cutoff constants.
                return type.Assembly == typeof(CutoffSensitivity).Assembly || type.Assembly == typeof(ICutoffOutputParameter).Assembly
                    || type.Assembly == typeof(AppConstants.Cutoff.CutoffParameterType).Assembly;
            }
        }
        
        #endregion Implementation of ICutoffSensitivity

        #region Auditing
        
        /// <summary>
        /// Send the audit message for the Sensitivity Calculation
        /// </summary>
        /// <param name="well">The well</param>
        /// <param name="auditEventType">The type of audit event</param>
        private void AddAuditEvent(IWell well, AuditEventType auditEventType)
        {
            IAuditEventArgs auditEventArgs = new AuditEventArgs(
                this,
                AuditingDecode.AuditEvent(auditEventType),
                auditEventType,
                auditEventType.ToString() + " .");

            IWellAuditLoggerService auditService = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IWellAuditLoggerService>();
            auditService.AddEvent(well, auditEventArgs);
        }
        #endregion Auditing

        /// <summary>
        /// Reports only those selected wells that have positive index and database numbers and are
        /// loaded.
        /// </summary>
        protected override System.Collections.Generic.List<IWell> GetAllWellsInModule()
        {
            List<IWell> wellList = new List<IWell>();
            foreach (IWell well in _wells)
            {
                if (well.IndexNumber > 0 && well.IsLoaded && well.DatabaseNumber > 0)
                {
                    wellList.Add(well);
                }
            }
            return wellList;
        }

        /// <summary>
        /// A closing well is also dropped from the selection so that later runs and parameter lists
        /// no longer use it.
        /// </summary>
        protected override void WellClosing(IWell well)
        {
            base.WellClosing(well);
            _wells.Remove(well);
        }

        /// <summary>
        /// Adds a copy that targets all zones.
        /// </summary>
        public ICutoffOutputParameter CreateOutputParameter(ICutoffOutputParameter sourceParameter)
        {
            return CreateOutputParameter(sourceParameter, CutoffSensitivityConstants.AllZones);
        }

        /// <summary>
        /// Copies the descriptive fields of the source into a new output parameter owned by this
        /// study, for the given zone. A null source adds nothing and returns null, and repeated
        /// calls add separate copies.
        /// </summary>
        public ICutoffOutputParameter CreateOutputParameter(ICutoffOutputParameter sourceParameter, string zoneName)
        {
            if (sourceParameter == null)
            {
                return null;
            }
            CutoffOutputParameter op = new CutoffOutputParameter()
            {
                ShortName = sourceParameter.ShortName,
                LongName = sourceParameter.LongName,
                ReportIndex = sourceParameter.ReportIndex,
                CurveIndex = sourceParameter.CurveIndex,
                CutoffParamType = sourceParameter.CutoffParamType,
                ZoneName = zoneName
            };
            _cutoffOutputParameters.Add(op);
            return op;
        }

        /// <summary>
        /// Removes the first matching entry, and does nothing if it is not in the list.
        /// </summary>
        public void ClearOutputParameter(ICutoffOutputParameter outputParameter)
        {
            _cutoffOutputParameters.Remove(outputParameter);
        }

        public void ClearOutputParameters()
        {
            _cutoffOutputParameters.Clear();
        }

        /// <summary>
        /// Collects every problem rather than stopping at the first, and returns true only when
        /// none were found.
        /// </summary>
        public bool IsValid(out IEnumerable<string> errorMessages)
        {
            List<string> messages = new List<string>();
            if(((ICollection<IWell>)Wells).Count == 0)
            {
                messages.Add(CutoffSensitivityConstants.ErrorMessages.MissingWell);
            }
            if (CutoffParameter == null)
            {
                messages.Add(CutoffSensitivityConstants.ErrorMessages.MissingParameter);
            }
            // -999 is the unset value given by the constructor.
            if (CutoffStartValue == -999)
            {
                messages.Add(CutoffSensitivityConstants.ErrorMessages.MissingStart);
            }
            if (CutoffStopValue == -999)
            {
                messages.Add(CutoffSensitivityConstants.ErrorMessages.MissingStop);
            }
            if (CutoffStep == -999)
            {
                messages.Add(CutoffSensitivityConstants.ErrorMessages.MissingStep);
            }
            // An unset stop of -999 with a start of 0 reports both a missing stop and
            // stop-before-start; equal start and stop pass and give a single cut value.
            if (CutoffStopValue < CutoffStartValue)
            {
                messages.Add(CutoffSensitivityConstants.ErrorMessages.StopLessThanStart);
            }

            errorMessages = messages;
            return !errorMessages.Any();
        }

        /// <summary>
        /// Registers a display for this session only; null is ignored, and the list is recreated if
        /// loading left it null.
        /// </summary>
        public void AddDisplay(ICutoffSensitivityDisplay display)
        {
            if (display == null)
            {
                return;
            }
            if (_displays == null)
            {
                _displays = new List<ICutoffSensitivityDisplay>();
            }
            _displays.Add(display);
        }
    }
}
