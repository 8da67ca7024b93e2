/*
 * Describes a drilled hole interval, whose diameter is kept in the inherited OutsideDiameter. It
 * carries a Guessed flag. Its PlotElements override runs the same reconciliation as
 * CylindricalSection: it drops elements whose plot section has left the diagram and creates a
 * radial, left-placed element for each missing pair of section and element type.
 */
using System.Linq;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Plot;
using PRIRORA.Common.WellDiagrams.Data.Settings;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    [DataContract]
    public class DrilledSection : DiameteredCompletionItem, IDrilledSection
    {
        #region Ctor(s)

        public DrilledSection(IWellDiagram diagram) : base(diagram)
        {
        }

        public DrilledSection(IWellDiagram diagram, double topDepth, double bottomDepth, double diameter, string description)
            : base(diagram, topDepth, bottomDepth, diameter, description)
        {
        }

        /// <summary>
        /// Guessed is not copied. The copy starts with false and gets a new Id.
        /// </summary>
        public DrilledSection(IWellDiagram diagram, IDrilledSection from)
            : base(diagram, from.TopDepth, from.BottomDepth, from.OutsideDiameter, from.Description)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Order 3 puts this after the ordered members of lower Order and after the unordered ones
        /// when serialized.
        /// </summary>
        [DataMember(Order = 3)]
        public bool Guessed { get; set; }
        
        #endregion

        #region Methods

        public override System.Collections.Generic.IEnumerable<IPlotElement> PlotElements
        {
            get
            {
                // Copied to a list first, so the removals below do not change the sequence being
                // enumerated.
                var unreferencedPlotElements = base.PlotElements.Where(p => !this.WellDiagram.PlotSections.Contains(p.Section)).ToList();
                foreach (var plotElement in unreferencedPlotElements)
                {
                    this.plotElements.Remove(plotElement);
                }

                foreach (var section in this.WellDiagram.PlotSections)
                {
                    foreach (PlotElementType  plotElementType in System.Enum.GetValues(typeof(PlotElementType)))
                    {
                        // Only elements that refer to this item count, so an element for the same
                        // section and type that belongs to another item does not stop one being
                        // created.
                        if (!this.plotElements.Any(p => p.Section == section 
                            && p.ElementType == plotElementType
                            && p.ReferenceItem == this))
                        {
                            // The description puts the hole diameter after the section's display
                            // name, for example "Main - 8.5in".
                            this.plotElements.Add(new PlotElement(section, new PlotSettingsFactory())
                            {
                                Description = string.Format("{0} - {1}{2}", section.DisplayName, this.OutsideDiameter, this.WellDiagram.SizeUnitSymbol),
                                ElementType = plotElementType,
                                PlotLocation = PlotElementLocation.Left,
                                PlotType = PlotType.Radial,
                                ReferenceItem = this
                            });
                        }
                    }
                }

                // Returns the shared field itself, so anything the caller does to the list changes
                // this item.
                return this.plotElements;
            }
        }

        #endregion
    }
}
