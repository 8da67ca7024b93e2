using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Plot
{
    /// <summary>
    /// A track of the diagram for one section type. It holds no elements itself: each completion
    /// item keeps one element per section, and Elements gathers those that point here.
    /// </summary>
    [DataContract]
    public class PlotSection : IPlotSection, IExtensibleDataObject
    {
        public PlotSection(IWellDiagram diagram, PlotSectionType sectionType, string description)
        {
            Id = Guid.NewGuid();
            Diagram = diagram;
            SectionType = sectionType;
            Description = description;
        }

        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public string Description { get; set; }

        public string DisplayName
        {
            get { return Description; }
        }

        [DataMember]
        public PlotSectionType SectionType { get; set; }

        [DataMember]
        public IWellDiagram Diagram { get; set; }

        public IEnumerable<IPlotElement> Elements
        {
            get { return Diagram.CompletionItems.SelectMany(ci => ci.PlotElements).Where(e => e.Section == this); }
        }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
