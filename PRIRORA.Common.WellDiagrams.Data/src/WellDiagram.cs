/*
 * Holds a serializable well diagram: drilled sections, pipes, tubes, cement sections, hardware
 * items, plot sections and unit settings. The getters for Pipes and CementSections sort their
 * backing lists in place on every read, and HardwareItems does the same unless sorting is
 * suspended. The combined views (CylindricalSections, Perforations, CompletionItems, PlotElements)
 * are rebuilt from those lists each time they are read. The constructors and Clear seed empty
 * lists, a trajectory, imperial units and two default plot sections. Setting a unit raises an
 * event after the state is updated, and DeepClone copies the diagram by saving and reloading it
 * through WellDiagramPersistor.
 */
namespace PRIRORA.Common.WellDiagrams.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using Data;
    using Events;
    using Misc;
    using Persistor;
    using Plot;
    using Enums;
    using System.Runtime.Serialization;
    using Interfaces;
    using PRIRORA.Common.WellDiagrams.Data.Completion;
    using FENVITEC.IP.API;
    using FENVITEC.IP.Units;


    [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract]
    [ComVisible(true)]
    public class WellDiagram : IWellDiagram, IExtensibleDataObject
    {
        /// <summary>
        /// SetUnitSymbol assigns this to SizeUnitSymbol when UnitType is Imperial. The value is a
        /// lone double quote character.
        /// </summary>
        public const string CylindricalSectionImperialUnit = "\"";
        public const string CylindricalSectionMetricUnit = "mm";

        public const string WeightPerLengthImperialUnit = "lb/ft";
        public const string WeightPerLengthMetricUnit = "kg/m";

        [DataMember]
        public IWellDiagramRenderingPreferences RenderingPreferences { get; set; }

        [DataMember]
        public string SizeUnitSymbol { get; set; }
        [DataMember]
        public string DepthUnitSymbol { get; set; }

        /// <summary>
        /// _unitType drives SizeUnitSymbol, while _cementUnitType separately drives the volume and
        /// density symbols, so the two unit systems can differ.
        /// </summary>
        private WellDiagramUnitType _unitType;
        private WellDiagramUnitType _cementUnitType;

        /// <summary>
        /// Looks the symbol up in UnitCatalogue and returns an empty string, not null, when either
        /// the category or the unit is not found.
        /// </summary>
        private string getCementUnitString(UnitCatalogue.UnitCategories unitCat, UnitCatalogue.UnitTypes unitType)
        {
            UnitCategory cat = UnitCatalogue.GetCategory(unitCat);
            if (cat != null)
            {
                Unit unit = cat.GetUnit(unitType);
                if (unit != null)
                {
                    return unit.Symbol;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Has no DataMember and is recomputed on every read from _cementUnitType, so it follows
        /// CementUnitType changes without any stored state.
        /// </summary>
        public string VolumeUnitSymbol
        {
            get
            {
                return getCementUnitString(UnitCatalogue.UnitCategories.Volume,
                    _cementUnitType == WellDiagramUnitType.Imperial
                        ? Completion.CementSection.ImperialVolumeUnit
                        : Completion.CementSection.MetricVolumeUnit);
            }
        }

        public string DensityUnitSymbol
        {
            get
            {
                return getCementUnitString(UnitCatalogue.UnitCategories.Density,
                    _cementUnitType == WellDiagramUnitType.Imperial
                        ? Completion.CementSection.ImperialDensityUnit
                        : Completion.CementSection.MetricDensityUnit);
            }
        }

        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime CreationDate { get; set; }

        [DataMember]
        public string Creator { get; set; }

        [DataMember]
        public DateTime ModificationDate { get; set; }

        [DataMember]
        public string Modifier { get; set; }

        /// <summary>
        /// Assigning the current value does nothing and raises no event. Otherwise the field is
        /// set, SizeUnitSymbol is updated, and then UnitChanged fires, so handlers already see the
        /// new symbol. DepthUnitSymbol is not touched here.
        /// </summary>
        [DataMember]
        public WellDiagramUnitType UnitType
        {
            get { return _unitType; }
            set
            {
                if (value != _unitType)
                {
                    WellDiagramUnitType oldValue = _unitType;
                    _unitType = value;
                    SetUnitSymbol(_unitType);
                    OnUnitChanged(new UnitChangedEventArgs(oldValue, _unitType, false));
                }
            }

        }
        /// <summary>
        /// With Order = 3 this member is serialized after the members that have no Order. Changing
        /// it updates no stored symbol, because VolumeUnitSymbol and DensityUnitSymbol are derived
        /// on read.
        /// </summary>
        [DataMember(Order = 3)]
        public WellDiagramUnitType CementUnitType
        {
            get { return _cementUnitType; }
            set
            {
                if (value != _cementUnitType)
                {
                    WellDiagramUnitType oldValue = _cementUnitType;
                    _cementUnitType = value;
                    OnCementUnitChanged(new UnitChangedEventArgs(oldValue, _cementUnitType, false));
                }
            }
        }

        [DataMember]
        public ITrajectory Trajectory { get; set; }

        [DataMember]
        public List<IDrilledSection> DrilledSections { get; set; }

        private List<IPipe> _pipes;
        /// <summary>
        /// Each read sorts _pipes in place with CylindricalSectionSortOrder, so a list reference a
        /// caller already holds can change order whenever any code reads Pipes again.
        /// </summary>
        [DataMember]
        public List<IPipe> Pipes
        {
            get
            {
                _pipes.Sort(CompareCylindricalSections);
                return _pipes;
            }
            set { _pipes = value; }
        }

        private List<ICementSection> _cementSections;
        /// <summary>
        /// Each read sorts by bottom depth ascending only. List.Sort is unstable, so sections with
        /// equal bottom depths have no guaranteed relative order.
        /// </summary>
        [DataMember(Order = 3)]
        public List<ICementSection> CementSections
        {
            get
            {
                _cementSections.Sort(CompareCementSections);
                return _cementSections;
            }
            set { _cementSections = value; }
        }

        private List<ITube> _tubes;
        [DataMember]
        public List<ITube> Tubes
        {
            get { return _tubes; }
            set { _tubes = value; }
        }

        /// <summary>
        /// The default order is bottom depth ascending, then wider outside diameter first. For
        /// example, two pipes with bottom 1000 and outside diameters 9.625 and 7 sort as 9.625,
        /// then 7. Clear assigns this same list instance to CylindricalSectionSortOrder, so edits
        /// made through that property on a cleared diagram reach this shared static list.
        /// </summary>
        private static readonly List<CylindricalSectionSortOption> DefaultCylindricalSectionSortOrder = new List<CylindricalSectionSortOption>
        {
            CylindricalSectionSortOption.BottomDepth,
            CylindricalSectionSortOption.OutsideDiameterDesc
        };

        [DataMember]
        public List<CylindricalSectionSortOption> CylindricalSectionSortOrder { get; set; }

        /// <summary>
        /// Built fresh on every read by collecting the perforations of each cylindrical section,
        /// pipes first in sorted order, then tubes. The empty private setter discards any value
        /// assigned during deserialization.
        /// </summary>
        [DataMember]
        public List<IPerforationSection> Perforations
        {
            get
            {
                List<IPerforationSection> perfs = new List<IPerforationSection>();
                if (CylindricalSections != null)
                {
                    foreach (var cylindricalSection in CylindricalSections)
                    {
                        if (cylindricalSection.Perforations != null)
                        {
                            perfs.AddRange(cylindricalSection.Perforations);
                        }
                    }
                }
                return perfs;
            }
            private set { }
        }

        private List<IHardwareItem> hardwareItems;
        /// <summary>
        /// Created lazily on first read. Unless SuspendSorting is true, each read sorts in place by
        /// top depth and then by Id text. While suspended, reads return the list in its current
        /// order.
        /// </summary>
        [DataMember]
        public List<IHardwareItem> HardwareItems
        {
            get
            {
                if (hardwareItems == null)
                {
                    hardwareItems = new List<IHardwareItem>();
                }
                if (!suspendSorting)
                {
                    hardwareItems.Sort(NonCollarHardwareComparison);
                }
                return hardwareItems;
            }
            set { hardwareItems = value; }
        }

        private bool suspendSorting;
        /// <summary>
        /// Has no DataMember, so it starts false on every new or deserialized instance.
        /// </summary>
        [IgnoreDataMember]
        public bool SuspendSorting
        {
            get { return suspendSorting; }
            set { suspendSorting = value; }
        }

        /// <summary>
        /// Returns a filtered copy, so removing items from it leaves HardwareItems unchanged. The
        /// copy is ordered by the top depth of each collar's enclosing cylinder, then by the
        /// hardware ordering.
        /// </summary>
        public IEnumerable<IHardwareItem> Collars
        {
            get
            {
                List<IHardwareItem> collars = HardwareItems.FindAll(hi => hi.HardwareType == HardwareType.Collar);
                collars.Sort(CollarHardwareComparison);
                return collars;
            }
        }

        /// <summary>
        /// The items are compared by the top depth of their enclosing cylinders, not by their own
        /// depths. For example, a collar on a cylinder topped at 200 sorts before one on a cylinder
        /// topped at 500. If either item has no enclosing cylinder, the result is 0 and the
        /// comparison falls through to top depth and Id.
        /// </summary>
        private int CollarHardwareComparison(IHardwareItem item1, IHardwareItem item2)
        {
            var comparison = (item1.EnclosedCylinder == null || item2.EnclosedCylinder == null) ? 0 : item1.EnclosedCylinder.TopDepth.CompareTo(item2.EnclosedCylinder.TopDepth);
            if (comparison == 0)
            {
                comparison = NonCollarHardwareComparison(item1, item2);
            }
            return comparison;
        }

        public IEnumerable<IHardwareItem> NonCollarHardware
        {
            get
            {
                List<IHardwareItem> nonCollars = HardwareItems.FindAll(hi => hi.HardwareType != HardwareType.Collar);
                nonCollars.Sort(NonCollarHardwareComparison);
                return nonCollars;
            }
        }

        /// <summary>
        /// Ties on TopDepth are broken by comparing the Guid text, which gives equal-depth items a
        /// repeatable order across sorts.
        /// </summary>
        private int NonCollarHardwareComparison(IHardwareItem item1, IHardwareItem item2)
        {
            var comparison = item1.TopDepth.CompareTo(item2.TopDepth);
            if (comparison != 0)
            {
                return comparison;
            }
            return item1.Id.ToString().CompareTo(item2.Id.ToString());
        }

        /// <summary>
        /// Drilled sections come first, then cylindrical sections. Reading this property calls the
        /// Pipes getter, which re-sorts the pipes.
        /// </summary>
        public IEnumerable<IDiameteredCompletionItem> HoleAndCompletionSections
        {
            get
            {
                return DrilledSections.Concat<IDiameteredCompletionItem>(CylindricalSections);
            }
        }
        /// <summary>
        /// Pipes come in sorted order, followed by tubes in their stored order.
        /// </summary>
        public IEnumerable<ICylindricalSection> CylindricalSections
        {
            get { return Pipes.Concat<ICylindricalSection>(Tubes); }
        }

        [DataMember]
        public List<IPlotSection> PlotSections { get; set; }

        /// <summary>
        /// Returns an empty list when PlotSections is null. Otherwise the elements come from every
        /// completion item, not from the plot sections themselves.
        /// </summary>
        public IEnumerable<IPlotElement> PlotElements
        {
            get
            {
                return PlotSections != null ? CompletionItems.SelectMany(ci => ci.PlotElements) : new List<IPlotElement>();
            }
        }

        /// <summary>
        /// Builds a new list each time in the order drilled sections, cylindrical sections,
        /// perforations, hardware, then cement sections. Reading it triggers the sorts performed by
        /// those getters.
        /// </summary>
        public IEnumerable<ICompletionItem> CompletionItems
        {
            get
            {
                List<ICompletionItem> allItems = new List<ICompletionItem>();
                allItems.AddRange(DrilledSections);
                allItems.AddRange(CylindricalSections);
                allItems.AddRange(Perforations);
                allItems.AddRange(HardwareItems);
                allItems.AddRange(CementSections);
                return allItems;
            }
        }

        /// <summary>
        /// Holds members found during deserialization that this contract does not declare, so that
        /// writing the object again keeps them.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// This property and the curve settings below have no DataMember attribute, so DataContract
        /// serialization does not write them.
        /// </summary>
        public List<string> RawInternalRadiusCurveIds
        {
            get { return rawInternalRadiusCurveIds; }

            set { rawInternalRadiusCurveIds = value; }
        }

        public List<string> RawInternalRadiusCurveNames
        {
            get { return rawInternalRadiusCurveNames; }

            set { rawInternalRadiusCurveNames = value; }
        }

        public string ProcessedInternalRadiusCurveId
        {
            get { return processedInternalRadiusCurveId; }

            set { processedInternalRadiusCurveId = value; }
        }

        public string ProcessedInternalRadiusCurveName
        {
            get { return processedInternalRadiusCurveName; }

            set { processedInternalRadiusCurveName = value; }
        }

        public bool PlotRawAndProcessedInternalRadiusCurves
        {
            get { return plotRawAndProcessedInternalRadiusCurves; }

            set { plotRawAndProcessedInternalRadiusCurves = value; }
        }

        public string CasingThicknessCurveId
        {
            get { return casingThicknessCurveId; }

            set { casingThicknessCurveId = value; }
        }

        public string CasingThicknessCurveName
        {
            get { return casingThicknessCurveName; }

            set { casingThicknessCurveName = value; }
        }

        public string CasingThicknessAverageCurveId
        {
            get { return casingThicknessAverageCurveId; }

            set { casingThicknessAverageCurveId = value; }
        }

        public string CasingThicknessAverageCurveName
        {
            get { return casingThicknessAverageCurveName; }

            set { casingThicknessAverageCurveName = value; }
        }

        private List<string> rawInternalRadiusCurveIds;
        private List<string> rawInternalRadiusCurveNames;
        private string processedInternalRadiusCurveId;
        private string processedInternalRadiusCurveName;
        private bool plotRawAndProcessedInternalRadiusCurves;

        private string casingThicknessCurveId;
        private string casingThicknessCurveName;
        private string casingThicknessAverageCurveId;
        private string casingThicknessAverageCurveName;

        /// <summary>
        /// Has no DataMember, which is why DeepClone copies it onto the clone by hand.
        /// </summary>
        [IgnoreDataMember]
        public bool OverrideDefaultWellUnits { get; private set; }

        /// <summary>
        /// Gives each new diagram a fresh Id before Clear sets up the default contents.
        /// </summary>
        public WellDiagram()
        {
            Id = Guid.NewGuid();
            Clear();
        }

        /// <summary>
        /// Copies the depth unit text from the well's default depth curve. UnitType stays Imperial
        /// as set by Clear, and OverrideDefaultWellUnits is left false.
        /// </summary>
        public WellDiagram(IWell well) : this()
        {
            DepthUnitSymbol = well.DefaultCurveSet.DepthCurve.Units;
        }

        /// <summary>
        /// DataContract deserialization does not run constructors, so members missing from the data
        /// stay null. Only the cement section list is replaced with an empty one here.
        /// </summary>
        [OnDeserialized()]
        void OnDeserialized(StreamingContext context)
        {
            if (_cementSections == null)
            {
                CementSections = new List<ICementSection>();
            }
        }

        /// <summary>
        /// Groups the tubes into strings, then positions them using the smallest pipe inside
        /// diameter, which is null when the diagram has no pipes.
        /// </summary>
        public IEnumerable<ITubePostioningOffset> PositionTubeStrings()
        {
            var tubeStringGenerator = new TubeStringGenerator(Tubes);
            var tubeStrings = tubeStringGenerator.GetTubeStrings();
            var minInnerPipeDiameter = GetMinInnerPipeDiameter();
            return TubePositioning.PositionTubeStrings(minInnerPipeDiameter, tubeStrings);
        }

        public IEnumerable<ITubePostioningOffset> PositionTubes(IEnumerable<ITube> tubes)
        {
            var minInnerPipeDiameter = GetMinInnerPipeDiameter();
            return TubePositioning.PositionTubes(minInnerPipeDiameter, tubes);
        }

        /// <summary>
        /// Returns null rather than a number when there are no pipes. Reading Pipes also re-sorts
        /// them.
        /// </summary>
        private double? GetMinInnerPipeDiameter()
        {
            double? minInnerPipeDiameter = null;
            if (Pipes.Count > 0)
            {
                minInnerPipeDiameter = Pipes.Min(p => p.InsideDiameter);
            }
            return minInnerPipeDiameter;
        }

        /// <summary>
        /// With keepGuid false, the copy receives a new Id so it does not share identity with the
        /// source. The info text produced by Save and Load is not used.
        /// </summary>
        public IWellDiagram DeepClone(bool keepGuid = false)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                // serialize the WD, and then deserialize it to a new WD. This will provide a deep copy of the WD
                WellDiagramPersistor persistor = new WellDiagramPersistor(new WellDiagramPersistorTypeProvider());
                string info;
                persistor.Save(this, ms, out info);
                // Rewinds the stream so that Load reads from the start of the data Save just
                // wrote.
                ms.Position = 0;
                WellDiagram newWd = persistor.Load(ms, out info) as WellDiagram;
                newWd.OverrideDefaultWellUnits = OverrideDefaultWellUnits;
                if (!keepGuid && newWd != null)
                {
                    newWd.Id = Guid.NewGuid();
                }
                return newWd;
            }
        }

        /// <summary>
        /// Sets only the size symbol. Depth, volume and density symbols are not changed here.
        /// </summary>
        private void SetUnitSymbol(WellDiagramUnitType unitType)
        {
            SizeUnitSymbol = unitType == WellDiagramUnitType.Imperial ? CylindricalSectionImperialUnit : CylindricalSectionMetricUnit;
        }

        /// <summary>
        /// Sets the unit fields directly instead of through the properties, so UnitChanged and
        /// CementUnitChanged are not raised. The Id is kept. The two plot sections are created with
        /// this diagram as their owner and added after the lists are reset.
        /// </summary>
        public void Clear()
        {
            CementSections = new List<ICementSection>();
            DrilledSections = new List<IDrilledSection>();
            Pipes = new List<IPipe>();
            Tubes = new List<ITube>();
            HardwareItems = new List<IHardwareItem>();
            PlotSections = new List<IPlotSection>();
            Trajectory = new Trajectory(); // WD contract requires a trajectory to plot

            _unitType = WellDiagramUnitType.Imperial;
            _cementUnitType = WellDiagramUnitType.Imperial;
            CylindricalSectionSortOrder = DefaultCylindricalSectionSortOrder;

            SetUnitSymbol(WellDiagramUnitType.Imperial);

            PlotSections.Add(new PlotSection(this, PlotSectionType.CasingThicknessPercentageLoss, "Metal Loss"));
            PlotSections.Add(new PlotSection(this, PlotSectionType.CasingThickness, "Thickness"));
        }

        /// <summary>
        /// The flag becomes true only when UnitType and the decoded depth curve units name opposite
        /// systems. For example, Imperial with Metric gives true. Any other decoded value gives
        /// false.
        /// </summary>
        public void SetOverrideDefaultWellUnits(IWell well)
        {
            var units = Decode.CurveUnits(well.DefaultCurveSet.DepthCurve.Units);
            // this declares that the default units differ from the units in the epl
            if (UnitType == WellDiagramUnitType.Imperial && units == CurveUnits.Metric)
            {
                OverrideDefaultWellUnits = true;
            }
            else if (UnitType == WellDiagramUnitType.Metric && units == CurveUnits.Imperial)
            {
                OverrideDefaultWellUnits = true;
            }
            else
            {
                OverrideDefaultWellUnits = false;
            }
        }

        public event EventHandler<UnitChangedEventArgs> UnitChanged;
        public event EventHandler<UnitChangedEventArgs> CementUnitChanged;
        public event EventHandler<EventArgs> AllowCustomDiameterChanged;

        /// <summary>
        /// The event is raised only when it has subscribers. OnCementUnitChanged and
        /// OnAllowCustomDiameterChanged follow the same pattern.
        /// </summary>
        public void OnUnitChanged(UnitChangedEventArgs e)
        {
            if (UnitChanged != null)
            {
                UnitChanged(this, e);
            }
        }

        public void OnCementUnitChanged(UnitChangedEventArgs e)
        {
            if (CementUnitChanged != null)
            {
                CementUnitChanged(this, e);
            }
        }

        public void OnAllowCustomDiameterChanged(EventArgs e)
        {
            if (AllowCustomDiameterChanged != null)
            {
                AllowCustomDiameterChanged(this, e);
            }
        }

        /// <summary>
        /// Compares bottom depth only, and returns 0 whenever the two bottom depths are equal.
        /// </summary>
        private int CompareCementSections(ICementSection a, ICementSection b)
        {
            int comparison = a.BottomDepth.CompareTo(b.BottomDepth);
            if (comparison != 0)
            {
                return comparison;
            }
            return 0;
        }

        private int CompareCylindricalSections(ICylindricalSection a, ICylindricalSection b)
        {
            return CompareCylindricalSections(a, b, CylindricalSectionSortOrder);
        }

        /// <summary>
        /// Applies the options in list order, and the first one that gives a nonzero result
        /// decides. A null list falls back to the default order, and an empty list makes every pair
        /// equal. For example, with the order BottomDepthDesc then OutsideDiameter, bottoms of 1200
        /// and 800 put 1200 first. Equal bottoms put the narrower outside diameter first.
        /// </summary>
        private static int CompareCylindricalSections(ICylindricalSection a, ICylindricalSection b, List<CylindricalSectionSortOption> sortOptions)
        {
            var options = sortOptions ?? DefaultCylindricalSectionSortOrder;
            foreach (var sortOption in options)
            {
                switch (sortOption)
                {
                    case CylindricalSectionSortOption.BottomDepth:
                        {
                            int comparison = a.BottomDepth.CompareTo(b.BottomDepth);
                            if (comparison != 0)
                            {
                                return comparison;
                            }
                            break;
                        }
                    case CylindricalSectionSortOption.BottomDepthDesc:
                        {
                            int comparison = b.BottomDepth.CompareTo(a.BottomDepth);
                            if (comparison != 0)
                            {
                                return comparison;
                            }
                            break;
                        }
                    case CylindricalSectionSortOption.OutsideDiameter:
                        {
                            int comparison = a.OutsideDiameter.CompareTo(b.OutsideDiameter);
                            if (comparison != 0)
                            {
                                return comparison;
                            }
                            break;
                        }
                    case CylindricalSectionSortOption.OutsideDiameterDesc:
                        {
                            int comparison = b.OutsideDiameter.CompareTo(a.OutsideDiameter);
                            if (comparison != 0)
                            {
                                return comparison;
                            }
                            break;
                        }
                }
            }
            return 0;
        }

        /// <summary>
        /// The new collar is tied to this diagram and to the enclosing cylinder and is returned to
        /// the caller. Adding it goes through the HardwareItems getter, which sorts the list first
        /// unless sorting is suspended.
        /// </summary>
        public IHardwareItem AddCollar(ICylindricalSection cylindricalSection, string description, double top, double bottom)
        {
            var hardwareItem = new HardwareItem(this, description, HardwareType.Collar, top, bottom, cylindricalSection, null, null);
            HardwareItems.Add(hardwareItem);
            return hardwareItem;
        }

        /// <summary>
        /// Matches collars by reference to the given section object, and yields them in Collars
        /// order.
        /// </summary>
        public IEnumerable<IHardwareItem> GetCollars(ICylindricalSection cylindricalSection)
        {
            return Collars.Where(c => c.EnclosedCylinder == cylindricalSection);
        }

        public void RemoveCollars(ICylindricalSection cylindricalSection)
        {
            HardwareItems.RemoveAll(hi => hi.HardwareType == HardwareType.Collar && hi.EnclosedCylinder == cylindricalSection);
        }


        /// <summary>
        /// Removes every collar whose Id is not in validIds and leaves non-collar items untouched.
        /// RemoveNonCollarHardware below does the reverse.
        /// </summary>
        public void RemoveCollars(List<Guid> validIds)
        {
            HardwareItems.RemoveAll(hi => hi.HardwareType == HardwareType.Collar && !validIds.Contains(hi.Id));
        }

        public void RemoveNonCollarHardware(List<Guid> validIds)
        {
            HardwareItems.RemoveAll(hi => hi.HardwareType != HardwareType.Collar && !validIds.Contains(hi.Id));
        }

        /// <summary>
        /// Multiplies the top and bottom depth of every completion item by the factor. For example,
        /// a factor of 0.3048 turns 1000 into 304.8. Diameters, UnitType and the trajectory are not
        /// changed.
        /// </summary>
        public void ConvertDepths(double conversionFactor, string newUnitSymbol)
        {
            DepthUnitSymbol = newUnitSymbol;
            foreach (var ci in CompletionItems)
            {
                ci.TopDepth = ci.TopDepth * conversionFactor;
                ci.BottomDepth = ci.BottomDepth * conversionFactor;
            }
        }
    }
}
