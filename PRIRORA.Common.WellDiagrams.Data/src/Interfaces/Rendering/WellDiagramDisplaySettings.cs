/*
 * Holds how a track shows a well diagram: the plot section type it draws, the horizontal mode,
 * which element kinds render, the scales, the labels and per-element show flags. The flags live in
 * DisplaySections, keyed by the string form of a plot element's Guid. GetDisplaySectionsForDiagram
 * fills them in from the diagram on demand, and WellDiagramTrackElementFilter reads them to decide
 * what to draw. The casing inspection subclass only adds a scaling mode.
 */
using System.Collections.Generic;
using System.Xml.Serialization;


using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read a CasingInspectionWellDiagramSettings instance
    /// where this base type is declared.
    /// </summary>
    [System.Serializable]
    [XmlInclude(typeof(CasingInspectionWellDiagramSettings))]
    public class WellDiagramDisplaySettings
    {
        public List<WellDiagramDisplaySettingsItem> DisplaySections { get; set; }
        public WellDiagramRenderingElements ElementsToRender { get; set; }

        /// <summary>
        /// Defaults: percentage loss section, full width, and pipes, tubes, hardware, perforations
        /// and formation drawn, but not collars, trajectory or mudlog; both scales 0 and labels on.
        /// </summary>
        public WellDiagramDisplaySettings()
        {
            DisplaySections = new List<WellDiagramDisplaySettingsItem>();
            PlotSectionType = PlotSectionType.CasingThicknessPercentageLoss;
            HorizontalDisplay = HorizontalDisplayMode.Full;
            ElementsToRender = WellDiagramRenderingElements.Pipes | WellDiagramRenderingElements.Tubes |
                               WellDiagramRenderingElements.Hardware | WellDiagramRenderingElements.Perforations |
                               WellDiagramRenderingElements.Formation;
            LeftScale = RightScale = 0;
            DisplayLabels = true;
        }

        /// <summary>
        /// Runs the parameterless defaults first, then replaces only the section type.
        /// </summary>
        public WellDiagramDisplaySettings(PlotSectionType plotSectionType)
            : this()
        {
            PlotSectionType = plotSectionType;
        }

        public PlotSectionType PlotSectionType { get; set; }
        public HorizontalDisplayMode HorizontalDisplay { get; set; }

        /// <summary>
        /// Brings DisplaySections up to date with the diagram and returns that same list, not a
        /// copy, so callers see and change the stored entries. For each hole or completion section,
        /// the two-dimensional element of the current PlotSectionType, if any, gets a new entry
        /// when no entry has its id; new entries are shown with values. Existing entries keep their
        /// flags, including ones turned off or belonging to other section types. A null diagram
        /// returns the list unchanged.
        /// </summary>
        public ICollection<WellDiagramDisplaySettingsItem> GetDisplaySectionsForDiagram(IWellDiagram diagram)
        {
            if (diagram != null)
            {
                foreach (IDiameteredCompletionItem item in diagram.HoleAndCompletionSections)
                {
                    IPlotElement element = item.FindElement(PlotElementType.TwoDimensional, PlotSectionType);
                    if (element != null)
                    {
                        var sectionExists = false;
                        foreach (WellDiagramDisplaySettingsItem dis in DisplaySections)
                        {
                            // Ids compare as strings, so an entry matches only when Id holds
                            // exactly the Guid's ToString text.
                            if (dis.Id == element.Id.ToString())
                            {
                                sectionExists = true;
                            }
                        }
                        if (!sectionExists)
                        {
                            DisplaySections.Add(new WellDiagramDisplaySettingsItem { Id = element.Id.ToString(), Display = true, DisplayValues = true });
                        }
                    }
                }
            }

            return DisplaySections;
        }

        public ICollection<WellDiagramDisplaySettingsItem> GetDisplaySectionsForDiagram(IWellDiagram diagram, PlotSectionType plotSectionType)
        {
            // The type is stored, not just used for this call, so later filter runs and the other
            // overload use it too.
            PlotSectionType = plotSectionType;
            return GetDisplaySectionsForDiagram(diagram);
        }

        public double LeftScale { get; set; }
        public double RightScale { get; set; }

        public bool DisplayLabels { get; set; }
    }

    /// <summary>
    /// Adds the scaling mode: the base constructor sets the other defaults first, then ScalingMode
    /// becomes InnerPipe.
    /// </summary>
    [System.Serializable]
    public class CasingInspectionWellDiagramSettings : WellDiagramDisplaySettings, ICasingInspectionWellDiagramDisplaySettings
    {
        public CasingInspectionScalingMode ScalingMode { get; set; }

        public CasingInspectionWellDiagramSettings()
        {
            ScalingMode = CasingInspectionScalingMode.InnerPipe;
        }
    }

    /// <summary>
    /// One per-element entry; a new one is hidden, with values off and CurveXDimension 0.
    /// </summary>
    [System.Serializable]
    public class WellDiagramDisplaySettingsItem
    {
        public WellDiagramDisplaySettingsItem()
        {
            Id = "";
            Display = false;
            DisplayValues = false;
            CurveXDimension = 0;
        }

        /// <summary>
        /// String form of the plot element Guid that this entry governs.
        /// </summary>
        public string Id { get; set; }
        public bool Display { get; set; }
        public bool DisplayValues { get; set; }
        public int CurveXDimension { get; set; }
    }
}
