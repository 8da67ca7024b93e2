using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Data
{
    /// <summary>
    /// Marked Serializable: under runtime formatter serialization, fields flagged NonSerialized
    /// come back with their type defaults (false or null), not with their initializers, because
    /// field initializers and constructors do not run on deserialization.
    /// </summary>
    [Serializable]
    public class ImagePickSet : IImagePickSet, IDomainObject, ICloneable
    {
        #region Defines
		/// <summary>
		/// Name of the parameter set that ZoneSet looks up. The constructors start with it, and
		/// Fixup(IWell) puts it back when a loaded set has a null name.
		/// </summary>
		private const string defaultStructuralRotationParameterSetName = "ImageAnalysis";
        #endregion

        #region Regular Fields
        /// <summary>
        /// A fresh Guid for each new instance; the ID setter lets a loader or caller replace it.
        /// </summary>
        private Guid id = Guid.NewGuid();
        private string name = "";
        /// <summary>
        /// PrepareForSerialization sets it to null before saving and Fixup(IWell) sets it again
        /// afterwards, so members that read Well (zones, names, units) need Fixup to have run after
        /// a load.
        /// </summary>
        private IWell well;   // not serializeable
        private string parameterSetName = defaultStructuralRotationParameterSetName;
        private DataTypeDictionary dataTypes;
        private DataTypeAttributeList dataTypeAttributeList;
        private PaletteTemplate paletteTemplate;
        private SelectedPickList<PickBase> selectedDataTypes;
        private string lithologyForNewPicks;
        private string descriptionForNewPicks;
        private List<string> interpreters = new List<string>();
        private List<DipSyncTask> dipSyncTasks;
        /// <summary>
        /// Counter behind GetNextID. It is serialized, so numbering carries on after a reload
        /// instead of starting again at 1.
        /// </summary>
        private uint lastID;
        private bool autoGenerateZones;
        /// <summary>
        /// This flag and breakoutsFixedToCorrectLogic are NonSerialized, so they start false on
        /// every deserialized instance. FixBadPicks reads them to decide whether to run each
        /// conversion.
        /// </summary>
        [NonSerialized]
        private bool trueDipsFixedToCorrectMaths;
        [NonSerialized]
        private bool breakoutsFixedToCorrectLogic;
        [NonSerialized]
        private List<PickBase> uncertDips;
        /// <summary>
        /// Unlike the two flags above, this one is serialized, so a set that has been through
        /// ConvertToNewTrueDipLogic stays marked after a save and reload.
        /// </summary>
        private bool trueDipsNewLogic;

        [NonSerialized]
        private DataTypeFilter typeFilter;
        [NonSerialized]
        private bool isTemporary;


        /// <summary>
        /// Read by TypeCanHaveStructuralDerotation to decide which pick types may be structurally
        /// derotated. Fixup(IWell) recreates it for older saved sets that have none.
        /// </summary>
        public DataTypeFilter DipTypesToRotate = new DataTypeFilter(DataTypeFilter.FilterMode.None);

        /// <summary>
        /// The four indicator curve definitions get their names from UpdateIndicatorCurves and are
        /// resolved against the well by Fixup. IsAutoDipAvailable needs amplitude, azimuth and
        /// quality to resolve; factor is optional.
        /// </summary>
        protected CurveDefinition dipIndicatorAmplitude = new CurveDefinition();
        protected CurveDefinition dipIndicatorAzimuth = new CurveDefinition();
        protected CurveDefinition dipIndicatorQuality = new CurveDefinition();
        protected CurveDefinition dipIndicatorFactor = new CurveDefinition();

        [NonSerialized]
        private bool useClosestZoneForDerotation = true;
        #endregion

        /// <summary>
        /// Returns the live list itself, so callers add and remove interpreters on it directly.
        /// </summary>
        public List<string> Interpreters
        {
            get
            {
                return interpreters;
            }
        }

        /// <summary>
        /// Leaves the well unset, the name empty and paletteTemplate null. Fixup(IWell) attaches a
        /// well later, and CheckAndLoadPalette builds a palette when there is none.
        /// </summary>
        public ImagePickSet()
        {
            dataTypes = new DataTypeDictionary(this);
            selectedDataTypes = new SelectedPickList<PickBase>(this);
        }

        public ImagePickSet(IWell well, string pickSetName, string rootPath)
        {
            this.well = well;
            // Written straight to the field, so this skips the Name setter's uniqueness check,
            // zone rebuild and rename event.
            this.name = pickSetName;

            dataTypes = new DataTypeDictionary(this);
            selectedDataTypes = new SelectedPickList<PickBase>(this);

            // The palette is generated while DataTypes is still empty, and it is fixed up only
            // when the generator returns one.
            paletteTemplate = TemplateManager.GeneratePaletteFromPickSet(this);
            if (paletteTemplate != null)
            {
                paletteTemplate.Fixup();
            }
        }

        #region Properties
        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Resolved once per type from the unit catalogue's distance category and shared by all
        /// instances.
        /// </summary>
        static FENVITEC.IP.Units.Unit metres = FENVITEC.IP.Units.UnitCatalogue.GetCategory(FENVITEC.IP.Units.UnitCatalogue.UnitCategories.Distance).GetUnit(UnitCatalogue.UnitTypes.Metre);
        
        public bool UseClosestZoneForDerotation
        {
            get { return useClosestZoneForDerotation; }
            set { useClosestZoneForDerotation = value; }
        }


        public DataTypeDictionary DataTypes
        {
            // Recreated on demand when the field is null, so callers never see a null dictionary.
            get
            {
                if (dataTypes == null)
                {
                    dataTypes = new DataTypeDictionary(this);
                }
                return dataTypes;
            }
            internal set { dataTypes = value; }
        }

        public List<PickBase> UnCertDips
        {
            get { return uncertDips; }
            set { uncertDips = value; }
        }

        public PickBase SelectedDataType
        {
            // The primary selection is element 0 of SelectedDataTypes; an empty selection gives
            // null.
            get
            {
                if (this.SelectedDataTypes.Count > 0)
                    return this.SelectedDataTypes[0];
                else
                    return null;
            }
            // Rebuilds the selection with the new value first and the rest in their previous
            // order. Example: [A,B,C] set to C gives [C,A,B]; set to D, which is not in the list,
            // gives [D,A,B,C]; set to null gives [A,B,C] again.
            set
            {
                // remember all the items
                List<PickBase> all = new List<PickBase>();
                // The current items are copied before Clear, because Clear empties the list that
                // would otherwise be read.
                foreach (PickBase pick in this.SelectedDataTypes)
                {
                    all.Add(pick);
                }

                // selected data types should then only refer to datatypes in this pickset
                this.SelectedDataTypes.BeginUpdate();
                this.SelectedDataTypes.Clear();
                // make sure that the selected item is the first one in the list
                if (value != null && all.Contains(value))
                    all.Remove(value);

                if (value != null)
                    this.SelectedDataTypes.Add(value);

                foreach (PickBase pick in all)
                {
                    this.SelectedDataTypes.Add(pick);
                }

                this.SelectedDataTypes.EndUpdate();
            }
        }

        public SelectedPickList<PickBase> SelectedDataTypes
        {
            // Created on first access if the field is null, for example when loaded data lacks it.
            get
            {
                if (selectedDataTypes == null)
                {
                    selectedDataTypes = new SelectedPickList<PickBase>(this);
                }
                return selectedDataTypes;
            }
        }

        public string Name
        {
            get { return name; }
            // A name that clashes with another set in the same well, or that equals the current
            // name, is ignored without error. Zones are torn down while the old name still stands
            // and rebuilt under the new one, and the rename event is published only after that
            // rebuild.
            set
            {
                bool nameAllowed = IsNameAllowed(value);
                if (nameAllowed && name != value)
                {
                    bool nameChanged = (name != value);

                    if (autoGenerateZones)
                    {
                        BedsToZones.TearDownZones(this);
                    }

                    name = value;

                    // GenerateZones(false) does something only while autoGenerateZones is on, so
                    // with the option off a rename just changes the name and raises the event.
                    GenerateZones(false);
                    if (nameChanged)
                        ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<PickSetNameChangedEvent>().Publish(new PickSetEventArgs(this));
                }
            }
        }

        /// <summary>
        /// Method to determine whether the name given is a legal one
        /// </summary>
        /// <param name="name">Name to be validated</param>
        /// <returns>True if the names is legal</returns>
        public bool IsNameAllowed(string name)
        {
            // With no well attached there is nothing to compare against, so every name is allowed.
            if (Well != null)
            {
                // check that the name does not already exist
                bool isNameUnique = true;
                IImageAnalysisCollections col = Well.Get<IImageAnalysisCollections>();
                var sets = col.ImagePickSets;
                foreach (IImagePickSet set in sets)
                {
                    // The comparison uses the current culture and ignores case, and it skips this
                    // set. Example: "Dips" clashes with another set named "DIPS", but renaming
                    // this set from "Dips" to "DIPS" is allowed.
                    if (set != this && name.Equals(set.Name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isNameUnique = false;
                        break;
                    }
                }
                return isNameUnique;
            }
            return true;
        }
        public int Count
        {
            get
            {
                // Counts every pick in DataTypes, whatever its type.
                return DataTypes.Count;
            }
        }

        public string DisplayName
        {
            get
            {
                return Name;
            }
        }

        public IWell Well
        {
            get { return well; }
            set { well = value; }
        }
        #endregion

        #region Help methods
        /// <summary>
        /// Increments before returning, so the first call from a fresh set returns 1; the counter
        /// survives serialization through lastID.
        /// </summary>
        public uint GetNextID()
        {
            lastID++;
            return lastID;
        }

        public PickBase FindDataTypeByID(Guid ID)
        {
            PickBase picksBase = null;

            // TryGetValue leaves picksBase null when the ID is absent, so a missing pick returns
            // null.
            DataTypes.TryGetValue(ID, out picksBase);

            return picksBase;
        }

        /// <summary>
        /// Replaces the pick stored under item.ID, or inserts item when no pick has that ID. Both
        /// branches return item itself, and any older instance is dropped from the dictionary.
        /// </summary>
        public PickBase Update(PickBase item)
        {
            PickBase oldlCopyPB = FindDataTypeByID(item.ID);
            if (oldlCopyPB != null)
            {
                // Remove this preexisting object                
                DataTypes.Remove(oldlCopyPB.ID);

                // assume that item is an updated version of the oldlCopyPB with an identical ID
                oldlCopyPB = item;

                DataTypes.Add(item.ID, item);
            }
            else
            {
                oldlCopyPB = item;

                DataTypes.Add(item.ID, item);
            }

            return oldlCopyPB;
        }

        /// <summary>
        /// Returns true only when a pick with that ID was found and removed; an unknown ID changes
        /// nothing and returns false.
        /// </summary>
        public bool Delete(Guid ID)
        {
            bool foundPB = false;
            PickBase pb = FindDataTypeByID(ID);
            if (pb != null)
            {
                DataTypes.Remove(pb.ID);
                foundPB = true;
            }
            return foundPB;
        }

        /// <summary>
        /// The copy is made by PickSetSerialization; ICloneable.Clone below forwards here, so both
        /// entry points return the same kind of copy.
        /// </summary>
        public IImagePickSet Clone()
        {
            return PickSetSerialization.Clone(this);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Overrided methods
        public override string ToString()
        {
            return Name;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds a definition name for each recognised key ("Azimuth", "Amplitude", "Quality",
        /// "Factor"). When the curve's set display name is anything but "default" in any case, the
        /// name is "Set:Curve", for example "Run1:AZ"; under "Default" it is just "AZ". A missing
        /// key leaves that definition as it was, and an empty dictionary does nothing and publishes
        /// no event.
        /// </summary>
        public void UpdateIndicatorCurves(Dictionary<string, ICurve> curves)
        {
            if (curves.Count > 0)
            {
                if (curves.ContainsKey("Azimuth"))
                {
                    if (curves["Azimuth"].CurveSet.DisplayName.ToLower() != "default")
                    {
                        dipIndicatorAzimuth.Name = curves["Azimuth"].CurveSet.DisplayName + ":" + curves["Azimuth"].DisplayName;
                    }
                    else
                    {
                        dipIndicatorAzimuth.Name = curves["Azimuth"].DisplayName;
                    }
                    // Fixup with the well resolves the newly named definition to an actual curve.
                    dipIndicatorAzimuth.Fixup(Well);
                }
                if (curves.ContainsKey("Amplitude"))
                {
                    if (curves["Amplitude"].CurveSet.DisplayName.ToLower() != "default")
                    {
                        dipIndicatorAmplitude.Name = curves["Amplitude"].CurveSet.DisplayName + ":" + curves["Amplitude"].DisplayName;
                    }
                    else
                    {
                        dipIndicatorAmplitude.Name = curves["Amplitude"].DisplayName;
                    }
                    dipIndicatorAmplitude.Fixup(Well);
                }

                if (curves.ContainsKey("Quality"))
                {
                    if (curves["Quality"].CurveSet.DisplayName.ToLower() != "default")
                    {
                        dipIndicatorQuality.Name = curves["Quality"].CurveSet.DisplayName + ":" + curves["Quality"].DisplayName;
                    }
                    else
                    {
                        dipIndicatorQuality.Name = curves["Quality"].DisplayName;
                    }
                    dipIndicatorQuality.Fixup(Well);
                }

                if (curves.ContainsKey("Factor"))
                {
                    if (curves["Factor"].CurveSet.DisplayName.ToLower() != "default")
                    {
                        dipIndicatorFactor.Name = curves["Factor"].CurveSet.DisplayName + ":" + curves["Factor"].DisplayName;
                    }
                    else
                    {
                        dipIndicatorFactor.Name = curves["Factor"].DisplayName;
                    }
                    dipIndicatorFactor.Fixup(Well);
                }

				//syndicate pickset change
				((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<PickSetChangedEvent>().Publish(new PickSetEventArgs(this));
			}
        }

        /// <summary>
        /// Runs Fixup first, so definitions missing after a load are recreated and resolved before
        /// their Curve is checked. The factor curve is not required.
        /// </summary>
        public bool IsAutoDipAvailable()
        {
            // Do a post load fixup
            Fixup();

            if (dipIndicatorAmplitude.Curve == null ||
                dipIndicatorAzimuth.Curve == null ||
                dipIndicatorQuality.Curve == null)
                return false;

            return true;
        }

        public List<BedBase> RelatedBeds(PickBase dataType)
        {
            List<BedBase> beds = new List<BedBase>();
            // A bed counts as related when its top, bottom or apparent-aperture pick is this
            // pick's ID; the Contains check keeps each bed only once.
            foreach (BedBase bed in DataTypes.BedCache.Values)
            {
                if (bed.TopBoundary == dataType.ID || bed.BottomBoundary == dataType.ID || bed.ApparentAperturePick == dataType.ID)
                {
                    if (!beds.Contains(bed))
                        beds.Add(bed);
                }
            }

            return beds;
        }

        public List<PickBase> RelatedSurfaces(PickBase dataType)
        {
            List<PickBase> surfaces = new List<PickBase>();

            // Only beds whose apparent-aperture pick is this pick are used. Their top and bottom
            // boundary picks are collected; boundaries not found in DataTypes are skipped, and a
            // surface shared by two such beds appears twice.
            foreach (BedBase bed in DataTypes.BedCache.Values)
            {
                if (bed.ApparentAperturePick == dataType.ID)
                {
                    PickBase top = FindDataTypeByID(bed.TopBoundary);
                    if (top != null)
                        surfaces.Add(top);

                    PickBase bottom = FindDataTypeByID(bed.BottomBoundary);
                    if (bottom != null)
                        surfaces.Add(bottom);
                }
            }

            return surfaces;
        }


        public BedHierarchy GetBedHierarchy()
        {
            return BedRelationships.BedHierarchy(DataTypes.BedCache);
        }

        /// <summary>
        /// Generate Zones if Auto Generate option is set
        /// 'Force' is used when AutoGenerate is not set, but Zones are required.
        /// </summary>
        /// <param name="force"></param>
        public void GenerateZones(bool force)
        {
            // Without the option and without force, nothing is generated and no event is
            // published. Otherwise three events are published in this order: parameter sets
            // changed for this well's database number, pick-set zones changed carrying the
            // generated zone sets, then update all windows. Well must be set, because its
            // DatabaseNumber is read.
            if (autoGenerateZones || force)
            {
                List<IZoneSet> zonesets = BedsToZones.GenerateZones(this);

                ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<ParameterSetsChangedEvent>().Publish(new WellsEventArgs(new int[] { Well.DatabaseNumber }, true));
                ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<PickSetZonesChangedEvent>().Publish(new ZoneSetEventArgs(this, zonesets));
                ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<UpdateAllWindowsEvent>().Publish(new UpdateAllWindowsEventArgs());
            }
        }

        /// <summary>
        /// Tear Down Zones owned by this pickset.
        /// </summary>
        public void TearDownZones()
        {
            // The zone sets are looked up before teardown so that the changed-zones event can
            // report which sets were affected.
            List<IZoneSet> zonesets = BedsToZones.FindZones(this);

            BedsToZones.TearDownZones(this);

            ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<ParameterSetsChangedEvent>().Publish(new WellsEventArgs(new int[] { Well.DatabaseNumber }, true));
            ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<PickSetZonesChangedEvent>().Publish(new ZoneSetEventArgs(this, zonesets));
            ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<UpdateAllWindowsEvent>().Publish(new UpdateAllWindowsEventArgs());
        }

        public Dictionary<string, int> GetValidatedAutoZones()
        {
            return BedsToZones.GetValidatedZones(this);
        }

        public List<IZoneSet> FindZones()
        {
            return BedsToZones.FindZones(this);
        }

        /// <summary>
        /// Moves each pick's nominal depth by shiftValue.Value and re-centres top and bottom on it,
        /// keeping the same thickness. Example: top 100, bottom 104, nominal 101, shift 10 gives
        /// thickness 4, nominal 111, top 109, bottom 113. The raw Value is added without unit
        /// conversion, and no event is published.
        /// </summary>
        public void DepthShiftAllPicks(Scalar shiftValue)
        {
            foreach (KeyValuePair<Guid, PickBase> pick in DataTypes)
            {
                double memoryDepth = pick.Value.BottomDepth.Value - pick.Value.TopDepth.Value;
                pick.Value.NominalDepth.Value = pick.Value.NominalDepth.Value + shiftValue.Value;
                pick.Value.TopDepth.Value = pick.Value.NominalDepth.Value - (memoryDepth / 2);
                pick.Value.BottomDepth.Value = pick.Value.NominalDepth.Value + (memoryDepth / 2);

                // A pick's related surface has its own nominal depth, which is shifted separately
                // from the pick's.
                Surface asurface = DataUtils.GetSurface(pick.Value);
                if (asurface != null)
                {
                    asurface.NominalDepth.Value = asurface.NominalDepth.Value + shiftValue.Value;
                }

                // Area and surface-trace picks also shift their own internal geometry through
                // DepthShift, on top of the generic depth fields above.
                if (pick.Value is AreaType)
                {
                    AreaType at = pick.Value as AreaType;
                    at.DepthShift(shiftValue);
                }
                if (pick.Value is SurfaceTraceType)
                {
                    SurfaceTraceType st = pick.Value as SurfaceTraceType;
                    st.DepthShift(shiftValue);
                }
            }
        }

        /// <summary>
        /// Each pick rotates itself between the two tools by the offset, then one
        /// PickSetChangedEvent covers the whole set.
        /// </summary>
        public void RotateAllPicks(ITool oldTool, ITool newTool, Angle offset)
        {
            foreach (KeyValuePair<Guid, PickBase> pick in DataTypes)
            {
                pick.Value.Rotate(oldTool, newTool, offset);
            }

			//syndicate change to pickset
			((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<PickSetChangedEvent>().Publish(new PickSetEventArgs(this));
		}

        public void RotateAllPicks(Angle offset)
        {
            foreach (KeyValuePair<Guid, PickBase> pick in DataTypes)
            {
                pick.Value.Rotate(offset);
            }

			//syndicate change to pickset
			((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<PickSetChangedEvent>().Publish(new PickSetEventArgs(this));
		}

		/// <summary>
		/// Only DataTypes is emptied; SelectedDataTypes is not touched here and no event is
		/// published.
		/// </summary>
		public void ClearAllPicks()
        {
			this.DataTypes.Clear();
        }

        /// <summary>
        /// Only picks that match both the old type and the old name are retyped; a pick with the
        /// same name but a different type is left alone.
        /// </summary>
        public void RenameType(DataTypes.DataTypes oldType, string oldName, DataTypes.DataTypes newType, string newName)
        {
            foreach (PickBase pick in DataTypes.Values)
            {
                if (pick.Type == oldType && pick.Name == oldName)
                {
                    pick.SetType(newType, newName);
                }
            }
        }

        public Dictionary<string, DataTypes.DataTypes> GetUniquePickTypes()
        {
            // Keyed by pick name only, so when several picks share a name, the type of whichever
            // one the enumeration reaches first is kept.
            Dictionary<string, DataTypes.DataTypes> uniquePickTypes = new Dictionary<string, DataTypes.DataTypes>();

            foreach (PickBase pick in DataTypes.Values)
            {
                if (!uniquePickTypes.ContainsKey(pick.Name))
                {
                    uniquePickTypes.Add(pick.Name, pick.Type);
                }
            }

            return uniquePickTypes;
        }

        public Dictionary<string, PaletteItemStyle> GetUniquePickStyles()
        {
            // Same rule as GetUniquePickTypes: the first pick met for each name supplies the
            // style.
            Dictionary<string, PaletteItemStyle> uniquePickStyle = new Dictionary<string, PaletteItemStyle>();

            foreach (PickBase pick in DataTypes.Values)
            {
                if (!uniquePickStyle.ContainsKey(pick.Name))
                {
                    uniquePickStyle.Add(pick.Name, pick.ItemStyle);
                }
            }

            return uniquePickStyle;
        }
        /// <summary>
        /// Method to get the depth unit of the current well
        /// </summary>
        /// <returns>The depth unit of the well</returns>
        private FENVITEC.IP.Units.Unit GetDepthUnitsForWell()
        {
            // Parses the units string of the well's default depth curve within the distance
            // category, so a well must be attached.
            UnitCategory distanceUnits = FENVITEC.IP.Units.UnitCatalogue.GetCategory(FENVITEC.IP.Units.UnitCatalogue.UnitCategories.Distance);
            string unitString = well.DefaultCurveSet.DepthCurve.Units;
            Unit wellUnits = distanceUnits.GetUnitFromString(unitString);

            return wellUnits;
        }

        /// <summary>
        /// Collects the dips of every pick that passes typeFilter whose depth, converted to the
        /// well's depth unit, lies in the closed range. Example: range 1000 to 1010 includes a dip
        /// at exactly 1010. Picks that return null dip information are skipped.
        /// </summary>
        public List<DipInformation> GetDipsInRange(double topDepth, double bottomDepth)
        {
            List<DipInformation> dips = new List<DipInformation>();

            Unit wellDepthUnit = GetDepthUnitsForWell();

            foreach (PickBase pick in DataTypes.Values)
            {
                bool applyToThis = true;

                if (typeFilter != null && !typeFilter.DoesDataTypePassFilter(pick))
                {
                    applyToThis = false;
                }

                if (applyToThis)
                {
                    List<DipInformation> dipInformation = pick.GetDipInformation();
                    if (dipInformation != null)
                    {
                        foreach (DipInformation dip in dipInformation)
                        {
                            double wellDepthValue = dip.Depth.GetValue(wellDepthUnit);
                            if (wellDepthValue >= topDepth && wellDepthValue <= bottomDepth)
                            {
                                dips.Add(dip);
                            }
                        }
                    }
                }
            }
            return dips;
        }


        public bool TypeCanHaveStructuralDerotation(PickBase type)
        {
            // A null type and a null filter both allow derotation; only a filter that rejects the
            // type returns false.
            if (type == null)
            {
                return true;
            }

            if (DipTypesToRotate == null)
            {
                return true;
            }

            return DipTypesToRotate.DoesDataTypePassFilter(type);
        }

        // During serialization mode, there are some instanes we cannot 
        // interpret data as new, so this methos is called as 
        // after deserialization.
        internal void FixBadPicks(ITool tool, ICurveDataIterator iterator)
        {
            // None of the three conversions runs without a tool, an iterator and a well. When they
            // run, the order is maths fix, breakout fix, then new true-dip logic, each skipped
            // once its flag says it has been done.
            if (tool != null && iterator != null && well != null)
            {
                if (!TrueDipsFixedToCorrectMaths)
                {
                    FixTrueDipsToCorrectMaths(tool, iterator);
                }

                //Check to make sure this has not happened before.
                //I.E. We are in the middle of serialization within a session, and it has already been     
                //converted to breakouts correctly logic
                if (!BreakoutsFixedToCorrectLogic)
                {
                    FixBreakoutsToCorrectLogic(tool, iterator);
                }
                if (!TrueDipsNewLogic)
                {
                    ConvertToNewTrueDipLogic(tool, iterator);
                }
            }
        }

        internal void ConvertToNewTrueDipLogic(ITool tool, ICurveDataIterator iterator)
        {
            // The flag is set before any dip is changed, so the conversion is marked done even if
            // it stops partway.
            TrueDipsNewLogic = true; //Done to make sure that this code is not executed more than once
                                        
        // project angles to default maths

            Unit wellDepthUnit = well.DefaultCurveSet.DepthCurve.MeasurementUnit;
            // Azimuth and dip angle are read and written in degrees, so DipOrientator gets and
            // returns degree values.
            Unit wellAngUnit = FENVITEC.IP.Units.UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);

            //Fix Picks            
            foreach (KeyValuePair<Guid, PickBase> kv in DataTypes)
            {
                List<DipInformation> dips = kv.Value.GetDipInformation();
                if (dips == null)
                {
                    continue;
                }
                foreach (DipInformation dip in dips)
                {
                    double azi = dip.Orientation.Azimuth.GetValue(wellAngUnit);
                    double ang = dip.Orientation.Angle.GetValue(wellAngUnit);

                    // Dips with a NaN azimuth or angle are left exactly as they are.
                    if (!double.IsNaN(ang) && !double.IsNaN(azi))
                    {
                        double depthValue = dip.Depth.GetValue(wellDepthUnit);
                        ReOrientedDip rod = DipOrientator.ConvertDipToNewTrue(
                                                        well, tool, this, iterator,
                                                        depthValue, azi, ang);
                        dip.Orientation.Azimuth.SetValue(rod.Azimuth, wellAngUnit);
                        dip.Orientation.Angle.SetValue(rod.Angle, wellAngUnit);
                    }
                }
            }
        }

        internal void FixTrueDipsToCorrectMaths(ITool tool, ICurveDataIterator iterator)
        {
            Unit wellDepthUnit = UnitHelper.GetWellDepthUnit(well);
            UnitCategory wellAngUnit = FENVITEC.IP.Units.UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle);

            bool anyPicksFixed = false;

            //Fix Picks            
            foreach (KeyValuePair<Guid, PickBase> kv in DataTypes)
            {
                // The ternary keeps anyPicksFixed true once any pick reports a fix; later picks
                // returning false cannot reset it.
                anyPicksFixed = kv.Value.FixTrueDipToCorrectMaths(well, tool, iterator, wellDepthUnit, wellAngUnit) ? true : anyPicksFixed;
            }

            // Stop things from being fixed in this session everytime the pickset comes in and out of serialization and deserialization
            // This could really cause havoc because it completely changes things
            TrueDipsFixedToCorrectMaths = true;

            // Insert Notification service to notify user
            if (anyPicksFixed)
            {
                ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<FENVITEC.IP.Services.Interfaces.Internal.ITrueDipFixNotification>().AddNotification(this);
            }
        }

        internal void FixBreakoutsToCorrectLogic(ITool tool, ICurveDataIterator iterator)
        {
            Unit wellDepthUnit = UnitHelper.GetWellDepthUnit(well);
            UnitCategory wellAngUnit = FENVITEC.IP.Units.UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Angle);

            //Fix Picks            
            foreach (KeyValuePair<Guid, PickBase> kv in DataTypes)
            {
                // Each pick applies its own breakout fix; unlike the true-dip fix, no result is
                // collected and no notification is raised.
                kv.Value.FixBreakoutToCorrectLogic(well, tool, iterator, wellDepthUnit, wellAngUnit);
            }

            // Stop things from being fixed in this session everytime the pickset comes in and out of serialization and deserialization
            // This could really cause havoc because it completely changes things
            BreakoutsFixedToCorrectLogic = true;
        }

        private void RemoveObsoleteDipSyncTasks()
        {
            // Clearing and then nulling the list means the obsolete tasks are not written out
            // again on the next save.
            if (dipSyncTasks != null)
            {
                dipSyncTasks.Clear();
                dipSyncTasks = null;
            }
        }

        /// <summary>
        /// After this the set has no well, and its picks have no PickSet, until Fixup(IWell) runs.
        /// Cutting the pick-to-set links keeps serialization from following them back into this
        /// object.
        /// </summary>
        public void PrepareForSerialization()
        {
            // lets not serialize this
            Well = null;

            // The lithology default for new picks is dropped and is not restored by Fixup.
            lithologyForNewPicks = null;

            // need to make sure all the references from the picks to the pickset are severed
            // else they all get serialized.
            foreach (PickBase pick in DataTypes.Values)
            {
                pick.PickSet = null;
            }
        }

		/// <summary>
		/// The well is attached first, because the final Fixup() resolves the curve definitions
		/// against Well.
		/// </summary>
		public void Fixup(IWell well)
		{
			// after deserialisation the well object was not re-established
			Well = well;

			// Remove obsolete things
			RemoveObsoleteDipSyncTasks();

			// after deserialisation, the picks do not know that they are part of the set
			foreach (PickBase pick in DataTypes.Values)
			{
				pick.PickSet = this;
			}

			// Loaded data without a parameter set name falls back to the default, so ZoneSet
			// always has a name to look up.
			if (parameterSetName == null)
			{
				parameterSetName = defaultStructuralRotationParameterSetName;
			}

			//Upgrade.  Old picksets may not have a filter set up
			if (DipTypesToRotate == null)
			{
				DipTypesToRotate = new DataTypeFilter(DataTypeFilter.FilterMode.None);
			}

			Fixup();
		}

		/// <summary>
		/// Recreates any definition that is missing after a load, then resolves all four against
		/// the current Well.
		/// </summary>
		public void Fixup()
		{
			if (dipIndicatorAmplitude == null)
			{
				dipIndicatorAmplitude = new CurveDefinition();
			}
			if (dipIndicatorAzimuth == null)
			{
				dipIndicatorAzimuth = new CurveDefinition();
			}
			if (dipIndicatorQuality == null)
			{
				dipIndicatorQuality = new CurveDefinition();
			}
			if (dipIndicatorFactor == null)
			{
				dipIndicatorFactor = new CurveDefinition();
			}

			dipIndicatorAmplitude.Fixup(Well);
			dipIndicatorAzimuth.Fixup(Well);
			dipIndicatorQuality.Fixup(Well);
			dipIndicatorFactor.Fixup(Well);
		}

        /// <summary>
        /// Resets the counts, then for every root folder adds one to the palette item matching each
        /// pick's type and name. A pick whose item is found under two root folders is counted in
        /// both; without a palette nothing happens.
        /// </summary>
        public void UpdatePickCounts()
        {
            if (paletteTemplate == null) { return; }

            paletteTemplate.ResetCount();

            PaletteItem item;

            foreach (PaletteFolder root in paletteTemplate.RootFolders)
            {
                foreach (PickBase pick in DataTypes.Values)
                {
                    item = root.FindItem(pick.Type, pick.Name, false);
                    if (item != null)
                    {
                        item.SetCount(item.PickCount + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Moves each resolved curve object into the shared dictionary under its definition ID,
        /// then clears it from the definition; for a duplicate ID the first curve stays.
        /// ReatachCurves restores from the same dictionary.
        /// </summary>
        public void DetachCurves(Dictionary<Guid, ICurve> curves)
        {
            DetachCurve(this.DipIndicatorAmplitude, curves);
            DetachCurve(this.DipIndicatorAzimuth, curves);
            DetachCurve(this.DipIndicatorQuality, curves);
            DetachCurve(this.dipIndicatorFactor, curves);
        }

        public void ReatachCurves(Dictionary<Guid, ICurve> curves)
        {
            ReatachCurve(this.dipIndicatorAmplitude, curves);
            ReatachCurve(this.dipIndicatorAzimuth, curves);
            ReatachCurve(this.dipIndicatorQuality, curves);
            ReatachCurve(this.dipIndicatorFactor, curves);
        }

        private void DetachCurve(CurveDefinition curveDefinition, Dictionary<Guid, ICurve> curves)
        {
            if (curveDefinition.Curve != null)
            {
                if (!curves.ContainsKey(curveDefinition.ID))
                {
                    curves.Add(curveDefinition.ID, curveDefinition.Curve);
                }
                curveDefinition.ClearCurve();
            }
        }

        /// <summary>
        /// A definition whose ID is not in the dictionary keeps whatever Curve it already has.
        /// </summary>
        private void ReatachCurve(CurveDefinition curveDefinition, Dictionary<Guid, ICurve> curves)
        {
            if (curves.ContainsKey(curveDefinition.ID))
            {
                curveDefinition.Curve = curves[curveDefinition.ID];
            }
        }

        #endregion

        public PaletteItem MeanDip
        {
            get
            {
                // Without a palette there is no mean-dip item; otherwise the palette finds the
                // item or creates it.
                if (paletteTemplate == null)
                {
                    return null;
                }
                else
                {
                    return paletteTemplate.FindOrCreateMeanDip();
                }
            }
        }

        /// <summary>
        /// A non-obsolete way to read the legacy list: the property below is Obsolete with error
        /// set to true, so code that uses it fails to compile.
        /// </summary>
        public DataTypeAttributeList GetDataTypeAttributeList()
        {
            return dataTypeAttributeList;
        }

        [Obsolete("Pick Attributes are now handled through FENVITEC.IP.ImageAnalysis.Data.Palette", true)]
        public DataTypeAttributeList DataTypeAttributeList
        {
            get { return dataTypeAttributeList; }
            set
            {
                dataTypeAttributeList = value;
            }
        }

        public PaletteTemplate PaletteTemplate
        {
            get
            {
                return paletteTemplate;
            }
            set
            {
                paletteTemplate = value;
            }
        }

        /// <summary>
        /// Acts only when there is no palette or it has no pick types. Sources are tried in order:
        /// a ".dtt" file next to fileName (for example "set.pks" becomes "set.dtt"), an upgrade
        /// from the legacy attribute list, which is then discarded, an upgrade when there is no
        /// palette, and finally a rebuild when the existing palette has more than one undefined
        /// entry.
        /// </summary>
        public void CheckAndLoadPalette(string fileName)
        {
            if (paletteTemplate == null ||
                paletteTemplate.PickTypeCount() <= 0)
            {
                fileName = Path.ChangeExtension(fileName, ".dtt");
                if (File.Exists(fileName))
                {
                    paletteTemplate = PaletteTemplate.LoadFromXmlFile(fileName);
                }
                else if (dataTypeAttributeList != null)
                {
                    paletteTemplate = TemplateManager.UpgradePickSet(this);
                    // discard attributes
                    dataTypeAttributeList = null;
                }
                else if (paletteTemplate == null)
                {
                    paletteTemplate = TemplateManager.UpgradePickSet(this);
                }
                else if (paletteTemplate != null)
                {
                    List<string> additional = new List<string>();
                    if (paletteTemplate.UndefinedCount() > 1)
                    {
                        paletteTemplate = TemplateManager.UpgradePickSet(this);
                    }
                }
            }
            // Fixup runs in every case, including when the palette was already populated and
            // nothing was loaded.
            paletteTemplate.Fixup();
        }

        [Obsolete("Dip Sync Tasks are now obsolete", true)]
        public List<DipSyncTask> DipSyncTasks
        {
            get
            {
                return dipSyncTasks;
            }
        }

        public uint LastID
        {
            get
            {
                return lastID;
            }
            // Lets a loader restore the counter; after setting it to n, GetNextID returns n + 1.
            set
            {
                lastID = value;
            }
        }

        #region Zone Methods

        /// <summary>
        /// The Structural service will look for a reference to the name of this 
        /// (well>zonesetcollection>zoneset) to use for the structural rotation.
        /// </summary>
        public string ParameterSetName
        {
            get
            {
                return parameterSetName;
            }
            // A null value is ignored and keeps the current name; other values are trimmed, so "
            // Zones " is stored as "Zones".
            set
            {
                if (value != null)
                {
                    parameterSetName = value.Trim();
                }
            }
        }

        /// <summary>
        /// Get the ZoneSet AutoRotation should use for structural rotation, 
        /// or default to depth interval from top to bottom of well
        /// </summary>
        public IZoneSet ZoneSet
        {
            // The getter has side effects. It first looks for an ImageAnalysis zone set with
            // parameterSetName; failing that, it deletes any set of another type with that name,
            // then creates an ImageAnalysis set. Well must be attached.
            get
            {
                // Check whether a zone set with the given name exists
                IZoneSet zoneSet = Well.ZoneSetManager.FindZoneSet(parameterSetName, FENVITEC.IP.API.ZoneSet.ImageAnalysis);
                if (zoneSet != null) { return zoneSet; }

                // no hit, check if there is a manually created Zone Set with the given name
                IZoneSet manualZoneSet = Well.ZoneSetManager.FindZoneSet(parameterSetName);
                // A same-named set that is not of the ImageAnalysis type is deleted so that the
                // create call below can use the name.
                if (manualZoneSet != null)
                {
                    // if there is (and it is not an ImageAnalysis Zone Set) then the ZoneSet needs to be deleted because 
                    // luckily or unluckily there is never a clash of types on user created vs. ImageAnalysis Zone Sets
                    Well.ZoneSetManager.DeleteZoneSet(manualZoneSet);
                }

                // No hit, try to create a new one
                IZoneSet newZoneSet = Well.ZoneSetManager.CreateZoneSet(parameterSetName, FENVITEC.IP.API.ZoneSet.ImageAnalysis);
                if (newZoneSet != null)
                {
                    int zoneCount = 0;
                    foreach (IZone zone in newZoneSet.Zones)
                        zoneCount++;

                    // The new set's zones are counted by enumeration; when it has none, one zone
                    // covering the default depth curve's top to bottom is added.
                    if (zoneCount == 0)
                    {
                        ICurve depthCurve = well.DefaultCurveSet.DepthCurve;
                        newZoneSet.AddZone(depthCurve.TopDepth, depthCurve.BottomDepth, "", false, true);
                    }
                }

                return newZoneSet;
            }
        }

        #endregion

        /// <summary>
        /// If this string is set, then it will be applied to all qualifying new picks
        /// </summary>
        public string LithologyForNewPicks
        {
            get { return lithologyForNewPicks; }
            // "none" in any case, for example "None" or "NONE", is stored as null, meaning no
            // lithology is applied; assigning the current value does nothing.
            set
            {
                if (lithologyForNewPicks != value)
                {
                    lithologyForNewPicks = value;

                    if (lithologyForNewPicks != null &&
                        lithologyForNewPicks.ToLower() == "none")
                    {
                        lithologyForNewPicks = null;
                    }
                }
            }
        }

        /// <summary>
        /// If this string is set, then it will be applied to all qualifying new picks
        /// </summary>
        public string DescriptionForNewPicks
        {
            get { return descriptionForNewPicks; }
            // Same rule as LithologyForNewPicks: "none" in any case becomes null, and assigning an
            // unchanged value does nothing.
            set
            {
                if (descriptionForNewPicks != value)
                {
                    descriptionForNewPicks = value;

                    if (descriptionForNewPicks != null &&
                        descriptionForNewPicks.ToLower() == "none")
                    {
                        descriptionForNewPicks = null;
                    }
                }
            }

        }


        public CurveDefinition DipIndicatorAmplitude
        {
            get { return dipIndicatorAmplitude; }
            set { dipIndicatorAmplitude = value; }
        }

        public CurveDefinition DipIndicatorAzimuth
        {
            get { return dipIndicatorAzimuth; }
            set { dipIndicatorAzimuth = value; }
        }

        public CurveDefinition DipIndicatorQuality
        {
            get { return dipIndicatorQuality; }
            set { dipIndicatorQuality = value; }
        }

        public CurveDefinition DipIndicatorFactor
        {
            get { return dipIndicatorFactor; }
            set { dipIndicatorFactor = value; }
        }

        /// <summary>
        /// Set the auto generate settings of zones.  Changing this value will possibly add or delete zones 
        /// on the associated zone sets.  This is useful when building logs for institutions that desire 
        /// to stratigraphically interpret logs within zones
        /// </summary>
        public bool AutoGenerateZones
        {
            get
            {
                return autoGenerateZones;
            }
            // Acts only on a real change. The call uses force false, so zones are built only when
            // the option has just been turned on.
            set
            {
                if (autoGenerateZones != value)
                {
                    autoGenerateZones = value;
                    //make sure zones are rebuilt or torn down to honor the new option
                    GenerateZones(false);
                }
            }
        }


        /// <summary>
        /// Set by FixTrueDipsToCorrectMaths after it runs; FixBadPicks skips that step while this
        /// is true.
        /// </summary>
        public bool TrueDipsFixedToCorrectMaths
        {
            get { return trueDipsFixedToCorrectMaths; }
            set { trueDipsFixedToCorrectMaths = value; }
        }

        public bool BreakoutsFixedToCorrectLogic
        {
            get { return breakoutsFixedToCorrectLogic; }
            set { breakoutsFixedToCorrectLogic = value; }
        }

        public bool TrueDipsNewLogic
        {
            get { return trueDipsNewLogic; }
            set { trueDipsNewLogic = value; }
        }

        /// <summary>
        /// Read by GetDipsInRange; null means no filtering.
        /// </summary>
        public DataTypeFilter TypeFilter
        {
            get { return typeFilter; }
            set { typeFilter = value; }
        }

        public bool IsTemporary
        {
            get { return isTemporary; }
            set { isTemporary = value; }
        }
    }
}
