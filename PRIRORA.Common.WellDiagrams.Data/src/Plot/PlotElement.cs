using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Plot
{
    /// <summary>
    /// What a completion item shows in one plot section. Its settings come from the factory the
    /// first time they are read, for the plot type and section type set by then; a loaded element
    /// keeps the settings it was saved with.
    /// </summary>
    [DataContract]
    public class PlotElement : IPlotElement, IExtensibleDataObject
    {
        private readonly IPlotSettingsFactory settingsFactory;
        private IPlotElementSettingsBase plotSettings;

        public PlotElement(IPlotSection section, IPlotSettingsFactory settingsFactory)
        {
            Id = Guid.NewGuid();
            Section = section;
            this.settingsFactory = settingsFactory;
            SecondaryItems = new List<ICompletionItem>();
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
        public IPlotSection Section { get; set; }

        [DataMember]
        public PlotElementType ElementType { get; set; }

        [DataMember]
        public ICompletionItem ReferenceItem { get; set; }

        [DataMember]
        public List<ICompletionItem> SecondaryItems { get; set; }

        [DataMember]
        public PlotElementLocation PlotLocation { get; set; }

        [DataMember]
        public PlotType PlotType { get; set; }

        [DataMember]
        public string CurveName { get; set; }

        [DataMember]
        public int CurveId { get; set; }

        [DataMember]
        public IPlotElementSettingsBase PlotSettings
        {
            get
            {
                if (plotSettings == null && settingsFactory != null)
                {
                    plotSettings = settingsFactory.CreateSettings(PlotType, Section.SectionType);
                }
                return plotSettings;
            }
            set { plotSettings = value; }
        }

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
