using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;



using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Events;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Exposed to COM through IDispatch, so callers bind by name at run time.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWellDiagram
    {
        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        Guid Id { get; }

        string Name { get; set; }

        string Description { get; set; }

        DateTime CreationDate { get; set; }

        string Creator { get; set; }

        DateTime ModificationDate { get; set; }

        string Modifier { get; set; }

        string SizeUnitSymbol { get; set; }

        string DepthUnitSymbol { get; set; }

        string VolumeUnitSymbol { get; }

        string DensityUnitSymbol { get; }

        /// <summary>
        /// UnitType changes raise UnitChanged, and CementUnitType changes raise CementUnitChanged.
        /// Each event carries the old and new units.
        /// </summary>
        WellDiagramUnitType UnitType { get; set; }

        WellDiagramUnitType CementUnitType { get; set; }

        ITrajectory Trajectory { get; set; }

        /// <summary>
        /// Keys used in turn to order the cylindrical sections.
        /// </summary>
        List<CylindricalSectionSortOption> CylindricalSectionSortOrder { get; set; }

        List<IDrilledSection> DrilledSections { get; set; }

        List<IPipe> Pipes { get; set; }

        List<ITube> Tubes { get; set; }

        /// <summary>
        /// Gets the collection of perforations.
        /// </summary>
        List<IPerforationSection> Perforations { get; }

        List<ICementSection> CementSections { get; }

        /// <summary>
        /// Gets the hardware items.
        /// </summary>
        /// <value>
        /// The hardware items.
        /// </value>
        List<IHardwareItem> HardwareItems { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [suspend sorting].
        /// </summary>
        /// <value>
        /// <c>true</c> if [suspend sorting]; otherwise, <c>false</c>.
        /// </value>
        bool SuspendSorting { get; set; }

        /// <summary>
        /// Gets the collection of collar section.
        /// </summary>
        /// <value>
        /// The collar section.
        /// </value>
        IEnumerable<IHardwareItem> Collars { get; }

        /// <summary>
        /// HardwareItems split into collars and all other hardware.
        /// </summary>
        IEnumerable<IHardwareItem> NonCollarHardware { get; }

        /// <summary>
        /// The combined set of holes and diametered completion items. Display settings search it
        /// for 2D elements.
        /// </summary>
        IEnumerable<IDiameteredCompletionItem> HoleAndCompletionSections { get; }

        IEnumerable<ICylindricalSection> CylindricalSections { get; }

        IEnumerable<ICompletionItem> CompletionItems { get; }

        /// <summary>
        /// These values are stored as text, unlike CylindricalSection.CollarsCurveId, which is an
        /// int.
        /// </summary>
        List<string> RawInternalRadiusCurveIds { get; set; }

        List<string> RawInternalRadiusCurveNames { get; set; }

        string ProcessedInternalRadiusCurveId { get; set; }

        string ProcessedInternalRadiusCurveName { get; set; }

        string CasingThicknessCurveId { get; set; }

        string CasingThicknessCurveName { get; set; }

        string CasingThicknessAverageCurveId { get; set; }

        string CasingThicknessAverageCurveName { get; set; }

        /// <summary>
        /// Plots both the raw and the processed internal radius curves.
        /// </summary>
        bool PlotRawAndProcessedInternalRadiusCurves { get; set; }

        /// <summary>
        /// Gets or sets the plot sections.
        /// </summary>
        List<IPlotSection> PlotSections { get; set; }

        /// <summary>
        /// Colours, hatches and label options used when the diagram is drawn.
        /// </summary>
        IWellDiagramRenderingPreferences RenderingPreferences { get; set; }

        /// <summary>
        /// Deep clones the diagram, cloning all the member sections and hardware items.
        /// </summary>
        IWellDiagram DeepClone(bool keepGuid = false);

        event EventHandler<UnitChangedEventArgs> UnitChanged;


        event EventHandler<UnitChangedEventArgs> CementUnitChanged;

        event EventHandler<EventArgs> AllowCustomDiameterChanged;

        IEnumerable<ITubePostioningOffset> PositionTubeStrings();

        IEnumerable<ITubePostioningOffset> PositionTubes(IEnumerable<ITube> tubes);

        /// <summary>
        /// Creates a collar on the given section, covering the range from top to bottom.
        /// </summary>
        IHardwareItem AddCollar(ICylindricalSection cylindricalSection, string description, double top, double bottom);

        IEnumerable<IHardwareItem> GetCollars(ICylindricalSection cylindricalSection);

        void RemoveCollars(ICylindricalSection cylindricalSection);

        /// <summary>
        /// Removes every collar whose Id is not in validIds.
        /// </summary>
        void RemoveCollars(List<Guid> validIds);

        void RemoveNonCollarHardware(List<Guid> validIds);

        /// <summary>
        /// Multiplies the depths by the factor and takes the new unit symbol. For example, a factor
        /// of 0.3048 turns 1000 ft into 304.8 m.
        /// </summary>
        void ConvertDepths(double conversionFactor, string newUnitSymbol);
        void Clear();

        bool OverrideDefaultWellUnits { get; }
    }
}
