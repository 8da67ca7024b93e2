/*
 * Exports the dips of one image pick set into curves of the pick set's well, one row per dip in an
 * irregular curve set. Curve names are derived from the output curve set name and the dip
 * orientation. SyncDipCurves then finds or creates the set and its curves, clears their old data,
 * and writes each dip that passes the data type filter through a curve data iterator at an
 * adjusted depth. Apparent-orientation runs also copy tool readings and compute caliper and
 * investigation depth. Curve references live in fields filled by Fixup or by curve creation, and
 * PrepareForSerialization drops them before serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.API.AuditLogging;
using System.Drawing;



#pragma warning disable 618
namespace FENVITEC.IP.ImageAnalysis.Data
{
    /// <summary>
    /// Holds one export configuration (name, filter, tool labels, orientation, output set) plus
    /// live curve references that each run rebuilds. The references are not meant to travel through
    /// serialization: call PrepareForSerialization before serializing and Fixup afterwards, because
    /// curves are looked up again by their derived names.
    /// </summary>
    [Serializable]
    public class DipSyncTask : ICloneable
    {
        #region Member variables

        //Constants that refer to dip curve short descriptions
        private const string trueDipAngleCurveShortDescription = "true dip angle";
        /// <summary>
        /// The angle and azimuth descriptions come in true, apparent and rotated pairs;
        /// SetCurveNamesFromOrientation copies one pair into the instance fields, and they end up
        /// in curve descriptions and in failure messages.
        /// </summary>
        private const string trueDipAzimuthCurveShortDescription = "true dip azimuth";
        private const string appDipAngleCurveShortDescription = "apparent dip angle";
        private const string appDipAzimuthCurveShortDescription = "apparent dip azimuth";
        private const string rotDipAngleCurveShortDescription = "rotated dip angle";
        private const string rotDipAzimuthCurveShortDescription = "rotated dip azimuth";
        /// <summary>
        /// These descriptions do not depend on orientation; CheckAndCreateCurves passes them
        /// unchanged as short descriptions and formats them into the full description of each
        /// created curve.
        /// </summary>
        private const string dipGradeCurveShortDescription = "dip grade";
        private const string dipSymbolCurveShortDescription = "dip symbol";
        private const string dipColorCurveShortDescription = "dip color";
        private const string dipDatatypeCurveShortDescription = "datatype name";
        private const string dipInfoArrayCurveShortDescription = "info array";
        private const string dipCenteredDepthCurveShortDescription = "centered depth";

        //Constants that build up the full descriptions
        private const string dipSyncCurveFullDescriptionPrefix = "Auto populated ";
        /// <summary>
        /// Full description = prefix + short description + suffix + pick set name, for example
        /// "Auto populated dip grade from Pick Set : " followed by the set name; it is stored in
        /// both Description and Comments of every curve created by a run.
        /// </summary>
        private const string dipSyncCurveFullDescriptionSuffix = " from Pick Set : ";

        //Constants that are used when creating new curves
        private const string dipAngleCurveUnits = "deg";
        /// <summary>
        /// Units are written only to newly created curves. OutputDip reads the units of the actual
        /// curve, not these constants, so a curve created here with "deg" receives degrees.
        /// </summary>
        private const string dipAzimuthCurveUnits = "deg";
        /// <summary>
        /// Empty units leave the grade, symbol, color, datatype and info array curves unitless.
        /// </summary>
        private const string dipGradeCurveUnits = "";
        private const string dipSymbolCurveUnits = "";
        private const string dipColorCurveUnits = "";
        private const string dipDatatypeCurveUnits = "";
        private const string dipInfoArrayCurveUnits = "";

        //Constants for naming default curve sets and curves.
        public const string DefaultIrregularSetName = "Dips";
        private const string defaultCreateSetLongName = "Dips exported from image pick sets";
        /// <summary>
        /// Mnemonics are appended after "set:" to form full names; only the angle/azimuth pair that
        /// matches the current orientation is in use at a time, while the other pairs stay unused
        /// until orientation changes.
        /// </summary>
        private const string defaultTrueDipAngleCurveName = "DPTR";
        private const string defaultTrueDipAzimuthCurveName = "DPAZ";
        private const string defaultAppDipAngleCurveName = "DPAP";
        private const string defaultAppDipAzimuthCurveName = "DPAA";
        private const string defaultRotDipAngleCurveName = "DPRP";
        private const string defaultRotDipAzimuthCurveName = "DPRZ";
        private const string defaultDipGradeCurveName = "GRADE";
        private const string defaultDipSymbolCurveName = "SYMBOL";
        private const string defaultDipColorCurveName = "COLOR";
        private const string defaultDatatypeCurveName = "DATATYPE";
        private const string defaultInfoArrayCurveName = "INFOARRAY";
        private const string defaultCenteredDepthCurveName = "CENTERDDEPTH";

        //Constants for default curve types 
        private const string defaultTrueDipAngleCurveType = "Dip_Mag_True";
        /// <summary>
        /// Curve type strings set on created curves. The angle/azimuth types follow orientation
        /// together with the names, the others are fixed, and the centered depth curve is created
        /// with an empty type.
        /// </summary>
        private const string defaultTrueDipAzimuthCurveType = "Dip_Azi_True";
        private const string defaultAppDipAngleCurveType = "Dip_Mag_App";
        private const string defaultAppDipAzimuthCurveType = "Dip_Azi_App";
        private const string defaultRotDipAngleCurveType = "Dip_Mag_Rot";
        private const string defaultRotDipAzimuthCurveType = "Dip_Azi_Rot";
        private const string defaultDipGradeCurveType = "Dip_Quality";
        private const string defaultDipSymbolCurveType = "Dip_Symbol";
        private const string defaultDipColorCurveType = "Colour";
        private const string defaultDatatypeCurveType = "Dip_Type";
        private const string defaultInfoArrayCurvetype = "InfoArray";

        /// <summary>
        /// Label only: it is put in front of each FailMessage so several tasks' failures can be
        /// told apart.
        /// </summary>
        private string name = "";
        /// <summary>
        /// Every lookup, curve creation and audit event goes through pickSet.Well, so this must be
        /// non-null and have a well before Fixup, GetParams or SyncDipCurves run.
        /// </summary>
        private ImagePickSet pickSet = null;
        private bool autoSync = false;

        /// <summary>
        /// Full "set:curve" names rebuilt by SetCurveNames whenever the output set or the
        /// orientation changes; there are no setters, so they always follow those two values.
        /// </summary>
        private string dipAngleCurveName = "";
        private string dipAzimuthCurveName = "";
        private string dipGradeCurveName = "";
        private string dipSymbolCurveName = "";
        private string dipColorCurveName = "";
        private string dipDatatypeCurveName = "";
        private string dipInfoArrayCurveName = "";
        private string dipCenteredDepthCurveName = "";

        /// <summary>
        /// Chosen together with the angle/azimuth names so name, description and type stay
        /// consistent.
        /// </summary>
        private string dipAngleCurveType = "";
        private string dipAzimuthCurveType = "";

        /// <summary>
        /// Stays null until the Filter getter first runs and creates an All-mode filter.
        /// </summary>
        private DataTypeFilter filter = null;

        private bool defaultLockedTask = false;

        private string toolID = "";
        private string toolName = "";
        private string toolTemplateName = "";

        /// <summary>
        /// Receives the exported curves; set to "Dips" by the constructor.
        /// </summary>
        private string outputCurveSetName = "";

        /// <summary>
        /// Live output curves, filled by Fixup and CheckAndCreateCurves and cleared by
        /// PrepareForSerialization; null here means "not found yet", which triggers creation.
        /// </summary>
        private ICurve dipAngleCurve = null;
        private ICurve dipAzimuthCurve = null;
        private ICurve dipGradeCurve = null;
        private ICurve dipSymbolCurve = null;
        private ICurve dipColorCurve = null;
        private ICurve dipDatatypeCurve = null;
        private ICurve dipInfoArrayCurve = null;
        private ICurve dipCenteredDepthCurve = null;

        /// <summary>
        /// Extra curves used only in Apparent orientation and created by CreateAdditionalCurves.
        /// Fixup does not look these up, so between runs they keep whatever the last apparent run
        /// created until PrepareForSerialization clears them.
        /// </summary>
        private ICurve p1azCurve = null;
        private ICurve rbCurve = null;
        private ICurve haziCurve = null;
        private ICurve deviCurve = null;
        private ICurve ecalCurve = null;
        private ICurve doiCurve = null;
        /// <summary>
        /// Reader over the tool's curves, reset to null at the start of each run and built on the
        /// first apparent dip.
        /// </summary>
        private ICurveDataIterator extraIterator = null;

        /// <summary>
        /// Placeholder text; the constructor's SetCurveNames call overwrites both values.
        /// </summary>
        private string dipAngleCurveShortDescription = "dip angle";
        private string dipAzimuthCurveShortDescription = "dip azimuth";

        /// <summary>
        /// Holds the enum's zero value until assigned; any value other than Apparent or Derotated
        /// yields the true-dip names.
        /// </summary>
        private DipOrientator.Orientation orientation;

        /// <summary>
        /// Counts rows written by OutputDip during the current run; reset at the start of
        /// SyncDipCurves and reported even when the run fails part way.
        /// </summary>
        private int numberExportedDips = 0;

        private bool apparentDip = false;

        #endregion Member variables

        #region Constructors 

        /// <summary>
        /// outputCurveSetName has to be assigned before SetCurveNames, because every derived name
        /// starts with it; after construction the names have the form "Dips:GRADE".
        /// </summary>
        public DipSyncTask(ImagePickSet pickSet)
        {
            this.pickSet = pickSet;

            outputCurveSetName = DefaultIrregularSetName;

            SetCurveNames();
        }

        /// <summary>
        /// Rebuilds every derived name from outputCurveSetName. Set "Dips" gives "Dips:GRADE",
        /// "Dips:SYMBOL", "Dips:COLOR", "Dips:DATATYPE", "Dips:INFOARRAY" and "Dips:CENTERDDEPTH";
        /// an empty set name gives ":GRADE", which CreateCurve later places in the "Default" set.
        /// </summary>
        private void SetCurveNames()
        {
            SetCurveNamesFromOrientation();
            dipGradeCurveName = outputCurveSetName + ":GRADE";
            dipSymbolCurveName = outputCurveSetName + ":SYMBOL";
            dipColorCurveName = outputCurveSetName + ":COLOR";
            dipDatatypeCurveName = outputCurveSetName + ":DATATYPE";
            dipInfoArrayCurveName = outputCurveSetName + ":INFOARRAY";
            dipCenteredDepthCurveName = outputCurveSetName + ":CENTERDDEPTH";
        }

        /// <summary>
        /// Sets the mnemonic pair, short descriptions and curve types as one unit: Apparent gives
        /// DPAP/DPAA, Derotated gives DPRP/DPRZ, and any other orientation gives DPTR/DPAZ, each
        /// prefixed with the output set name and a colon.
        /// </summary>
        private void SetCurveNamesFromOrientation()
        {
            if (orientation == DipOrientator.Orientation.Apparent)
            {
                dipAngleCurveName = outputCurveSetName + ":" + defaultAppDipAngleCurveName;
                dipAzimuthCurveName = outputCurveSetName + ":" + defaultAppDipAzimuthCurveName;
                dipAngleCurveShortDescription = appDipAngleCurveShortDescription;
                dipAzimuthCurveShortDescription = appDipAzimuthCurveShortDescription;
                dipAngleCurveType = defaultAppDipAngleCurveType;
                dipAzimuthCurveType = defaultAppDipAzimuthCurveType;
            }
            else if (orientation == DipOrientator.Orientation.Derotated)
            {
                dipAngleCurveName = outputCurveSetName + ":" + defaultRotDipAngleCurveName;
                dipAzimuthCurveName = outputCurveSetName + ":" + defaultRotDipAzimuthCurveName;
                dipAngleCurveShortDescription = rotDipAngleCurveShortDescription;
                dipAzimuthCurveShortDescription = rotDipAzimuthCurveShortDescription;
                dipAngleCurveType = defaultRotDipAngleCurveType;
                dipAzimuthCurveType = defaultRotDipAzimuthCurveType;
            }
            else
            {
                // Fallback branch, taken by every orientation that is neither Apparent nor
                // Derotated.
                dipAngleCurveName = outputCurveSetName + ":" + defaultTrueDipAngleCurveName;
                dipAzimuthCurveName = outputCurveSetName + ":" + defaultTrueDipAzimuthCurveName;
                dipAngleCurveShortDescription = trueDipAngleCurveShortDescription;
                dipAzimuthCurveShortDescription = trueDipAzimuthCurveShortDescription;
                dipAngleCurveType = defaultTrueDipAngleCurveType;
                dipAzimuthCurveType = defaultTrueDipAzimuthCurveType;

            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// A task without a filter exports every data type; assigning null makes the next read
        /// create a fresh All-mode filter again.
        /// </summary>
        public DataTypeFilter Filter
        {
            get
            {
                if (filter == null)
                {
                    filter = new DataTypeFilter(DataTypeFilter.FilterMode.All);
                }

                return filter;
            }
            set { filter = value; }
        }

        /// <summary>
        /// Only the constructor sets the pick set; Clone passes the same instance to the copy, so
        /// both tasks export from one pick set.
        /// </summary>
        public ImagePickSet PickSet
        {
            get { return pickSet; }
        }

        /// <summary>
        /// This is the new Locked Task flag indicating that this Dip Sync Task cannot be changed and
        /// is the Default Task from the Tool Template 
        /// </summary>
        [Obsolete("Default Locked Tasks are no longer supported and will be removed after Deserialization")]
        public bool DefaultLockedTask
        {
            get { return defaultLockedTask; }
            set { defaultLockedTask = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Name getters return "" instead of null so callers can call Trim() directly;
        /// CheckAndCreateCurves relies on that for every curve.
        /// </summary>
        public string DipAngleCurveName
        {
            get
            {
                if (dipAngleCurveName != null)
                {
                    return dipAngleCurveName;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DipAzimuthCurveName
        {
            get 
            {
                if (dipAzimuthCurveName != null)
                {
                    return dipAzimuthCurveName;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DipGradeCurveName
        {
            get 
            {
                if (dipGradeCurveName != null)
                {
                    return dipGradeCurveName;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DipSymbolCurveName
        {
            get 
            {
                if (dipSymbolCurveName != null)
                {
                    return dipSymbolCurveName;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DipDatatypeCurveName
        {
            get
            {
                if (dipDatatypeCurveName != null)
                {
                    return dipDatatypeCurveName;
                }

                return "";
            }
        }

        public string DipColorCurveName
        {
            get 
            {
                if (dipColorCurveName != null)
                {
                    return dipColorCurveName;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DipInfoArrayCurveName
        {
            get
            {
                if (dipInfoArrayCurveName != null)
                {
                    return dipInfoArrayCurveName;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DipCenteredDepthCurveName
        {
            get
            {
                if (dipCenteredDepthCurveName != null)
                {
                    return dipCenteredDepthCurveName;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Live curve getters: null before Fixup or a sync has run, after PrepareForSerialization,
        /// or when a name is blank.
        /// </summary>
        public ICurve DipAngleCurve
        {
            get { return dipAngleCurve; }
        }

        public ICurve DipAzimuthCurve
        {
            get { return dipAzimuthCurve; }
        }


        public ICurve DipGradeCurve
        {
            get { return dipGradeCurve; }
        }

        public ICurve DipSymbolCurve
        {
            get { return dipSymbolCurve; }
        }

        public ICurve DipDatatypeCurve
        {
            get { return dipDatatypeCurve; }
        }

        public ICurve DipColorCurve
        {
            get { return dipColorCurve; }
        }

        public ICurve DipInfoArrayCurve
        {
            get { return dipInfoArrayCurve; }
        }

        public ICurve DipCenteredDepthCurve
        {
            get { return dipCenteredDepthCurve; }
        }

        /// <summary>
        /// Marked obsolete with the error flag, so any code that uses it fails to compile; the
        /// field remains part of the serialized state.
        /// </summary>
        [Obsolete("AutoSync Dip Sync Tasks are no longer supported", true)]
        public bool AutoSync
        {
            get { return autoSync; }
            set { autoSync = value; }
        }

        /// <summary>
        /// Within this class ToolName appears in GetParams, while ToolID and ToolTemplateName are
        /// only copied by Clone; the ITool passed to SyncDipCurves is chosen by the caller.
        /// </summary>
        public string ToolID
        {
            get { return toolID; }
            set { toolID = value; }
        }

        public string ToolName
        {
            get { return toolName; }
            set { toolName = value; }
        }

        public string ToolTemplateName
        {
            get { return toolTemplateName; }
            set { toolTemplateName = value; }
        }


        [Obsolete("Use DipSyncTask.Orientation instead", true)]
        public bool ApparentDip
        {
            get { return apparentDip; }
            set { apparentDip = value; }
        }

        /// <summary>
        /// Setting orientation regenerates all curve names, so switching from Apparent to true
        /// orientation moves the angle/azimuth names from DPAP/DPAA to DPTR/DPAZ. Held curve
        /// references are not updated until Fixup or the next sync.
        /// </summary>
        public DipOrientator.Orientation Orientation
        {
            get { return orientation; }
            set 
            { 
                orientation = value;
                SetCurveNames();
            }
        }

        /// <summary>
        /// Changing the set renames every derived curve, for example "Out" gives "Out:GRADE";
        /// curves already held still point at the old set until Fixup runs.
        /// </summary>
        public string OutputCurveSetName
        {
            get { return outputCurveSetName; }
            set
            {
                outputCurveSetName = value;
                SetCurveNames();
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// True only when both angle and azimuth names are non-null and non-empty; a name made only
        /// of spaces still passes. SyncDipCurves repeats the same test inline.
        /// </summary>
        public bool DipCurvesSpecified()
        {
            if (dipAngleCurveName != null && dipAzimuthCurveName != null &&
                dipAngleCurveName != "" && dipAzimuthCurveName != "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// Re-resolves the eight output curves by full name on the pick set's well. A missing curve
        /// comes back null, which CheckAndCreateCurves treats as "create"; the extra apparent
        /// curves are not looked up here.
        /// </summary>
        public void Fixup()
        {
            dipAngleCurve  = pickSet.Well.FindCurve(DipAngleCurveName);
            dipAzimuthCurve = pickSet.Well.FindCurve(DipAzimuthCurveName);
            dipGradeCurve = pickSet.Well.FindCurve(DipGradeCurveName);
            dipSymbolCurve = pickSet.Well.FindCurve(DipSymbolCurveName);
            dipColorCurve = pickSet.Well.FindCurve(DipColorCurveName);
            dipDatatypeCurve = pickSet.Well.FindCurve(DipDatatypeCurveName);
            dipInfoArrayCurve = pickSet.Well.FindCurve(DipInfoArrayCurveName);
            dipCenteredDepthCurve = pickSet.Well.FindCurve(DipCenteredDepthCurveName);
            
        }

        /// <summary>
        /// Drops every curve and iterator reference so the serialized task carries names rather
        /// than curve objects; call Fixup afterwards to reconnect to the well's curves.
        /// </summary>
        public void PrepareForSerialization()
        {
            dipAngleCurve = null;
            dipAzimuthCurve = null;
            dipGradeCurve = null;
            dipSymbolCurve = null;
            dipColorCurve = null;
            dipDatatypeCurve = null;
            dipInfoArrayCurve = null;
            dipCenteredDepthCurve = null;
            p1azCurve = null;
            rbCurve = null;
            haziCurve = null;
            deviCurve = null;
            ecalCurve = null;
            doiCurve = null;
            extraIterator = null;
        }

        /// <summary>
        /// create a string that has all the config settings in a readable form
        /// </summary>
        /// <returns></returns>
        private string GetParams()
        {
            // Builds the detail text attached to the export audit event in SyncDipCurves; the date
            // line reads the local clock at call time, so two calls produce different text.
            StringBuilder paramBuilder = new StringBuilder();

            paramBuilder.AppendLine("Image Analysis: Export Picks to Curves Parameters");
            paramBuilder.AppendLine();

            paramBuilder.AppendFormat("Well:      {0}", pickSet.Well.DisplayName);
            paramBuilder.AppendLine();

            paramBuilder.AppendFormat("Tool:      {0}", ToolName);
            paramBuilder.AppendLine();

            paramBuilder.AppendFormat("Date:      {0} {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
            paramBuilder.AppendLine();

            paramBuilder.AppendLine();

            paramBuilder.AppendLine("Export");
            paramBuilder.AppendFormat("   Data Types:\t\t\t {0}", Filter.Mode.ToString());
            paramBuilder.AppendLine();
            paramBuilder.AppendLine("   Selected Data Types");
            // Named types are listed only when the mode is neither None nor All, using the keys of
            // the filter's user-defined types.
            if (Filter.Mode == DataTypeFilter.FilterMode.None)
            {
                paramBuilder.AppendLine("       None");
            }
            else if (Filter.Mode == DataTypeFilter.FilterMode.All)
            {
                paramBuilder.AppendLine("       All");
            }
            else
            {
                foreach (string name in Filter.UserDefinedTypes.Keys)
                {
                    paramBuilder.AppendFormat("       {0}", name);
                    paramBuilder.AppendLine();
                }
            }

            paramBuilder.AppendLine("   Orientation");
            paramBuilder.AppendFormat("       Orientation:        {0}", Orientation.ToString());
            paramBuilder.AppendLine();
            paramBuilder.AppendFormat("       Tool:               {0}", ToolName);
            paramBuilder.AppendLine();

            // Lists the derived curve names, which exist even when the curves themselves have not
            // been created yet.
            paramBuilder.AppendLine("   Curves");
            paramBuilder.AppendFormat("       Dip Angle Curve:         {0}", DipAngleCurveName);
            paramBuilder.AppendLine();
            paramBuilder.AppendFormat("       Dip Azimuth Curve:       {0}", DipAzimuthCurveName);
            paramBuilder.AppendLine();
            paramBuilder.AppendFormat("       Dip Grade Curve:         {0}", DipGradeCurveName);
            paramBuilder.AppendLine();
            paramBuilder.AppendFormat("       Dip Symbol Curve:        {0}", DipSymbolCurveName);
            paramBuilder.AppendLine();
            paramBuilder.AppendFormat("       Dip Color Curve:         {0}", DipColorCurveName);
            paramBuilder.AppendLine();
            paramBuilder.AppendFormat("       Dip Datatype Curve:   {0}", DipDatatypeCurveName);
            paramBuilder.AppendLine();
            paramBuilder.AppendFormat("       Dip InfoArray Curve:     {0}", DipInfoArrayCurveName);
            paramBuilder.AppendLine();

            return paramBuilder.ToString();
        }
        

        /// <summary>
        /// Runs one full export: resolve and create curves, clear them, write every filtered dip in
        /// list order, then raise change notifications. Failed starts true and becomes false only
        /// after the loop finishes, so missing names, a curve creation failure or an exception all
        /// report failure, with the reason in FailMessage. Audit events mark the begin and end of
        /// the run.
        /// </summary>
        public DipCurveUpdateResults SyncDipCurves(List<DipInformation> orderedPickSetDips, bool insertHistorySavePoint, ITool tool)
        {
            // Note - as of Sept 07 this method does not do any splits so will not generate a ChangeCurveDepthWithSplitSavePointMemento.
            // This presumes it is only ever used for auto sync when we don't want the based orientation disturbed.
            DipCurveUpdateResults syncResults = new DipCurveUpdateResults();
            // Assume failure until every dip has been processed.
            syncResults.Failed = true;
            // decodedEvent is reused as the label for the begin, user-action and end events of
            // this run.
            string decodedEvent = AuditingDecode.AuditEvent(AuditEventType.ImportEvent);

            //Insert a history save point if desired.  Note that more might have to be done to ensure that this is
            //by itself rather than a part of a transaction that has multiple history save points.
            if (insertHistorySavePoint)
            {
                ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(this, decodedEvent, AuditEventType.OperationBegin, "Image Analysis dip sync save point"));
            }
            ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(this, decodedEvent, AuditEventType.UserAction, "Image Analysis dip sync begin run."));

            // All curve work is inside try, so any exception becomes a FailMessage and an audit
            // event instead of propagating, and finally always logs the end event.
            try
            {


                // Fixup runs first so existing curves are reused rather than created again; the
                // count and the tool reader are reset so each run starts fresh.
                Fixup();
                numberExportedDips = 0;
                extraIterator = null;

                // Same test as DipCurvesSpecified; without both names no curve set or curve is
                // touched.
                if (dipAngleCurveName != null && dipAzimuthCurveName != null &&
                    dipAngleCurveName != "" && dipAzimuthCurveName != "")
                {
                    
                    //First check to see if the output curve set exists and if not create it.
                    CheckAndCreateCurveSet();

                    //We then want to null out any curves that exist.
                    NullCurvesIfPresent();

                    // We want a list of all the curves to re-sync spacing on if splits have occurred during operation
                    syncResults.CurveSetsToClean = GetCurveSetsToCleanupAfterDipSync();                    

                    //We then wish to check each individual curve and create them if they don't exist. Only do this if all
                    //the other curves were successfully created.
                    if (CheckAndCreateCurves(syncResults))
                    {
                        // Both curves must exist, because OutputDip writes nothing without them
                        // and the notifications below use them without null checks.
                        if ((dipAngleCurve != null) && (dipAzimuthCurve != null))
                        {

                            // Extra curves are created before InitialiseIterator so the iterator
                            // includes them.
                            if (orientation == DipOrientator.Orientation.Apparent)
                            {
                                CreateAdditionalCurves(tool);
                            }

                            // The iterator is built only after every curve exists; a curve created
                            // later would not be part of it.
                            ICurveDataIterator iterator = InitialiseIterator();

                            // One export audit event per run, carrying the GetParams text as
                            // details.
                            string auditTitle = string.Format("Image Analysis Export Picks to Curves {0}.", pickSet.Name);
                            ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(pickSet.Well, pickSet.Name,
                                                                                AuditEventType.ImportEvent, auditTitle,
                                                                                GetParams()));

                            // Dips are written in the order given; each one moves the iterator to
                            // its adjusted depth.
                            foreach (DipInformation dipInfo in orderedPickSetDips)
                            {
                                if (Filter.DoesDataTypePassFilter(dipInfo.DataType))
                                {
                                    // adjDepth is the row depth; the pick's own Depth is stored
                                    // separately in the centered depth curve by OutputDip.
                                    double adjDepth = DataUtils.CalculateAdjustedDepth(dipInfo, tool, pickSet.Well);

                                    
                                    OutputDip(iterator, adjDepth, dipInfo.Depth, dipInfo.Orientation,
                                              dipInfo.Quality, dipInfo.Symbol, dipInfo.Color, dipInfo.DataType.Name,
                                              dipAngleCurve, dipAzimuthCurve, dipGradeCurve, dipSymbolCurve,
                                              dipColorCurve, dipDatatypeCurve, dipCenteredDepthCurve);

                                    // Extra tool readings and the info array are written at the
                                    // iterator's current row, which OutputDip has just positioned.
                                    if (orientation == DipOrientator.Orientation.Apparent)
                                    {
                                        OutputExtraInfo(tool, iterator, dipInfo.Depth);
                                    }

                                    OutputInfoArray(iterator, dipInfo.Depth, dipInfo.DataType, dipInfo.Orientation);
                                }
                            }

                            // Reached only after every dip was processed without an exception.
                            syncResults.Failed = false;

                            // Listeners are notified once after the bulk writes rather than once
                            // per dip.
                            dipAngleCurve.RaiseCurveChanged();
                            dipAzimuthCurve.RaiseCurveChanged();
                            if (dipGradeCurve != null)
                            {
                                dipGradeCurve.RaiseCurveChanged();
                            }
                            if (dipSymbolCurve != null)
                            {
                                dipSymbolCurve.RaiseCurveChanged();
                            }
                            if (dipColorCurve != null)
                            {
                                dipColorCurve.RaiseCurveChanged();
                            }
                            if (dipDatatypeCurve != null)
                            {
                                dipDatatypeCurve.RaiseCurveChanged();
                            }
                            if (dipInfoArrayCurve != null)
                            {
                                dipInfoArrayCurve.RaiseCurveChanged();
                            }                           
                        }
                    }
                }
                else
                {
                    // Failed stays true; no curve was looked up, created or cleared on this path.
                    syncResults.FailMessage = "Task : " + Name + ", "
                                              + "Error : The dip angle and dip azimuth curves must both be defined before dip curves can be updated.";
                }

            }
            catch (Exception ex)
            {
                // The exception message becomes FailMessage, prefixed with the task name, and
                // Failed remains true.
                syncResults.FailMessage = "Task : " + Name + ", "
                                          + "Error : " + ex.Message;
                ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(pickSet.Well, pickSet.Name, AuditEventType.ImportEvent, "Image Analysis dip curve sync failed for pick set " + pickSet.Name + ". See parameters for details.", ex.Message));
            }
            finally
            {
                // Partial counts are reported too: if the loop throws after 10 dips were written,
                // NumberOfExportedDips is 10.
                syncResults.NumberOfExportedDips = numberExportedDips;
                ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(this, decodedEvent, AuditEventType.OperationEnd, "Image Analysis dip curve sync end run."));
                if (insertHistorySavePoint)
                {
                    ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(this, decodedEvent, AuditEventType.OperationBegin, "Image Analysis dip curve sync save point"));
                }
            }

            return syncResults;
        }

        /// <summary>
        /// Builds the writing iterator on the angle curve's curve set, so depth moves land on that
        /// set's rows. Every non-null output and extra curve is added, and each of the first seven
        /// curves logs an import audit event. dipAngleCurve must be non-null when this is called.
        /// </summary>
        private ICurveDataIterator InitialiseIterator()
        {
            ICurveDataIterator iterator = pickSet.Well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(dipAngleCurve.CurveSet);
            iterator.Add(dipAngleCurve);
            ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(dipAngleCurve, dipAngleCurve.DisplayName,
                                            AuditEventType.ImportEvent, "Dip angle curve synced."));
            iterator.Add(dipAzimuthCurve);
            ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(dipAzimuthCurve, dipAzimuthCurve.DisplayName,
                                            AuditEventType.ImportEvent, "Dip azimuth curve synced."));
            if (dipGradeCurve != null)
            {
                iterator.Add(dipGradeCurve);
                ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(dipGradeCurve, dipGradeCurve.DisplayName,
                                            AuditEventType.ImportEvent, "Dip grade curve synced."));
            }
            if (dipSymbolCurve != null)
            {
                iterator.Add(dipSymbolCurve);
                ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(dipSymbolCurve, dipSymbolCurve.DisplayName,
                                            AuditEventType.ImportEvent, "Dip symbol curve synced."));
            }
            if (dipColorCurve != null)
            {
                iterator.Add(dipColorCurve);
                ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(dipColorCurve, dipColorCurve.DisplayName,
                                            AuditEventType.ImportEvent, "Dip color curve synced."));
            }
            if (dipDatatypeCurve != null)
            {
                iterator.Add(dipDatatypeCurve);
                ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(dipDatatypeCurve, dipDatatypeCurve.DisplayName,
                                            AuditEventType.ImportEvent, "Dip datatype curve synced."));
            }
            if (dipInfoArrayCurve != null)
            {
                iterator.Add(dipInfoArrayCurve);
                ((IAuditable)pickSet.Well).SendEvent(new AuditEventArgs(dipInfoArrayCurve, dipInfoArrayCurve.DisplayName,
                                            AuditEventType.ImportEvent, "Dip InfoArray curve synced."));
            }
            // The centered depth curve and the extra tool curves are added without audit events.
            if (dipCenteredDepthCurve != null)
            {
                iterator.Add(dipCenteredDepthCurve);
            }
            if (p1azCurve != null)
            {
                iterator.Add(p1azCurve);
            }
            if (rbCurve != null)
            {
                iterator.Add(rbCurve);
            }
            if (haziCurve != null)
            {
                iterator.Add(haziCurve);
            }
            if (deviCurve != null)
            {
                iterator.Add(deviCurve);
            }
            if (ecalCurve != null)
            {
                iterator.Add(ecalCurve);
            }
            if (doiCurve != null)
            {
                iterator.Add(doiCurve);
            }
            
            return iterator;
        }

        /// <summary>
        /// Collects the distinct irregular curve sets that hold any currently held output or extra
        /// curve. Example: angle and azimuth in irregular set "Dips" and grade in a regular set
        /// give one entry, "Dips"; a curve whose set is not irregular adds nothing.
        /// </summary>
        private List<ICurveSet> GetCurveSetsToCleanupAfterDipSync()
        {
            List<ICurve> curves = new List<ICurve>();

            if (dipAngleCurve != null)
            {
                curves.Add(dipAngleCurve);
            }
            if (dipAzimuthCurve != null)
            {
                curves.Add(dipAzimuthCurve);
            }
            if (dipGradeCurve != null)
            {
                curves.Add(dipGradeCurve);
            }
            if (dipSymbolCurve != null)
            {
                curves.Add(dipSymbolCurve);
            }
            if (dipColorCurve != null)
            {
                curves.Add(dipColorCurve);
            }
            if (dipDatatypeCurve != null)
            {
                curves.Add(dipDatatypeCurve);
            }
            if (dipInfoArrayCurve != null)
            {
                curves.Add(dipInfoArrayCurve);
            }
            if (dipCenteredDepthCurve != null)
            {
                curves.Add(dipCenteredDepthCurve);
            }
            if (p1azCurve != null)
            {
                curves.Add(p1azCurve);
            }
            if (rbCurve != null)
            {
                curves.Add(rbCurve);
            }
            if (haziCurve != null)
            {
                curves.Add(haziCurve);
            }
            if (deviCurve != null)
            {
                curves.Add(deviCurve);
            }
            if (ecalCurve != null)
            {
                curves.Add(ecalCurve);
            }
            if (doiCurve != null)
            {
                curves.Add(doiCurve);
            }

            List<ICurveSet> curveSets = new List<ICurveSet>();

            // Contains keeps each set object listed only once, however many of its curves are
            // held.
            foreach (ICurve curve in curves)
            {
                if (curve.CurveSet.IsIrregular && !curveSets.Contains(curve.CurveSet))
                {
                    curveSets.Add(curve.CurveSet);
                }
            }

            return curveSets;
        }

        /// <summary>
        /// Clears the data of every held curve so the run writes into empty curves; null references
        /// are skipped, so curves not found yet are unaffected.
        /// </summary>
        private void NullCurvesIfPresent()
        {
            if (dipAngleCurve != null)
            {
                dipAngleCurve.NullCurve();
            }
            if (dipAzimuthCurve != null)
            {
                dipAzimuthCurve.NullCurve();
            }
            if (dipGradeCurve != null)
            {
                dipGradeCurve.NullCurve();
            }
            if (dipSymbolCurve != null)
            {
                dipSymbolCurve.NullCurve();
            }
            if (dipColorCurve != null)
            {
                dipColorCurve.NullCurve();
            }
            if (dipDatatypeCurve != null)
            {
                dipDatatypeCurve.NullCurve();
            }
            if (dipInfoArrayCurve != null)
            {
                dipInfoArrayCurve.NullCurve();
            }
            if (dipCenteredDepthCurve != null)
            {
                dipCenteredDepthCurve.NullCurve();
            }
            if (p1azCurve != null)
            {
                p1azCurve.NullCurve();
            }
            if (rbCurve != null)
            {
                rbCurve.NullCurve();
            }
            if (haziCurve != null)
            {
                haziCurve.NullCurve();
            }
            if (deviCurve != null)
            {
                deviCurve.NullCurve();
            }
            if (ecalCurve != null)
            {
                ecalCurve.NullCurve();
            }
            if (doiCurve != null)
            {
                doiCurve.NullCurve();
            }
        }

        /// <summary>
        /// Finds the output set by trimmed, case-insensitive display name, so " dips " matches
        /// "Dips". A missing set is created with its long name equal to its name and switched to
        /// irregular depths before any curve is added.
        /// </summary>
        private void CheckAndCreateCurveSet()
        {
            ICurveSet outputCurveSet = null;

            foreach(ICurveSet curveSet in pickSet.Well.CurveSets)
            {
                if (curveSet.DisplayName.ToLower().Trim() == outputCurveSetName.ToLower().Trim())
                {
                    outputCurveSet = curveSet;
                    break;
                }
            }

            if (outputCurveSet == null)
            {
                outputCurveSet = pickSet.Well.NewCurveSet(outputCurveSetName, false);
                outputCurveSet.LongName = outputCurveSetName;
                outputCurveSet.ChangeDepthsToIrregular();
            }
            else
            {
                // An existing set is converted only when its name is not exactly "Default"
                // (case-sensitive comparison) and it holds at most one curve; sets with two or
                // more curves keep their depth layout.
                if (string.Compare(outputCurveSet.DisplayName, "Default") != 0
                 && outputCurveSet.CurveCount <= 1)
                {
                    outputCurveSet.ChangeDepthsToIrregular();
                }
            }

        }

        /// <summary>
        /// Creates, in a fixed order, each output curve that Fixup did not find, stopping at the
        /// first one whose non-blank name produced no curve; the create method has then already
        /// written FailMessage. A blank name leaves that curve null and is not an error. Returns
        /// true when every named curve exists.
        /// </summary>
        private bool CheckAndCreateCurves(DipCurveUpdateResults results)
        {
            // {0} is filled per curve with its short description, for example "dip grade".
            string fullDescription = dipSyncCurveFullDescriptionPrefix
                                     + "{0}" + dipSyncCurveFullDescriptionSuffix + PickSet.Name; 

            dipAngleCurve = CheckAndCreateCurve(dipAngleCurve, DipAngleCurveName, dipAngleCurveShortDescription,
                                                String.Format(fullDescription, dipAngleCurveShortDescription), dipAngleCurveUnits, dipAngleCurveType,
                                                 false, results);
            if (DipAngleCurveName.Trim() != "")
            {
                if (dipAngleCurve == null)
                {
                    //Return early as we'll already have the reason
                    return false;
                }
            }


            dipAzimuthCurve = CheckAndCreateCurve(dipAzimuthCurve, DipAzimuthCurveName, dipAzimuthCurveShortDescription,
                                                   String.Format(fullDescription, dipAzimuthCurveShortDescription), dipAzimuthCurveUnits, dipAzimuthCurveType,
                                                   false, results);
            if (DipAzimuthCurveName.Trim() != "")
            {
                if (dipAzimuthCurve == null)
                {
                    //Return early as we'll already have the reason
                    return false;
                }
            }

            dipGradeCurve = CheckAndCreateCurve(dipGradeCurve, DipGradeCurveName, dipGradeCurveShortDescription,
                                                String.Format(fullDescription, dipGradeCurveShortDescription), dipGradeCurveUnits, defaultDipGradeCurveType,
                                                false, results);
            if (DipGradeCurveName.Trim() != "")
            {
                if (dipGradeCurve == null)
                {
                    //Return early as we'll already have the reason
                    return false;
                }
            }


            dipSymbolCurve = CheckAndCreateCurve(dipSymbolCurve, DipSymbolCurveName, dipSymbolCurveShortDescription,
                                                String.Format(fullDescription, dipSymbolCurveShortDescription), dipSymbolCurveUnits, defaultDipSymbolCurveType,
                                                false, results);
            if (DipSymbolCurveName.Trim() != "")
            {
                if (dipSymbolCurve == null)
                {
                    //Return early as we'll already have the reason
                    return false;
                }
            }

            // Color and datatype are created as string curves because OutputDip writes them
            // through the string indexer.
            dipColorCurve = CheckAndCreateCurve(dipColorCurve, DipColorCurveName, dipColorCurveShortDescription,
                                                String.Format(fullDescription, dipColorCurveShortDescription), dipColorCurveUnits, defaultDipColorCurveType,
                                                true, results);
            if (DipColorCurveName.Trim() != "")
            {
                if (dipColorCurve == null)
                {
                    //Return early as we'll already have the reason
                    return false;
                }
            }

            dipDatatypeCurve = CheckAndCreateCurve(dipDatatypeCurve, DipDatatypeCurveName, dipDatatypeCurveShortDescription,
                                                String.Format(fullDescription, dipDatatypeCurveShortDescription), dipDatatypeCurveUnits, defaultDatatypeCurveType, 
                                                true, results);
            if (DipDatatypeCurveName.Trim() != "")
            {
                if (dipDatatypeCurve == null)
                {
                    //Return early as we'll already have the reason
                    return false;
                }
            }

            // The info array curve gets 14 X slots, matching the array built in OutputInfoArray,
            // and is marked not to be packed.
            dipInfoArrayCurve = CheckAndCreateArrayCurve(dipInfoArrayCurve, DipInfoArrayCurveName, dipInfoArrayCurveShortDescription,
                                                String.Format(fullDescription, dipInfoArrayCurveShortDescription), dipInfoArrayCurveUnits, defaultInfoArrayCurvetype, 14,
                                                true, results);
            if (DipInfoArrayCurveName.Trim() != "")
            {
                if (dipInfoArrayCurve == null)
                {
                    //Return early as we'll already have the reason
                    return false;
                }
            }

            // Centered depth values are written in the well depth unit, and the curve takes its
            // units from the default set's depth curve.
            dipCenteredDepthCurve = CheckAndCreateCurve(dipCenteredDepthCurve, DipCenteredDepthCurveName, dipCenteredDepthCurveShortDescription,
                                                String.Format(fullDescription, dipCenteredDepthCurveShortDescription), pickSet.Well.DefaultCurveSet.DepthCurve.Units, "",
                                                false, results);
            if (DipCenteredDepthCurveName.Trim() != "")
            {
                if (dipCenteredDepthCurve == null)
                {
                    //Return early as we'll already have the reason
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only for Apparent orientation with a tool: for each of pad 1 azimuth, relative bearing,
        /// hole deviation azimuth and hole deviation angle that the tool has, a curve is created in
        /// the output set under the tool curve's own name without its set prefix, copying
        /// description and units. ECAL and DOI are always created, in inches.
        /// </summary>
        private void CreateAdditionalCurves(ITool tool)
        {
            if (tool != null)
            {
                if (orientation == DipOrientator.Orientation.Apparent)
                {
                    if (tool.Pad1Azimuth.Curve != null)
                    {
                        // For example tool curve "Raw:P1AZ" becomes "Dips:P1AZ" when the output
                        // set is "Dips"; a name with two or more colons returns "" and is skipped.
                        string name = FindCurveName(tool.Pad1Azimuth.Curve.DisplayName);
                        if (name.Trim() != "")
                        {
                            p1azCurve = CreateCurve(outputCurveSetName + ":" + name,
                                                          "", tool.Pad1Azimuth.Curve.Description,
                                                          tool.Pad1Azimuth.Curve.Units, "",
                                                          false, null);
                        }
                    }

                    if (tool.RelativeBearing.Curve != null)
                    {
                        string name = FindCurveName(tool.RelativeBearing.Curve.DisplayName);
                        if (name.Trim() != "")
                        {
                            rbCurve = CreateCurve(outputCurveSetName + ":" + name,
                                                    "", tool.RelativeBearing.Curve.Description,
                                                    tool.RelativeBearing.Curve.Units, "",
                                                    false, null);
                        }
                    }

                    if (tool.HoleDeviationAzimuth.Curve != null)
                    {
                        string name = FindCurveName(tool.HoleDeviationAzimuth.Curve.DisplayName);
                        if (name.Trim() != "")
                        {
                            haziCurve = CreateCurve(outputCurveSetName + ":" + name,
                                                    "", tool.HoleDeviationAzimuth.Curve.Description,
                                                    tool.HoleDeviationAzimuth.Curve.Units, "",
                                                    false, null);
                        }
                    }

                    if (tool.HoleDeviationAngle.Curve != null)
                    {
                        string name = FindCurveName(tool.HoleDeviationAngle.Curve.DisplayName);
                        if (name.Trim() != "")
                        {
                            deviCurve = CreateCurve(outputCurveSetName + ":" + name,
                                                    "", tool.HoleDeviationAngle.Curve.Description,
                                                    tool.HoleDeviationAngle.Curve.Units, "",
                                                    false, null);
                        }
                    }

                    // Values for ECAL and DOI are computed per dip in OutputExtraInfo rather than
                    // copied from a tool curve.
                    ecalCurve = CreateCurve(outputCurveSetName + ":ECAL",
                                                "", "Effective Caliper",
                                                "in", "", false, null);

                    doiCurve = CreateCurve(outputCurveSetName + ":DOI",
                                                "", "Depth of Investigation",
                                                "in", "", false, null);
                }
            }
        }

        /// <summary>
        /// Strips one set prefix: "Raw:P1AZ" gives "P1AZ", "P1AZ" stays as it is, and a name with
        /// two or more colons gives "", which callers treat as "do not create".
        /// </summary>
        private string FindCurveName(string fullCurveName)
        {
            string curveName = "";

            string[] names = fullCurveName.Split(':');
            if (names.Length == 2)
            {
                curveName = names[1];
            }
            else if(names.Length == 1)
            {
                curveName = names[0];
            }

            return curveName;
        }

        /// <summary>
        /// An existing curve is returned untouched, with no check of its type, units or text kind.
        /// Otherwise a blank name yields null without a FailMessage, and a non-blank name goes to
        /// CreateCurve.
        /// </summary>
        private ICurve CheckAndCreateCurve(ICurve curve, string curveName, string shortDescription,
                                            string fullDescription, string units, string type, 
                                            bool isTextCurve, DipCurveUpdateResults results)
        {
            if (curve == null)
            {
                //if the specified curve exists then assume it is still alright to use and does not need to be created.
                //if the curve name is "" then don't do anything.
                if (curveName.Trim() != "")
                {
                    curve = CreateCurve(curveName, shortDescription,
                                        fullDescription, units, type,
                                        isTextCurve, results);
                }
            }

            return curve;
        }


        /// <summary>
        /// An existing curve only has its X size corrected, for example an old 10-slot array
        /// becomes 14 slots while its Y size stays. Otherwise it follows the same name parsing and
        /// set lookup as CreateCurve but creates an array curve.
        /// </summary>
        private ICurve CheckAndCreateArrayCurve(ICurve curve, string fullCurveName, string shortDescription,
                                            string fullDescription, string units, string type, 
                                            int xDimensions, bool avoidPacking, DipCurveUpdateResults results)
        {
            if (curve != null)
            {
                // Resize if necessary
                if (curve.XDimension != xDimensions)
                {
                    curve.ChangeArraySize(xDimensions, curve.YDimension);
                }
                return curve;
            }
            //if the specified curve exists then assume it is still alright to use and does not need to be created.
            //if the curve name is "" then don't do anything.
            if (fullCurveName.Trim() != "" && fullCurveName.Trim() != ":")
            {
                string curveSet = "";
                string curveName = "";

                // "Dips:INFOARRAY" gives set "Dips" and curve "INFOARRAY"; three or more parts
                // fail below.
                string[] names = fullCurveName.Split(':');
                if (names.Length == 2)
                {
                    curveSet = names[0];
                    curveName = names[1];
                }
                else if(names.Length == 1)
                {
                    curveName = names[0];
                }
                else
                {
                    results.FailMessage = "Task : " + Name + ", "
                                        + "Error : The " + shortDescription +
                                          " curve could not be created because a valid curve name was not supplied.";
                    return null;
                }

                ICurveSet outputCurveSet = null;

                if (curveSet.Trim() == "")
                {
                    // A blank set part, as from ":INFOARRAY", maps to the "Default" set.
                    curveSet = "Default";
                }

                foreach(ICurveSet cs in pickSet.Well.CurveSets)
                {
                    if (cs.DisplayName.ToLower().Trim() == curveSet.ToLower().Trim())
                    {
                        outputCurveSet = cs;
                        break;
                    }
                }

                if (outputCurveSet == null)
                {
                    outputCurveSet = pickSet.Well.NewCurveSet(curveSet, false);
                    outputCurveSet.LongName = curveSet;
                    outputCurveSet.ChangeDepthsToIrregular();
                }

                // Y dimension 1 stores one array of xDimensions values per depth row.
                ICurve newCurve = outputCurveSet.NewArrayCurve(curveName, xDimensions, 1, false);
                newCurve.Description = fullDescription;
                newCurve.Units = units;
                newCurve.Comments = fullDescription;
                newCurve.CurveType = type;
                //  Set attribute to not pack the array. If input data array is all -999's the array will be packed (by default)
                //  This breaks the highlighting when picking from this curve
                //  Attribute needs to be set before save is called otherwise it gets reset by the repacker
                if (avoidPacking)
                {
                    newCurve.Attribute["DisallowConversionToPackedArray"] = "True";    //  Definition def_CurvesMayBePacked resolves the setting
                }
                // Commits the new curve under the import audit label.
                newCurve.Update(AuditingDecode.AuditEvent(AuditEventType.ImportEvent));

                return newCurve;
            }
            else
            {
                results.FailMessage = "Task : " + Name + ", "
                                      + "Error : The " + shortDescription +
                                      " curve could not be created because a valid curve name was not supplied.";
                return null;
            }
        }

        /// <summary>
        /// Splits "set:curve" on ':'. "Dips:DPTR" goes into set "Dips" as "DPTR", while "DPTR" or
        /// ":DPTR" goes into set "Default"; "a:b:c" fails with a FailMessage and null. A missing
        /// target set is created with irregular depths. A new curve is created on every call, as a
        /// string curve when isTextCurve is true.
        /// </summary>
        private ICurve CreateCurve(string fullCurveName, string shortDescription, 
                              string fullDescription, string units, string type, 
                              bool isTextCurve, DipCurveUpdateResults results)
        {
            //if the specified curve exists then assume it is still alright to use and does not need to be created.
            //if the curve name is "" then don't do anything.
            if (fullCurveName.Trim() != "" && fullCurveName.Trim() != ":")
            {
                string curveSet = "";
                string curveName = "";

                string[] names = fullCurveName.Split(':');
                if (names.Length == 2)
                {
                    curveSet = names[0];
                    curveName = names[1];
                }
                else if(names.Length == 1)
                {
                    curveName = names[0];
                }
                else
                {
                    results.FailMessage = "Task : " + Name + ", "
                                        + "Error : The " + shortDescription +
                                          " curve could not be created because a valid curve name was not supplied.";
                    return null; 
                }

                ICurveSet outputCurveSet = null;

                // A blank set part, for example from ":GRADE" when the output set name is empty,
                // maps to the "Default" set.
                if (curveSet.Trim() == "")
                {
                    curveSet = "Default";
                }

                // Uses the same trimmed, case-insensitive match as CheckAndCreateCurveSet, so the
                // set prepared there is found here.
                foreach(ICurveSet cs in pickSet.Well.CurveSets)
                {
                    if (cs.DisplayName.ToLower().Trim() == curveSet.ToLower().Trim())
                    {
                        outputCurveSet = cs;
                        break;
                    }
                }

                if (outputCurveSet == null)
                {
                    outputCurveSet = pickSet.Well.NewCurveSet(curveSet, false);
                    outputCurveSet.LongName = curveSet;
                    outputCurveSet.ChangeDepthsToIrregular();
                }

                ICurve newCurve = null;

                if (isTextCurve == true)
                {
                    newCurve = outputCurveSet.NewCurve(curveName, CurveDataType.String);
                }
                else
                {
                    newCurve = outputCurveSet.NewCurve(curveName);
                }

                newCurve.Description = fullDescription;
                newCurve.Units = units;
                newCurve.Comments = fullDescription;
                newCurve.CurveType = type;
                // Description, units, comments and type are set before Update so they are
                // committed together.
                newCurve.Update(AuditingDecode.AuditEvent(AuditEventType.ImportEvent));

                return newCurve;
            }
            else
            {
                // Reached for a name that is blank or only ":".
                results.FailMessage = "Task : " + Name + ", "
                                      + "Error : The " + shortDescription + 
                                      " curve could not be created because a valid curve name was not supplied."; 
                return null;
            }
        }

        /// <summary>
        /// Writes a 14-slot array at the iterator's current row: all slots start at -999 and only
        /// those matching the pick's kind are filled. Breakouts fill 4 and 5, omega breakouts also
        /// 2 and 3; tensile surface traces fill 6 to 9; partial surfaces fill 0 and 1. When nothing
        /// applies, the row keeps its cleared value.
        /// </summary>
        private void OutputInfoArray(ICurveDataIterator iterator, Scalar depth, DataTypes.PickBase dataType, Data.Measurements.OrientationAngleAzimuthBase orientation)
        {

            // Info Array populated with angles in 0, 1 and breakout data, poposition width and height in 4,5

            Unit radianUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Angle_rad);

            double inputDepth = depth.GetValue(UnitHelper.GetWellDepthUnit(pickSet.Well));

            PickToolType pickType = DataUtils.PickTypeFromItem(dataType);
            PickToolSubType pickSubType = DataUtils.PickSubTypeFromItem(dataType);

            // The size must stay equal to the 14 X slots given to the info array curve in
            // CheckAndCreateCurves.
            double[] iArray = new double[14];
            for (int index = 0; index < iArray.Length; index++)
            {
                // -999 marks unused slots; the curve is created with packing disallowed so arrays
                // that hold only this value keep their shape.
                iArray[index] = -999;
            }
            bool hasSomeContent = false;

            double dipAzimuth = orientation.Azimuth.GetValue(radianUnit);

            // Breakout pick types are tested first, so a breakout is never treated as a tensile
            // feature or a partial surface.
            if (pickType == PickToolType.BreakoutAxis || pickType == PickToolType.BreakoutVector || pickType == PickToolType.BreakoutOmega)
            {
                BreakoutBase breakout = dataType as BreakoutBase;
                if (breakout != null)
                {
                    Scalar height = breakout.Height;
                    Angle width = breakout.Width;

                    if (pickType == PickToolType.BreakoutOmega)
                    {   // Leave upper left and lower left angles in 2,3 respectively if they exist
                        iArray[2] = breakout.UpperLeftAngle.Value;
                        iArray[3] = breakout.LowerLeftAngle.Value;
                    }
                    iArray[4] = height.Value; // [m]
                    iArray[5] = width.Value; // [deg]
                    // Set only when the cast succeeds, so a breakout type that is not a
                    // BreakoutBase writes nothing.
                    hasSomeContent = true;
                }
            }
            else if (pickSubType == PickToolSubType.TensileFeature)
            {
                SurfaceTraceType pickItem = dataType as SurfaceTraceType;
                if (pickItem != null && pickItem.IsTensileFeature)
                {
                    // Only the first trace and its first two points are read.
                    List<Data.Measurements.Trace> traces = DataUtils.GetTraces(dataType);
                    Data.Measurements.RelativeLocation start = traces[0].Points[0];
                    double startBearing = start.Bearing.GetValue(start.Bearing.Unit);
                    Data.Measurements.RelativeLocation end = traces[0].Points[1];
                    // The end bearing is the start plus the second point's bearing; for example a
                    // start of 1.2 and a second value of 0.5 give 1.7. Each bearing is read in its
                    // own unit.
                    double endBearing = startBearing + end.Bearing.GetValue(end.Bearing.Unit);
                    // The end depth is converted to the well depth unit, the same unit used for
                    // row depths.
                    double endDepth = end.MeasuredDepth.GetValue(UnitHelper.GetWellDepthUnit(pickSet.Well));
                    // Omega is read in radians.
                    double angularSizeInInches = pickItem.Omega.GetValue(radianUnit);
                    iArray[6] = startBearing;
                    iArray[7] = endBearing;
                    iArray[8] = endDepth;
                    iArray[9] = angularSizeInInches;
                    hasSomeContent = true;
                }
            }
            else
            {
                // Surface feature could have a partial portion of the image that was picked. Output this information if it exists
                SurfaceType ss = dataType as SurfaceType;
                // Only partial surfaces carry start and end angles; full surfaces leave the row
                // unwritten.
                if (ss != null && ss.Surface.Partial == true)
                {
                    double startPos = ss.Surface.StartAngle;
                    double endPos = ss.Surface.EndAngle;

                    iArray[0] = startPos;
                    iArray[1] = endPos;
                    hasSomeContent = true;
                }
            }


            if (hasSomeContent)
            {
                // The whole array replaces the row's X values at the iterator's current array
                // index.
                iterator.XValuesByCurve[DipInfoArrayCurve, iterator.ArrayIndex] = iArray;
            }
        }

        /// <summary>
        /// Reads pad 1 azimuth, relative bearing, hole deviation azimuth and hole deviation angle
        /// from the tool's curves at the pick's own depth (not the adjusted row depth), computes
        /// effective caliper and depth of investigation, and writes them to the extra curves at the
        /// main iterator's current row. A reading whose tool curve is missing is written as 0.
        /// </summary>
        private void OutputExtraInfo(ITool tool, ICurveDataIterator iterator, Scalar depth)
        {
            if (tool != null)
            {
                double inputDepth = depth.GetValue(UnitHelper.GetWellDepthUnit(pickSet.Well));
                // Built once per run: SyncDipCurves resets it to null, and later dips reuse it.
                if (extraIterator == null)
                {
                    extraIterator = pickSet.Well.GetCurveDataIterator();
                    // The first tool curve present among pad 1 azimuth, relative bearing,
                    // deviation azimuth and deviation angle becomes the depth reference; the DOI
                    // curve is added but never chosen.
                    ICurve arrayCurve = null;

                    if(tool.Pad1Azimuth.Curve != null)
                    {
                        arrayCurve = tool.Pad1Azimuth.Curve;
                        extraIterator.Add(tool.Pad1Azimuth.Curve);
                    }

                    if(tool.RelativeBearing.Curve != null)
                    {
                        if (arrayCurve == null)
                        {
                            arrayCurve = tool.RelativeBearing.Curve;
                        }
                        extraIterator.Add(tool.RelativeBearing.Curve);
                    }

                    if(tool.HoleDeviationAzimuth.Curve != null)
                    {
                        if (arrayCurve == null)
                        {
                            arrayCurve = tool.HoleDeviationAzimuth.Curve;
                        }
                        extraIterator.Add(tool.HoleDeviationAzimuth.Curve);
                    }

                    if (tool.HoleDeviationAngle.Curve != null)
                    {
                        if (arrayCurve == null)
                        {
                            arrayCurve = tool.HoleDeviationAngle.Curve;
                        }
                        extraIterator.Add(tool.HoleDeviationAngle.Curve);
                    }

                    if (tool.DepthOfInvestigation.Curve != null)
                    {
                        extraIterator.Add(tool.DepthOfInvestigation.Curve);
                    }

                    if (arrayCurve != null)
                    {
                        // A reference curve with more than one Y sample per depth needs an array
                        // reference; otherwise the curve itself is passed as the reference set.
                        if (arrayCurve.YDimension > 1)
                        {
                            extraIterator.SetArrayReferenceCurve(arrayCurve);
                        }
                        else
                        {
                            extraIterator.SetReferenceCurveSet(arrayCurve);
                        }
                    }
                    else
                    {
                        // With none of the four tool curves present, the reader moves along the
                        // well's default curve set.
                        extraIterator.SetReferenceCurveSet(pickSet.Well.DefaultCurveSet);
                    }

                }

                double p1az = 0;
                double rb = 0;
                double hazi = 0;
                double devi = 0;
                double ecal = 0;
                double doi = 0;

                // Reads the tool curves at the pick's depth converted to the well depth unit.
                extraIterator.MoveToDepth(inputDepth, false);

                if (tool.Pad1Azimuth.Curve != null)
                {
                    p1az = extraIterator.ArrayValueByCurve[tool.Pad1Azimuth.Curve, 1, extraIterator.ArrayIndex];
                }

                if (tool.RelativeBearing.Curve != null)
                {
                    rb = extraIterator.ArrayValueByCurve[tool.RelativeBearing.Curve, 1, extraIterator.ArrayIndex];
                }

                if (tool.HoleDeviationAzimuth.Curve != null)
                {
                    hazi = extraIterator.ArrayValueByCurve[tool.HoleDeviationAzimuth.Curve, 1, extraIterator.ArrayIndex];
                }

                if (tool.HoleDeviationAngle.Curve != null)
                {
                    devi = extraIterator.ArrayValueByCurve[tool.HoleDeviationAngle.Curve, 1, extraIterator.ArrayIndex];
                }

                // Effective caliper is hole diameter plus twice the investigation depth, for
                // example 8.5 in + 2 × 1.5 in = 11.5 in; DOI is read from extraIterator at the
                // depth just moved to.
                ecal = tool.CalcHoleDiameterInInches(inputDepth);

                doi = tool.GetDepthOfInvestigationInInches(extraIterator);

                ecal = ecal + 2 * doi;

                // Each value is written only when its extra curve was created in
                // CreateAdditionalCurves.
                if (p1azCurve != null)
                {
                    iterator.ValueByCurve[p1azCurve] = p1az;
                }
                if (rbCurve != null)
                {
                    iterator.ValueByCurve[rbCurve] = rb;
                }
                if (haziCurve != null)
                {
                    iterator.ValueByCurve[haziCurve] = hazi;
                }
                if (deviCurve != null)
                {
                    iterator.ValueByCurve[deviCurve] = devi;
                }
                if (ecalCurve != null)
                {
                    iterator.ValueByCurve[ecalCurve] = ecal;
                }
                if (doiCurve != null)
                {
                    iterator.ValueByCurve[doiCurve] = doi;
                }
            }
        }

        /// <summary>
        /// Writes one dip row when the adjusted depth lies inside the default set's depth-curve
        /// range, ends included; other dips are dropped and not counted. MoveToDepth positions the
        /// main iterator, after which angle and azimuth are converted to each curve's own units and
        /// written with grade, symbol, datatype, color and centered depth.
        /// </summary>
        private void OutputDip(ICurveDataIterator iterator, double realDepth, Scalar centeredDepth, Data.Measurements.OrientationAngleAzimuthBase orientation, double? quality, double? symbol, 
                                Color color, string datatype, ICurve angleCurve, ICurve azimuthCurve, ICurve gradeCurve, ICurve symbolCurve,
                                ICurve colorCurve, ICurve datatypeCurve, ICurve centerDepthCurve)
        {
            if (angleCurve != null & azimuthCurve != null)
            {
                // The pick's own depth, stored in the centered depth curve in the well depth unit.
                double centerAdjustedDepth = centeredDepth.GetValue(UnitHelper.GetWellDepthUnit(pickSet.Well));

                double depth = realDepth;

                // Get the actual depth range for this curveset
                ICurve refCurve = pickSet.Well.DefaultCurveSet.DepthCurve;

                // Example: with a range of 1000 to 2000, a dip at 2000 is written and one at
                // 2000.1 is dropped.
                double well_top_depth = refCurve.TopDepth;
                double well_bot_depth = refCurve.BottomDepth;


                if (depth >= well_top_depth && depth <= well_bot_depth)
                {

                    // Units are parsed from the curve's unit text, so an existing curve that uses
                    // radians receives radians.
                    double angle = orientation.Angle.GetValue(UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(angleCurve.Units));
                    double azimuth = orientation.Azimuth.GetValue(UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle).GetUnitFromString(azimuthCurve.Units));


                    iterator.MoveToDepth(depth, true);
                    iterator.ValueByCurve[centerDepthCurve] = centerAdjustedDepth;
                    iterator.ValueByCurve[angleCurve] = angle;
                    iterator.ValueByCurve[azimuthCurve] = azimuth;

                    if (gradeCurve != null)
                    {
                        // A missing quality is written as 0 rather than left empty.
                        if (quality != null)
                        {
                            iterator.ValueByCurve[gradeCurve] = (double)quality;
                        }
                        else
                        {
                            iterator.ValueByCurve[gradeCurve] = 0;
                        }
                    }

                    if (symbolCurve != null)
                    {
                        // A missing symbol leaves the row's value as it was after
                        // NullCurvesIfPresent.
                        if (symbol != null)
                        {
                            iterator.ValueByCurve[symbolCurve] = (double)symbol;
                        }
                    }

                    if (datatypeCurve != null)
                    {
                        // Text values go through the string indexer because these are string
                        // curves.
                        iterator.ValueByCurveAsString[datatypeCurve] = datatype;
                    }

                    if (colorCurve != null)
                    {
                        iterator.ValueByCurveAsString[colorCurve] = GetColorName(color);
                    }
                    // Counted only after a row was written.
                    numberExportedDips++;

                }

                



                
            }

        }

        /// <summary>
        /// Returns the first KnownColor name whose Color text equals this color's text, so
        /// Color.Red gives "Red". Otherwise it returns the ARGB integer as text; for example red
        /// built from ARGB values gives "-65536".
        /// </summary>
        private string GetColorName(Color color)
        {
            // argb holds the signed 32-bit ARGB value, so opaque colors produce negative numbers.
            double argb = color.ToArgb();
            string colorName = argb.ToString();
            Array colorsArray = Enum.GetValues(typeof(KnownColor));
            KnownColor[] colors = new KnownColor[colorsArray.Length];

            // Firstly convenert Array into knownColors array
            Array.Copy(colorsArray, colors, colorsArray.Length);
            // Fix for WITSML 1.3.1.1 compliance
            for (int i = 0; i <= colors.Length - 1; i++)
            {
                // KnownColor values are tried in enum order and the first match wins.
                if (string.Compare(Color.FromName(colors[i].ToString()).ToString(), color.ToString()) == 0)
                {
                    colorName = colors[i].ToString();
                    return colorName;
                }
            }

            return colorName;
        }

        /// <summary>
        /// Create a new copy of the dip synchronisation task. This will not clone any open log plots
        /// or open curve set plots.
        /// </summary>
        /// <returns></returns>
        public DipSyncTask Clone()
        {

            // The copy shares the same pick set and gets a cloned filter; curve references are not
            // copied, so Fixup or a sync must run before its curve getters return anything.
            DipSyncTask newTask = new DipSyncTask(pickSet);
            newTask.Name = Name;
            newTask.Filter  = Filter.Clone();
            newTask.ToolID = ToolID;
            newTask.ToolName = ToolName;
            newTask.ToolTemplateName = ToolTemplateName;
            // The OutputCurveSetName and Orientation setters each rebuild the names, so they
            // already match here; the explicit SetCurveNames call repeats that.
            newTask.OutputCurveSetName = OutputCurveSetName;
            newTask.Orientation = Orientation;
            newTask.SetCurveNames();

            return newTask;
        }

        object ICloneable.Clone()
        {
            // Exposes the typed copy through ICloneable.
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Outcome of SyncDipCurves: Failed, FailMessage (empty unless a failure set it), the count
        /// of written dips, and the irregular curve sets from GetCurveSetsToCleanupAfterDipSync.
        /// </summary>
        public class DipCurveUpdateResults
        {
            public bool Failed;
            public int NumberOfExportedDips;
            public string FailMessage = "";
            /// <summary>
            /// Starts empty rather than null, so callers can loop over it even when the run failed
            /// before the list was filled.
            /// </summary>
            public List<ICurveSet> CurveSetsToClean = new List<ICurveSet>();
        }
    }
}
#pragma warning restore 618
