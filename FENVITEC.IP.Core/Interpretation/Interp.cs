/*
 * Keeps a well's parameter set: zones in 1-based slots with their parameters, the names of the
 * input and output curves, and the grid layout of parameter tabs. The constructor registers the
 * set with its well, so the well can reach it as soon as it exists. A calculation checks CanRun,
 * then InitializeCalculations, then calls the subclass's CalculateInternal for each zone;
 * FinalizeCalculations runs in a finally block, even when a zone throws. In storage,
 * StoreParasInObj writes the zones and parameters, and SaveToDB follows them with the curve names;
 * ReadParasInObj and LoadFromDB must read the fields back in that same order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AppConstants;
using BinObject;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Database;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services.Interfaces.MessageBox;

namespace FENVITEC.IP.Core.Interpretation
{
    /// <summary>
    /// A parameter set of a well: an interpretation's zones, each with its parameters, and the
    /// input and output curves it reads and writes. Zones sit in slots 1 to ZoneCount of Zn
    /// (ZnTrue marks them), parameters and curve slots are numbered from 1. A set made for a well
    /// joins the well's zone set manager, which finds it by name (GetExecutableZoneSet).
    /// Subclasses calculate a zone in CalculateInternal. The text form of a set (WriteParaSet,
    /// ReadParaSet) has a header line, the input curves ("number;name"), an end tag, the output
    /// curves ("number;name;use"), an end tag, then the zones (WriteZones).
    /// </summary>
    public abstract partial class Interp : IExecutableZoneSet
    {
        /// <summary>
        /// Zone slots run from 1 to MaxZones, so each per-zone array has MaxZones + 1 entries and
        /// slot 0 is never filled.
        /// </summary>
        public const int MaxZones = 1000;
        /// <summary>
        /// Tabs are indexed 0 to MaxTabs, so NumParTab, TabName and the first dimension of IntrpTab
        /// each hold MaxTabs + 1 entries.
        /// </summary>
        private const int MaxTabs = 20;
        private const int MaxCurves = 300;
        /// <summary>
        /// WriteParaSet writes these tags and ReadParaSet stops on them, so a curve or zone line
        /// must never equal a tag.
        /// </summary>
        private const string EndOfInputCurvesTag = "###End of Input Curves###";
        private const string EndOfOutputCurvesTag = "###End of Output Curves###";
        private const string EndOfZonesTag = "###End of Zones###";
        private const string ZoneLineTag = "Zone";

        /// <summary>
        /// Holds the zones in slots 1 to ZoneCount; every slot above ZoneCount is null.
        /// </summary>
        private readonly InterpZone[] zn = new InterpZone[MaxZones + 1];
        /// <summary>
        /// True exactly for the filled slots 1 to ZoneCount; NewZone, DeleteAllZones and Reorder
        /// keep it in step with zn.
        /// </summary>
        private readonly bool[] znTrue = new bool[MaxZones + 1];
        /// <summary>
        /// The curve name and label arrays are indexed 1 to MaxCurves. They are never null, because
        /// the constructor fills them with "" and the setters turn null into "".
        /// </summary>
        private readonly string[] inCrvName = new string[MaxCurves + 1];
        private readonly string[] inCrvLbl = new string[MaxCurves + 1];
        private readonly string[] outCrvName = new string[MaxCurves + 1];
        private readonly string[] outCrvLbl = new string[MaxCurves + 1];
        private readonly bool[] outCrvUse = new bool[MaxCurves + 1];
        /// <summary>
        /// Backing field of NumPara; the setter also resizes existing zones, so change the count
        /// through NumPara.
        /// </summary>
        private int numPara;

        protected Interp(int wellNumber, int setNumber, ZoneSet parameterSetType, string displayName, DateTime createDate, IServiceContainer serviceContainer)
        {
            ActiveWell = wellNumber;
            ParaSetNum = setNumber;
            ZoneSetType = parameterSetType;
            CreateDate = createDate;
            // Without a container the set falls back to the shared service instance, so
            // ShowMessage always has a container to query.
            ServiceContainer = serviceContainer ?? FENVITEC.IP.Services.Services.Instance;
            ShowError = true;
            NumParTab = new int[MaxTabs + 1];
            TabName = new string[MaxTabs + 1];
            IntrpTab = new int[MaxTabs + 1, MaxZones + 1];
            LinkInterp = new int[0];
            // Slot 0 is filled too, so every getter returns a string rather than null.
            for (int i = 0; i <= MaxCurves; i++)
            {
                inCrvName[i] = inCrvLbl[i] = outCrvName[i] = outCrvLbl[i] = "";
            }
            var well = Well;
            // Only an empty name with a well present gets a default: the kind's short name
            // followed by the set number, so set 3 ends in "3". Without a well, an empty name is
            // kept as it is.
            DisplayName = string.IsNullOrEmpty(displayName) && well != null
                ? well.ZoneSetManager.GetStringFromZoneSet(parameterSetType) + setNumber
                : displayName;
            // Only a kernel well registers the set. The subclass constructor body has not run yet
            // when the well receives this object.
            var kernelWell = well as FENVITEC.IP.Kernel.Database.Well;
            if (kernelWell != null)
                kernelWell.AddExecutableZoneSet(this);
        }

        #region Identity

        /// <summary>The number of the well (its IndexNumber) the set belongs to; -1 for none.</summary>
        public int ActiveWell { get; private set; }

        /// <summary>
        /// Also serves as IndexNumber and forms the end of the save name.
        /// </summary>
        public int ParaSetNum { get; private set; }

        /// <summary>
        /// Chooses the short name used in both the default display name and the save name.
        /// </summary>
        public ZoneSet ZoneSetType { get; private set; }

        public DateTime CreateDate { get; private set; }

        /// <summary>
        /// Also the header line of the text form; ReadParaSet refuses a text whose header differs
        /// from it.
        /// </summary>
        public string DisplayName { get; set; }

        public IServiceContainer ServiceContainer { get; private set; }

        /// <summary>Errors are shown to the user; off for runs without a user.</summary>
        public bool ShowError { get; set; }

        /// <summary>Validation messages begin with the well's name.</summary>
        public bool DispWellIdentityWithError { get; set; }

        /// <summary>Output curves are nulled before a calculation writes them.</summary>
        public bool NullResultBeforeCalc { get; set; }

        /// <summary>Parameter changes wait for the user to recalculate.</summary>
        public bool ManuallyReCalculate { get; set; }

        /// <summary>
        /// Looked up in the global well table on every call, not cached; a negative ActiveWell
        /// gives null.
        /// </summary>
        public IWell Well
        {
            get { return ActiveWell < 0 ? null : Curves.Globals.Well[ActiveWell]; }
        }

        public int IndexNumber
        {
            get { return ParaSetNum; }
        }

        public IZoneSetManager ZoneSetManager
        {
            // Null when the set has no well.
            get { var well = Well; return well == null ? null : well.ZoneSetManager; }
        }

        /// <summary>The name the set is stored under in the well: its kind's short name and number.</summary>
        public virtual string GetSaveObjectName()
        {
            // Needs a well, because the kind's short name comes from its zone set manager: set 3
            // becomes "ParameterSet_" plus that name plus "3".
            return "ParameterSet_" + ZoneSetManager.GetStringFromZoneSet(ZoneSetType) + ParaSetNum;
        }

        #endregion

        #region Zones

        /// <summary>
        /// Returns the array itself, so callers can write slots directly and must then keep ZnTrue
        /// and ZoneCount in step.
        /// </summary>
        public InterpZone[] Zn
        {
            get { return zn; }
        }

        public bool[] ZnTrue
        {
            get { return znTrue; }
        }

        /// <summary>
        /// Changed only by NewZone, DeleteAllZones and Reorder.
        /// </summary>
        public int ZoneCount { get; private set; }

        public int GetZnLength()
        {
            return ZoneCount;
        }

        public InterpZone GetZn_ZeroBased(int index)
        {
            // Maps 0-based to slot numbers: index 2 gives zn[3], and any index outside 0 to
            // ZoneCount - 1 gives null.
            return index >= 0 && index < ZoneCount ? zn[index + 1] : null;
        }

        public IEnumerable<IZone> Zones
        {
            // Skips the empty slot 0 and copies the references into a new array, so callers may
            // add or delete zones while looping over the result.
            get { return zn.Skip(1).Take(ZoneCount).ToArray(); }
        }

        /// <summary>Makes the set's zone storage empty.</summary>
        public virtual void InitZones()
        {
            DeleteAllZones();
        }

        public void DeleteAllZones()
        {
            // Clears every slot up to MaxZones, not just up to ZoneCount. IntrpTab is left as it
            // was.
            for (int i = 1; i <= MaxZones; i++)
            {
                zn[i] = null;
                znTrue[i] = false;
            }
            ZoneCount = 0;
        }

        /// <summary>
        /// Adds a zone after the last, over the depths of the well, with the parameters' defaults,
        /// and gives its number.
        /// </summary>
        public void NewZone(ref int zoneNumber)
        {
            // The 1001st zone throws before any state changes.
            if (ZoneCount == MaxZones)
                throw new InvalidOperationException("A parameter set holds at most " + MaxZones + " zones.");
            // Counts up first, so numbers start at 1: with two zones the new zone becomes number
            // 3.
            zoneNumber = ++ZoneCount;
            var zone = new InterpZone(this, zoneNumber, NumPara);
            var well = Well;
            var depth = well == null ? null : well.DepthCurve;
            // Without a well or depth curve, the zone keeps the depths the InterpZone constructor
            // gives it.
            if (depth != null)
            {
                zone.Top = depth.TopDepth;
                zone.Bottom = depth.BottomDepth;
                zone.Units = depth.Units;
            }
            zn[zoneNumber] = zone;
            znTrue[zoneNumber] = true;
            // Runs after the slot is filled, so an InitZn override can reach the zone as
            // zn[znNum].
            InitZn(zoneNumber);
        }

        /// <summary>Sets the parameters of a new zone to their defaults.</summary>
        public virtual void InitZn(int znNum)
        {
        }

        public virtual void SetDefaults(int znum)
        {
            InitZn(znum);
        }

        public IZone AddZone(double topDepth, double bottomDepth, string name)
        {
            return AddZone(topDepth, bottomDepth, name, false);
        }

        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked)
        {
            // An equal top and bottom is allowed. The check runs before NewZone, so a failing call
            // adds no zone.
            if (bottomDepth < topDepth)
                throw new ArgumentException("A zone's bottom lies below its top.");
            int number = 0;
            // NewZone sets the well's depths and the parameter defaults; the depths given here
            // then replace those depths.
            NewZone(ref number);
            var zone = zn[number];
            zone.Top = topDepth;
            zone.Bottom = bottomDepth;
            zone.ZnName = name ?? "";
            zone.Locked = locked;
            return zone;
        }

        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, System.Drawing.Color color)
        {
            // The cast holds because AddZone returns the InterpZone from the new slot.
            var zone = (InterpZone)AddZone(topDepth, bottomDepth, name, locked);
            zone.Color = color;
            return zone;
        }

        /// <summary>A parameter set's zones keep no palette: colorAuto leaves the colour unset.</summary>
        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, bool colorAuto)
        {
            // colorAuto has no effect, so the zone keeps the colour the InterpZone constructor
            // gives it.
            return AddZone(topDepth, bottomDepth, name, locked);
        }

        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked, System.Drawing.Color color, Guid bedId)
        {
            var zone = (InterpZone)AddZone(topDepth, bottomDepth, name, locked, color);
            zone.BedID = bedId;
            return zone;
        }

        public IZone FindZone(string name)
        {
            // Gives the first zone whose name matches regardless of case, or null when none
            // matches.
            return Zones.FirstOrDefault(z => string.Equals(z.ZoneName, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A parameter set's zones carry parameters, not attributes.</summary>
        public void AddAttribute(string name)
        {
            throw new NotSupportedException("The zones of a parameter set have parameters, not attributes.");
        }

        #endregion

        #region Parameters and curves

        /// <summary>Parameters of each zone; changing it resizes the zones' parameters.</summary>
        public int NumPara
        {
            get { return numPara; }
            // Only zones that already exist are resized here; later zones get the new count from
            // NewZone.
            set
            {
                numPara = value;
                for (int i = 1; i <= ZoneCount; i++)
                    zn[i].Resize(value);
            }
        }

        public int NumTabs { get; set; }

        /// <summary>
        /// The number of parameters on each tab, indexed 0 to MaxTabs.
        /// </summary>
        public int[] NumParTab { get; private set; }

        public string[] TabName { get; private set; }

        /// <summary>The parameter shown in each column of each tab of the parameter grid.</summary>
        public int[,] IntrpTab { get; private set; }

        /// <summary>
        /// The base set has no curve slots, so SaveToDB, WriteParaSet and GetInputCurveIndices
        /// handle no input curves unless a subclass overrides this.
        /// </summary>
        public virtual int InCrvNamesCount
        {
            get { return 0; }
        }

        public virtual int OutCrvNamesCount
        {
            get { return 0; }
        }

        /// <summary>
        /// The indices are not checked: anything outside 0 to MaxCurves throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string get_InCrvName(int index) { return inCrvName[index]; }

        public void set_InCrvName(int index, string value) { inCrvName[index] = value ?? ""; }

        public string get_InCrvLbl(int index) { return inCrvLbl[index]; }

        public void set_InCrvLbl(int index, string value) { inCrvLbl[index] = value ?? ""; }

        public string get_OutCrvName(int index) { return outCrvName[index]; }

        /// <summary>
        /// Reads the slot whose number is the enum value.
        /// </summary>
        public string get_OutCrvName(z_crv_types curveType) { return get_OutCrvName((int)curveType); }

        public void set_OutCrvName(int index, string value) { outCrvName[index] = value ?? ""; }

        public string get_OutCrvLbl(int index) { return outCrvLbl[index]; }

        public void set_OutCrvLbl(int index, string value) { outCrvLbl[index] = value ?? ""; }

        public bool get_OutCrvUse(int index) { return outCrvUse[index]; }

        public void set_OutCrvUse(int index, bool value) { outCrvUse[index] = value; }

        public virtual string GetInputCurveLabel(int index, Enum subSection)
        {
            return get_InCrvLbl(index);
        }

        public virtual string GetParameterName(int index)
        {
            var zone = GetZn_ZeroBased(0);
            // Names come from the first zone; a set without zones gives "".
            return zone == null ? "" : zone.Para[index].Name;
        }

        protected virtual bool IsParameterUsedForSubSection(int parameterIndex, Enum subSection)
        {
            return true;
        }

        /// <summary>The sections of the interpretation whose flags make up sectionFlags; null when it has none.</summary>
        protected virtual Enum GetSections(int sectionFlags)
        {
            return null;
        }

        public virtual List<int> GetInputCurveIndices(Enum subSection)
        {
            // A count of 3 gives [1, 2, 3], and a count of 0 gives an empty list.
            return Enumerable.Range(1, InCrvNamesCount).ToList();
        }

        public virtual List<int> GetOutputCurveIndices(Enum subSection)
        {
            return Enumerable.Range(1, OutCrvNamesCount).ToList();
        }

        public virtual List<int> GetParamIndices(Enum subSection)
        {
            // Without an override, every parameter from 1 to NumPara is used by every section.
            return Enumerable.Range(1, NumPara).Where(p => IsParameterUsedForSubSection(p, subSection)).ToList();
        }

        /// <summary>The values a text parameter may take, for the grid's choices.</summary>
        public virtual IEnumerable<string> GetParaText(int para, int zone)
        {
            // Gives an empty sequence, so the grid offers no choices unless a subclass overrides
            // this.
            yield break;
        }

        /// <summary>Sets the set up for use: a set without zones gets one.</summary>
        public virtual void SetupPara()
        {
            if (ZoneCount == 0)
            {
                int zoneNumber = 0;
                NewZone(ref zoneNumber);
            }
        }

        public int GetParameterIndex(IZone zone, IParameter parameter)
        {
            var interpZone = zone as InterpZone;
            // The position of this exact parameter in the zone's Para array, numbered as Para[p]
            // is elsewhere. It is -1 for a null parameter, a zone from another kind of set, or a
            // parameter not in the zone.
            return interpZone == null || parameter == null ? -1 : Array.IndexOf(interpZone.Para, parameter);
        }

        #endregion

        #region Calculation

        public bool CanRun()
        {
            // A set needs a well and at least one zone, so both Calculate and CalculateAllZones
            // return false without a well.
            return Well != null && ZoneCount > 0;
        }

        public virtual bool InitializeCalculations()
        {
            return true;
        }

        public virtual bool FinalizeCalculations()
        {
            return true;
        }

        /// <summary>Called when a zone's parameter changed, before the zone is calculated again.</summary>
        public virtual void ParaChangeCalculate(int zoneIndex, int parameterIndex)
        {
        }

        protected virtual void PreCalculateParameterChange(IZone zone, int parameterIndex)
        {
        }

        /// <summary>
        /// Calculates one zone; returning false marks the run as failed but does not stop the other
        /// zones.
        /// </summary>
        protected abstract bool CalculateInternal(IZone zone);

        /// <summary>Calculates the zones in turn; false when the set cannot run or a zone fails.</summary>
        public virtual bool CalculateAllZones()
        {
            // When this returns false, neither CalculateInternal nor FinalizeCalculations runs.
            if (!CanRun() || !InitializeCalculations())
                return false;
            // Starts true, and &= does not short-circuit, so every zone is calculated even after
            // one fails: results true, false, true give false after all three zones have run.
            bool succeeded = true;
            try
            {
                foreach (var zone in Zones)
                    succeeded &= CalculateInternal(zone);
            }
            finally
            {
                // Runs even if a zone throws; the exception still propagates after finalizing.
                succeeded &= FinalizeCalculations();
            }
            return succeeded;
        }

        #endregion

        #region Links and copies

        /// <summary>Sets linked to this one; a parameter set here links to no other.</summary>
        public int NumLinks
        {
            // Only non-negative entries count, so -1 entries are ignored.
            get { return LinkInterp.Count(link => link >= 0); }
        }

        public int[] LinkInterp { get; private set; }

        public virtual bool CanLink(int paraSetNum, ref bool canCopyOtherLinks, ref bool iAmALinkSet)
        {
            canCopyOtherLinks = false;
            iAmALinkSet = false;
            return false;
        }

        public virtual void CreateLink(int paraSetNum)
        {
            // Appends the number to a new array and does not check for duplicates.
            LinkInterp = LinkInterp.Concat(new[] { paraSetNum }).ToArray();
        }

        /// <summary>Takes the curves, zones and parameters of another set.</summary>
        public virtual void CopyParamSet(Interp cpySet, bool dispMess)
        {
            // Copies names and use flags for slots 1 to MaxCurves. Labels and slot 0 keep their
            // own values.
            for (int i = 1; i <= MaxCurves; i++)
            {
                inCrvName[i] = cpySet.inCrvName[i];
                outCrvName[i] = cpySet.outCrvName[i];
                outCrvUse[i] = cpySet.outCrvUse[i];
            }
            // The zones are rebuilt through AddZone, so each copy first gets this set's defaults.
            // Colour and bed id are not copied.
            DeleteAllZones();
            for (int i = 1; i <= cpySet.ZoneCount; i++)
            {
                var source = cpySet.zn[i];
                var zone = (InterpZone)AddZone(source.Top, source.Bottom, source.ZnName, source.Locked);
                // Only the parameters both sets have are copied: with 10 here and 12 in the
                // source, parameters 11 and 12 are dropped, and extra parameters here keep their
                // defaults.
                for (int p = 1; p <= Math.Min(NumPara, cpySet.NumPara); p++)
                    zone.Para[p].Assign(source.Para[p]);
            }
        }

        #endregion

        #region Database

        /// <summary>Writes the zones and their parameters.</summary>
        public void StoreParasInObj(TbinObj writeObject)
        {
            // The layout is the zone count, the parameter count, then for each zone top, bottom,
            // name and locked flag, followed by six fields per parameter. ReadParasInObj reads the
            // fields in this same order.
            writeObject.Put(ZoneCount);
            writeObject.Put(NumPara);
            for (int i = 1; i <= ZoneCount; i++)
            {
                var zone = zn[i];
                writeObject.Put(zone.Top);
                writeObject.Put(zone.Bottom);
                writeObject.Put(zone.ZnName);
                writeObject.Put(zone.Locked);
                for (int p = 1; p <= NumPara; p++)
                {
                    var parameter = zone.Para[p];
                    writeObject.Put(parameter.Name);
                    writeObject.Put(parameter.PType);
                    // Val is widened to double here and narrowed back to float on reading.
                    writeObject.Put((double)parameter.Val);
                    writeObject.Put(parameter.Bool);
                    writeObject.Put(parameter.Text);
                    writeObject.Put(parameter.CrvID);
                }
            }
        }

        /// <summary>Reads what StoreParasInObj wrote, after the zones there are now.</summary>
        public void ReadParasInObj(TbinObj readObject, bool noText)
        {
            // Appends zones after the existing ones; callers that want a replacement clear the
            // zones first, as LoadFromDB does.
            int zoneCount = 0, storedParameters = 0;
            readObject.Get(ref zoneCount);
            readObject.Get(ref storedParameters);
            for (int i = 0; i < zoneCount; i++)
            {
                double top = 0, bottom = 0;
                string name = "";
                bool locked = false;
                readObject.Get(ref top);
                readObject.Get(ref bottom);
                readObject.Get(ref name);
                readObject.Get(ref locked);
                // Throws when a stored bottom lies above its top, or when more than MaxZones zones
                // are added.
                var zone = (InterpZone)AddZone(top, bottom, name, locked);
                // Every stored parameter is read, even those beyond NumPara, so the stream stays
                // aligned: with 12 stored and NumPara 10, parameters 11 and 12 are read and
                // dropped.
                for (int p = 1; p <= storedParameters; p++)
                {
                    var parameter = new InterpParameter();
                    string text = "", type = "";
                    double value = 0;
                    bool flag = false;
                    int curve = 0;
                    readObject.Get(ref text);
                    parameter.Name = text;
                    readObject.Get(ref type);
                    parameter.PType = type;
                    readObject.Get(ref value);
                    parameter.Val = (float)value;
                    readObject.Get(ref flag);
                    parameter.Bool = flag;
                    readObject.Get(ref text);
                    parameter.Text = text;
                    readObject.Get(ref curve);
                    parameter.CrvID = curve;
                    if (p <= NumPara)
                        zone.Para[p].Assign(parameter);
                }
            }
        }

        /// <summary>Reads the set from the well's stored object: its zones, parameters and curves.</summary>
        public virtual void LoadFromDB(IDatabaseSession session)
        {
            byte[] data = ((IDatabaseAccess)ProjectManager.Instance).GetMiscObject(session, GetSaveObjectName());
            // With no stored object, the set keeps its zones and curves unchanged.
            if (data == null)
                return;
            var readObject = new TbinObj();
            readObject.SetObj(data, data.Length);
            // Clears the zones first, because ReadParasInObj appends.
            DeleteAllZones();
            ReadParasInObj(readObject, false);
            // The curve counts and names follow the zone block, in the order SaveToDB writes them.
            int count = 0;
            readObject.Get(ref count);
            for (int i = 1; i <= count; i++)
            {
                string name = "";
                readObject.Get(ref name);
                set_InCrvName(i, name);
            }
            readObject.Get(ref count);
            for (int i = 1; i <= count; i++)
            {
                string name = "";
                bool use = false;
                readObject.Get(ref name);
                readObject.Get(ref use);
                set_OutCrvName(i, name);
                set_OutCrvUse(i, use);
            }
        }

        public virtual void SaveToDB(IDatabaseSession session)
        {
            // Needs a well, which supplies the save name and the depth units. The units are ""
            // when the well has no depth curve.
            var writeObject = new TbinObj();
            StoreParasInObj(writeObject);
            writeObject.Put(InCrvNamesCount);
            for (int i = 1; i <= InCrvNamesCount; i++)
                writeObject.Put(get_InCrvName(i));
            writeObject.Put(OutCrvNamesCount);
            for (int i = 1; i <= OutCrvNamesCount; i++)
            {
                writeObject.Put(get_OutCrvName(i));
                writeObject.Put(get_OutCrvUse(i));
            }
            byte[] data = writeObject.GetObj();
            var well = Well;
            ((IDatabaseAccess)ProjectManager.Instance).SetZoneSet(session, GetSaveObjectName(), data.Length, data,
                well.DepthCurve == null ? "" : well.DepthCurve.Units, well.ZoneSetManager as IZoneSetDuplicator);
        }

        #endregion

        #region Parameter set text files

        public virtual void WriteParaSet(string filePath)
        {
            WriteParaSet(filePath, null);
        }

        public virtual void WriteParaSet(string filePath, Enum subSection)
        {
            // Overwrites any existing file. Whatever the section, the whole set is written.
            using (var writer = new StreamWriter(filePath))
                WriteParaSet(writer);
        }

        public virtual bool ReadParaSet(string filePath)
        {
            return ReadParaSet(filePath, null);
        }

        public virtual bool ReadParaSet(string filePath, Enum subSection)
        {
            using (var reader = new StreamReader(filePath))
                return ReadParaSet(reader);
        }

        /// <summary>Writes the whole set as text, as a workflow layout keeps it.</summary>
        public virtual void WriteParaSet(TextWriter writer)
        {
            // ReadParaSet compares this line with its own DisplayName.
            writer.WriteLine(DisplayName);
            for (int i = 1; i <= InCrvNamesCount; i++)
                writer.WriteLine("{0};{1}", i, get_InCrvName(i));
            writer.WriteLine(EndOfInputCurvesTag);
            for (int i = 1; i <= OutCrvNamesCount; i++)
                writer.WriteLine("{0};{1};{2}", i, get_OutCrvName(i), get_OutCrvUse(i));
            writer.WriteLine(EndOfOutputCurvesTag);
            WriteZones(writer, null);
        }

        /// <summary>Replaces the set's curves and zones with those of the text; false when it is not a set of this kind.</summary>
        public virtual bool ReadParaSet(TextReader reader)
        {
            string header = reader.ReadLine();
            // Leading and trailing spaces are ignored. A mismatch returns false before anything
            // changes.
            if (header == null || header.Trim() != (DisplayName ?? "").Trim())
                return false;
            string line;
            // A line whose number does not parse throws, and the names read up to that point stay
            // changed.
            while ((line = reader.ReadLine()) != null && line != EndOfInputCurvesTag)
            {
                var fields = line.Split(';');
                set_InCrvName(int.Parse(fields[0], CultureInfo.InvariantCulture), fields[1]);
            }
            while ((line = reader.ReadLine()) != null && line != EndOfOutputCurvesTag)
            {
                var fields = line.Split(';');
                int index = int.Parse(fields[0], CultureInfo.InvariantCulture);
                set_OutCrvName(index, fields[1]);
                set_OutCrvUse(index, bool.Parse(fields[2]));
            }
            // The old zones are dropped, and only parameters up to this set's NumPara are read.
            DeleteAllZones();
            ReadZones(reader, false, NumPara);
            return true;
        }

        /// <summary>
        /// Writes each zone as a line "Zone;top;bottom;name", then a line "number;type;value" for
        /// each parameter used by the section (all when it is null), then the end tag.
        /// </summary>
        public virtual void WriteZones(TextWriter writer, Enum subSection)
        {
            for (int i = 1; i <= ZoneCount; i++)
            {
                var zone = zn[i];
                // The "R" format with the invariant culture makes the depths parse back exactly.
                // The name is the last field, so ReadZones can keep any semicolons in it.
                writer.WriteLine(string.Join(";", ZoneLineTag, zone.Top.ToString("R", CultureInfo.InvariantCulture),
                    zone.Bottom.ToString("R", CultureInfo.InvariantCulture), zone.ZnName));
                for (int p = 1; p <= NumPara; p++)
                {
                    if (subSection != null && !IsParameterUsedForSubSection(p, subSection))
                        continue;
                    var parameter = zone.Para[p];
                    string value;
                    switch (parameter.PType)
                    {
                        case "Bool": value = parameter.Bool.ToString(); break;
                        case "Text":
                        case "Curve": value = parameter.Text; break;
                        // A parameter 3 of another type with value 0.5 and curve id 7 is written
                        // as 3, its type, 0.5 and 7, joined by semicolons.
                        default: value = parameter.Val.ToString("R", CultureInfo.InvariantCulture) + ";" + parameter.CrvID; break;
                    }
                    writer.WriteLine("{0};{1};{2}", p, parameter.PType, value);
                }
            }
            writer.WriteLine(EndOfZonesTag);
        }

        /// <summary>Adds the zones that WriteZones wrote, up to the end tag or the end of the text.</summary>
        public virtual void ReadZones(TextReader reader, bool noText, int numPara)
        {
            // Stays null until the first zone line, so any parameter lines before it are skipped.
            InterpZone zone = null;
            string line;
            while ((line = reader.ReadLine()) != null && line != EndOfZonesTag)
            {
                if (string.IsNullOrWhiteSpace(line))
                    continue;
                // Splits into at most four parts, so a zone name keeps its semicolons.
                var fields = line.Split(new[] { ';' }, 4);
                if (fields[0] == ZoneLineTag)
                {
                    zone = (InterpZone)AddZone(double.Parse(fields[1], CultureInfo.InvariantCulture),
                        double.Parse(fields[2], CultureInfo.InvariantCulture), fields.Length > 3 ? fields[3] : "");
                    continue;
                }
                int number = int.Parse(fields[0], CultureInfo.InvariantCulture);
                // Skips parameter numbers above either the count passed in or this set's NumPara.
                if (zone == null || number > numPara || number > NumPara)
                    continue;
                var parameter = zone.Para[number];
                parameter.PType = fields[1];
                // The value is everything after "number;type;": "4;Text;a;b" gives "a;b".
                string value = line.Substring(fields[0].Length + fields[1].Length + 2);
                switch (parameter.PType)
                {
                    case "Bool":
                        parameter.Bool = bool.Parse(value);
                        break;
                    case "Text":
                    case "Curve":
                        // With noText set, the parameter keeps the text it had from its defaults.
                        if (!noText)
                            parameter.Text = value;
                        break;
                    default:
                        var parts = value.Split(';');
                        parameter.Val = float.Parse(parts[0], CultureInfo.InvariantCulture);
                        // A value without a curve part gets a CrvID of -1.
                        parameter.CrvID = parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : -1;
                        break;
                }
            }
        }

        #endregion

        /// <summary>Shows a message through the message box service, or a plain message box without it.</summary>
        public MessageBox.IPDialogResult ShowMessage(string message, MessageBox.IPMessageBoxIcon icon, MessageBox.IPMessageBoxButtons buttons)
        {
            // Without the service, a plain message box appears, captioned with DisplayName and
            // showing only an OK button. In that case the icon and buttons are not applied, and
            // the result is always OK.
            var service = ServiceContainer.GetService<IMessageBoxService>();
            if (service != null)
                return service.Show(message, icon, buttons);
            System.Windows.Forms.MessageBox.Show(message, DisplayName);
            return MessageBox.IPDialogResult.OK;
        }
    }
}
