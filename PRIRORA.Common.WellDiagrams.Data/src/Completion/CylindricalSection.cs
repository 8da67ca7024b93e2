/*
 * Abstract base for pipe-like completion items with inside and outside diameters. On top of the
 * sized base it adds a section type, a mass per length, collar curve settings and a list of
 * perforations. Perforations always come back sorted by depth. The PlotElements override
 * reconciles the inherited element list with the diagram's current plot sections on every read. It
 * drops elements whose section is gone and creates any missing element, one for each pair of
 * section and element type. Callers therefore get a list that matches the diagram at the moment
 * they read it, and each read may change that list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Plot;
using PRIRORA.Common.WellDiagrams.Data.Settings;
using InterfaceEnums = PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    [DataContract]
    public abstract class CylindricalSection : SizedCompletionItem, ICylindricalSection
    {
        #region Fields

        /// <summary>
        /// Only the public constructor applies this default. The protected value constructor leaves
        /// CollarsDiscriminator at 0 and the equality at its enum default.
        /// </summary>
        public const double DefaultCollarsDiscriminator = 1.0;

        private List<IPerforationSection> perforations;

        #endregion

        #region Properties

        [DataMember]
        public CylindricalType SectionType { get; set; }

        [DataMember]
        public string MassUnitSymbol { get; set; }

        [DataMember]
        public double MassPerUnitLength { get; set; }

        /// <summary>
        /// Under data contract rules, members with an Order are written after those without one and
        /// in ascending Order, so these four come after the unordered members.
        /// </summary>
        [DataMember(Order = 2)]
        public int CollarsCurveId { get; set; }

        [DataMember(Order = 2)]
        public string CollarsCurveName { get; set; }

        [DataMember(Order = 2)]
        public double CollarsDiscriminator { get; set; }

        [DataMember(Order = 2)]
        public InterfaceEnums.DiscriminatorEquality CollarsDiscriminatorEquality { get; set; }

        /// <summary>
        /// Each read sorts the stored list in place, by TopDepth and then by Id string as a
        /// tie-break. Perforations at the same depth therefore keep a stable order. Anyone holding
        /// the list reference sees it reordered.
        /// </summary>
        [DataMember]
        public List<IPerforationSection> Perforations
        {
            get
            {
                if (perforations == null)
                {
                    perforations = new List<IPerforationSection>();
                }

                this.perforations.Sort((item1, item2) =>
                {
                    var topDepthResult = item1.TopDepth.CompareTo(item2.TopDepth);
                    return topDepthResult == 0 ? item1.Id.ToString()
                        .CompareTo(item2.Id.ToString()) : topDepthResult;
                });

                return perforations;
            }
            // Stores whatever reference it is given, including null. The getter then replaces null
            // with an empty list.
            set { this.perforations = value; }
        }

        public override string DisplayDimensions
        {
            // With an outside diameter of 7, size symbol "in", mass 29 and mass symbol "lb/ft",
            // the text after the section type reads "7.00in, 29.00lb/ft". It needs WellDiagram to
            // be non-null.
            get { return string.Format("{0}, {1:F2}{2}, {3:F2}{4}", this.SectionType, this.OutsideDiameter, this.WellDiagram.SizeUnitSymbol, this.MassPerUnitLength, this.MassUnitSymbol); }
        }

        #endregion

        #region Ctor(s)

        public CylindricalSection(IWellDiagram diagram)
            : base(diagram)
        {
            this.Perforations = new List<IPerforationSection>();
            CollarsDiscriminator = DefaultCollarsDiscriminator;
            CollarsDiscriminatorEquality = InterfaceEnums.DiscriminatorEquality.Equal;
        }

        protected CylindricalSection(IWellDiagram diagram, double topDepth, double bottomDepth, double outsideDiameter, double insideDiameter, CylindricalType sectionType, string massUnitSymbol, double massPerUnitLength, string description, string grade)
            : base(diagram, topDepth, bottomDepth, outsideDiameter, insideDiameter, description, grade)
        {
            this.SectionType = sectionType;
            this.MassUnitSymbol = massUnitSymbol;
            this.MassPerUnitLength = massPerUnitLength;
            this.Perforations = new List<IPerforationSection>();
        }

        /// <summary>
        /// Copies the collar curve settings along with the geometry. Perforations are not copied
        /// and start empty, and the copy gets its own new Id.
        /// </summary>
        protected CylindricalSection(IWellDiagram diagram, ICylindricalSection from)
            : base(
                diagram, from.TopDepth, from.BottomDepth, from.OutsideDiameter, from.InsideDiameter, from.Description,
                from.Grade)
        {
            SectionType = from.SectionType;
            MassUnitSymbol = from.MassUnitSymbol;
            MassPerUnitLength = from.MassPerUnitLength;
            CollarsCurveId = from.CollarsCurveId;
            CollarsCurveName = from.CollarsCurveName;
            CollarsDiscriminator = from.CollarsDiscriminator;
            CollarsDiscriminatorEquality = from.CollarsDiscriminatorEquality;
            Perforations = new List<IPerforationSection>();
        }

        #endregion

        #region Methods

        public override IEnumerable<IPlotElement> PlotElements
        {
            get
            {
                // Materialized with ToList before the removals, because removing from plotElements
                // while enumerating it would throw. The base getter also makes sure the list
                // exists.
                var unreferencedPlotElements = base.PlotElements.Where(p => !this.WellDiagram.PlotSections.Contains(p.Section)).ToList();
                foreach (var plotElement in unreferencedPlotElements)
                {
                    this.plotElements.Remove(plotElement);
                }

                // For every plot section, every value of PlotElementType must have an element that
                // refers to this item. With 2 sections and N element types, a first read on an
                // empty list adds 2×N elements.
                foreach (var section in this.WellDiagram.PlotSections)
                {
                    foreach (PlotElementType plotElementType in System.Enum.GetValues(typeof(PlotElementType)))
                    {
                        // Existing matches are kept as they are, so user edits to an element's
                        // settings survive the next read.
                        if (!this.plotElements.Any(p => p.Section == section
                            && p.ElementType == plotElementType
                            && p.ReferenceItem == this))
                        {
                            // New elements are radial and placed on the left. For a section shown
                            // as "Main", an outside diameter of 9.625 and symbol "in", the
                            // description is "Main - 9.625in".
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

                return this.plotElements;
            }
        }

        #endregion
    }
}
